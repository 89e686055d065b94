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
            Transaction tran = InstanceHolder2122.mni(InstanceHolder1882.mlm(InstanceHolder1012.meq(InstanceHolder2392.mpm(commandData))));
            try
            {
                InstanceHolder2212.moc(tran, StringLookup.cvi(8347));
                try
                {
                    if (!cxf())
                    {
                        msg = failureMessage;
                        result = Result.Failed;
                    }
                    else
                        ElementRegenerator.oda(InstanceHolder1882.mlm(InstanceHolder1012.meq(InstanceHolder2392.mpm(commandData))));
                }
                catch (Exception ex)
                {
                    msg = ErrorFormatter.jce(ex);
                    result = Result.Failed;
                }
                if (result == Result.Succeeded)
                    InstanceHolder1762.mko(tran);
                else
                    StaticHolder106.hnt(tran);
            }
            finally
            {
                if (tran != null)
                    Disposer.iyg(tran);
            }
            return result;
        }
    }
}
