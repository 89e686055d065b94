// Stand-in for AutoCAD's Autodesk.AutoCAD.GraphicsInterface as jigs use it: there is no screen, so what a jig
// draws is only counted.
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.GraphicsInterface
{
    public class WorldDraw
    {
        public WorldGeometry Geometry { get; } = new WorldGeometry();
    }

    public class WorldGeometry
    {
        public int Drawn { get; private set; }
        public bool Draw(Entity value) { Drawn++; return true; }
        public bool Text(Point3d position, Vector3d normal, Vector3d direction, string message, bool raw, TextStyle textStyle) { Drawn++; return true; }
    }

    public class TextStyle
    {
        public FontDescriptor Font { get; set; }
        public double TextSize { get; set; }
    }
}
