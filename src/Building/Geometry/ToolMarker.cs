/*
 * Declares an empty sealed class with no state or behavior.
 */
using Autodesk.AutoCAD.BoundaryRepresentation;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

namespace Building.Geometry
{
    public sealed class ToolMarker
    {
    }
}
