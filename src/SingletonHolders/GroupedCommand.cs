/*
 * Runs dbk inside a Revit TransactionGroup rather than a single transaction, after the
 * tool-settings gate. Transactions committed while the group is open sit inside it. On success,
 * Assimilate merges them into one undo entry named by the looked-up text. On failure, RollBack
 * undoes all of them together.
 */
using System;
using System.Collections.Generic;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using PelviDex;
using JalreTec;

namespace SingletonHolders
{
    [Regeneration(RegenerationOption.Manual), Transaction(TransactionMode.Manual)]
    public sealed partial class GroupedCommand : IExternalCommand
    {
        ExternalCommandData commandData;

        const double Tolerance = 1E-07;

        string failureMessage = StringLookup.cvi(3005);

        List<Element> elements = new List<Element>();

        public Result Execute(ExternalCommandData cmdData, ref string msg, ElementSet elems)
        {
            // commandData is stored before the gate here, so it is set even when the command fails
            // at the gate.
            Result result = Result.Succeeded;
            commandData = cmdData;
            if (!PelviDex.RevitMainApp.ToolSettings.duo())
            {
                if (!PelviDex.RevitMainApp.ToolSettings.duq())
                {
                    msg = StringLookup.cvi(1711);
                    return Result.Failed;
                }
            }
            TransactionGroup trgr = new TransactionGroup(commandData.Application.ActiveUIDocument.Document);
            try
            {
                trgr.Start(StringLookup.cvi(13542));
                try
                {
                    if (!dbk())
                    {
                        msg = failureMessage;
                        result = Result.Failed;
                    }
                    else
                        result = Result.Succeeded;
                }
                catch (Exception ex)
                {
                    msg = ex.ToString();
                    result = Result.Failed;
                }
                // Failure from a false dbk result or an exception rolls back the whole group,
                // including inner transactions already committed.
                if (result != Result.Succeeded)
                    trgr.RollBack();
                else
                    trgr.Assimilate();
            }
            finally
            {
                if (trgr != null)
                    trgr.Dispose();
            }
            return result;
        }
    }
}
