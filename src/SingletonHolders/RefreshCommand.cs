using System;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using PelviDex;
using JalreTec;

namespace SingletonHolders
{
    [Regeneration(RegenerationOption.Manual), Transaction(TransactionMode.Manual)]

    public sealed partial class RefreshCommand : IExternalCommand
    {
        ExternalCommandData commandData;

        public Result Execute(ExternalCommandData cmdData, ref string msg, ElementSet elems)
        {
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
            Transaction tran = InstanceHolder2122.mni(InstanceHolder1882.mlm(InstanceHolder1012.meq(InstanceHolder2392.mpm(commandData))));
            try
            {
                InstanceHolder2212.moc(tran, StringLookup.cvi(10162));
                try
                {
                    cxm();
                    result = Result.Succeeded;
                }
                catch (Exception ex)
                {
                    msg = ErrorFormatter.jce(ex);
                    result = Result.Failed;
                }
                if (result != Result.Succeeded)
                    StaticHolder106.hnt(tran);
                else
                    InstanceHolder1762.mko(tran);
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
