using System;
using Autodesk.Revit.UI;

namespace SingletonHolders
{
    public sealed partial class CommandState
    {
        public ColumnKind dpo() => (ColumnKind)state;
    }

    // The selections PointLayoutEventHandler makes: their work is not in the code (nothing sets a CommandState that reaches them).
    public sealed partial class PointLayoutEventHandler
    {
        private void dqb(UIApplication uiapp, string prompt, bool halfway) => throw new NotImplementedException("its work is not in the code");

        private void dpz(UIApplication uiapp, string prompt) => throw new NotImplementedException("its work is not in the code");

        private void dqa(UIApplication uiapp, string prompt) => throw new NotImplementedException("its work is not in the code");

        private void dpy(UIApplication uiapp, string prompt, double tolerance) => throw new NotImplementedException("its work is not in the code");
    }
}
