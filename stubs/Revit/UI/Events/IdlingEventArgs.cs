// Stand-in for Revit's API (Autodesk.Revit.UI.Events.IdlingEventArgs): the session is idle.
using System;

namespace Autodesk.Revit.UI.Events
{
    public partial class IdlingEventArgs : EventArgs
    {
        internal IdlingEventArgs() { }
    }
}
