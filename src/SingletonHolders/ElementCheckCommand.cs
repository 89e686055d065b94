/*
 * Runs dbd in one named Revit transaction as an external command, after the shared tool-settings
 * gate. Execute records the command data, starts the transaction, calls dbd and then regenerates
 * the active document. It commits only if dbd returned true and nothing threw.
 */
using System;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using PelviDex;
using JalreTec;

namespace SingletonHolders
{
    [Regeneration(RegenerationOption.Manual), Transaction(TransactionMode.Manual)]
    public sealed partial class ElementCheckCommand : IExternalCommand
    {
        ExternalCommandData commandData;

        string failureMessage = StringLookup.cvi(3005);

        public Result Execute(ExternalCommandData cmdData, ref string msg, ElementSet elems)
        {
            // Passes when duo or duq is true. If both are false it returns Failed with a looked-up
            // message before the document is touched.
            if (!PelviDex.RevitMainApp.ToolSettings.duo())
            {
                if (!PelviDex.RevitMainApp.ToolSettings.duq())
                {
                    msg = StringLookup.cvi(1711);
                    return Result.Failed;
                }
            }
            commandData = cmdData;
            Result result = Result.Succeeded;
            Transaction tran = new Transaction(commandData.Application.ActiveUIDocument.Document);
            try
            {
                tran.Start(StringLookup.cvi(13202));
                try
                {
                    if (!dbd())
                    {
                        msg = failureMessage;
                        result = Result.Failed;
                    }
                    // Regenerate runs even when dbd returned false, and those updates are then
                    // discarded by the rollback below. If Regenerate itself throws, the catch
                    // turns that into a failure too.
                    commandData.Application.ActiveUIDocument.Document.Regenerate();
                }
                catch (Exception ex)
                {
                    msg = ex.ToString();
                    result = Result.Failed;
                }
                if (result != Result.Succeeded)
                    tran.RollBack();
                else
                    tran.Commit();
            }
            finally
            {
                if (tran != null)
                    tran.Dispose();
            }
            return result;
        }
    }
}
