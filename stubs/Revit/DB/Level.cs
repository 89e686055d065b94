// Stand-in for Revit's API (Autodesk.Revit.DB.Level, Grid): a level (model file: elevation="<feet>") and a grid line.
using System.Globalization;

namespace Autodesk.Revit.DB
{
    public partial class Level : Element
    {
        internal Level() { }

        public double Elevation => Attributes.TryGetValue("elevation", out string e) ? double.Parse(e, CultureInfo.InvariantCulture) : 0.0;
    }

    public partial class Grid : Element
    {
        internal Grid() { }
    }
}
