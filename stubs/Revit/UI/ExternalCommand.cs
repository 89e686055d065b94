// Stand-in for Revit's API (Autodesk.Revit.UI.IExternalCommand, IExternalApplication, ExternalCommandData, Result): how
// Revit starts an add-in and runs its commands.
using Autodesk.Revit.DB;

namespace Autodesk.Revit.UI
{
    public enum Result { Failed, Succeeded, Cancelled }

    public interface IExternalCommand
    {
        Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements);
    }

    public interface IExternalApplication
    {
        Result OnStartup(UIControlledApplication application);

        Result OnShutdown(UIControlledApplication application);
    }

    public partial class ExternalCommandData
    {
        internal ExternalCommandData(UIApplication application) { Application = application; }

        public UIApplication Application { get; }
    }
}
