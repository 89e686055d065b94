// Stand-in for Revit's API (Autodesk.Revit.DB.XYZ): the vector operations a view's geometry takes.
namespace Autodesk.Revit.DB
{
    public partial class XYZ
    {
        public double DotProduct(XYZ source) => X * source.X + Y * source.Y + Z * source.Z;

        public XYZ Normalize() => (1.0 / GetLength()) * this;

        public XYZ Negate() => -1.0 * this;
    }
}
