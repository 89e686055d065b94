// Stand-in for the parts of AutoCAD's API that the point and hanger code (024) calls beside the core: colors by RGB
// and the color dialog, document locks by mode, planes by two axes, segment midpoints, the progress meter, and the
// fabrication item type.
using System;
using System.Windows.Forms;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.Colors
{
    public sealed partial class Color
    {
        // A color given by RGB is kept as the nearest of the seven standard colors (red, yellow, green, cyan, blue, magenta, white).
        private static readonly int[][] Standard = { new[] { 255, 0, 0 }, new[] { 255, 255, 0 }, new[] { 0, 255, 0 }, new[] { 0, 255, 255 }, new[] { 0, 0, 255 }, new[] { 255, 0, 255 }, new[] { 255, 255, 255 } };

        public Color() : this(256) { }

        public static Color FromRgb(byte red, byte green, byte blue)
        {
            int best = 0;
            for (int i = 1; i < Standard.Length; i++)
                if (Far(Standard[i], red, green, blue) < Far(Standard[best], red, green, blue)) best = i;
            return new Color((short)(best + 1));
        }

        private static int Far(int[] c, int r, int g, int b) => (c[0] - r) * (c[0] - r) + (c[1] - g) * (c[1] - g) + (c[2] - b) * (c[2] - b);
    }
}

namespace Autodesk.AutoCAD.Windows
{
    using Autodesk.AutoCAD.Colors;

    /// <summary>The color dialog: a small window with the color index to pick (the host's script answers it, e.g. "dialog Index=3 OK").</summary>
    public class ColorDialog
    {
        public Color Color { get; set; } = Color.FromColorIndex(ColorMethod.ByLayer, 256);

        public DialogResult ShowDialog()
        {
            using (var form = new Form { Text = "Select Color", Size = new System.Drawing.Size(240, 120) })
            {
                var index = new TextBox { Name = "Index", Text = Color.ColorIndex.ToString(), Dock = DockStyle.Top };
                var ok = new Button { Name = "OK", Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
                form.Controls.Add(index);
                form.Controls.Add(ok);
                form.AcceptButton = ok;
                DialogResult result = form.ShowDialog();
                if (result == DialogResult.OK && short.TryParse(index.Text, out short aci) && aci >= 0 && aci <= 256)
                    Color = Color.FromColorIndex(aci == 256 ? ColorMethod.ByLayer : aci == 0 ? ColorMethod.ByBlock : ColorMethod.ByAci, aci);
                return result;
            }
        }
    }
}

namespace Autodesk.AutoCAD.ApplicationServices
{
    public enum DocumentLockMode { NotLocked = 0, Write = 1, ProtectedAutoWrite = 2, Read = 4, ProtectedRead = 8, AutoWrite = 16, ExclusiveWrite = 32 }

    public sealed partial class Document
    {
        public DocumentLock LockDocument(DocumentLockMode lockMode, string globalCommandName, string localCommandName, bool promptIfFails) => new DocumentLock();
    }
}

namespace Autodesk.AutoCAD.Geometry
{
    public partial class Plane
    {
        public Plane(Point3d origin, Vector3d uAxis, Vector3d vAxis) : this(origin, uAxis.CrossProduct(vAxis)) { }
    }

    public partial struct Point2d
    {
        public double DistanceTo(Point2d point) => (point - this).Length;
    }

    public partial class LineSegment3d
    {
        public Point3d MidPoint => StartPoint + (EndPoint - StartPoint) * 0.5;
    }
}

namespace Autodesk.AutoCAD.Runtime
{
    /// <summary>The progress bar on the status line; the code only creates it.</summary>
    public class ProgressMeter { }
}

namespace Autodesk.Fabrication
{
    /// <summary>A fabrication item; the code only keeps a list of them.</summary>
    public class Item { }
}
