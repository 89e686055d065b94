/*
 * Runs cxf in one Revit transaction as an external command and, on success, regenerates the active
 * document before committing. Unlike the gated commands, Execute performs no tool-settings check
 * before starting.
 */
using System;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace SingletonHolders
{
    [Regeneration(RegenerationOption.Manual), Transaction(TransactionMode.Manual)]
    public sealed partial class ConfirmedRunCommand : IExternalCommand
    {
        ExternalCommandData commandData;

        string failureMessage = StringLookup.cvi(3005);

        public Result Execute(ExternalCommandData cmdData, ref string msg, ElementSet elems)
        {
            commandData = cmdData;
            Result result = Result.Succeeded;
            Transaction tran = new Transaction(commandData.Application.ActiveUIDocument.Document);
            try
            {
                tran.Start(StringLookup.cvi(8347));
                try
                {
                    // Regenerate runs only when cxf returns true, so a failed run goes straight to
                    // rollback without updating the model first.
                    if (!cxf())
                    {
                        msg = failureMessage;
                        result = Result.Failed;
                    }
                    else
                        commandData.Application.ActiveUIDocument.Document.Regenerate();
                }
                catch (Exception ex)
                {
                    msg = ex.ToString();
                    result = Result.Failed;
                }
                // The branch tests for success directly. Failed, whether from a false return or an
                // exception, takes the RollBack path.
                if (result == Result.Succeeded)
                    tran.Commit();
                else
                    tran.RollBack();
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
