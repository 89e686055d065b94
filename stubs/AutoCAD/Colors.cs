// Stand-in for AutoCAD's Autodesk.AutoCAD.Colors: colors by index (0 by block, 256 by layer, 1-255 ACI).
namespace Autodesk.AutoCAD.Colors
{
    public enum ColorMethod { ByBlock = 0xC1, ByLayer = 0xC0, ByColor = 0xC2, ByAci = 0xC3, None = 0xC8 }

    public sealed partial class Color
    {
        private Color(short index) { ColorIndex = index; }
        public short ColorIndex { get; }
        public ColorMethod ColorMethod => ColorIndex == 256 ? ColorMethod.ByLayer : ColorIndex == 0 ? ColorMethod.ByBlock : ColorMethod.ByAci;
        public bool IsByLayer => ColorIndex == 256;
        public static Color FromColorIndex(ColorMethod method, short index) =>
            new Color(method == ColorMethod.ByLayer ? (short)256 : method == ColorMethod.ByBlock ? (short)0 : index);
        public override bool Equals(object o) => o is Color c && c.ColorIndex == ColorIndex;
        public override int GetHashCode() => ColorIndex;
        public override string ToString() => ColorIndex == 256 ? "BYLAYER" : ColorIndex == 0 ? "BYBLOCK" : ColorIndex.ToString();
    }
}
