using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.GraphicsInterface;
using DRADATOR;
using Microsoft.Office.Interop.Excel;

namespace App.Singletons
{
    public sealed partial class ParameterItem
    {
        public double Size { get; set; }
        public double Load { get; set; }
        public double Span { get; set; }
        public double Weight1 { get; set; }
    }

    public sealed partial class ExcelSession
    {
        /// <summary>The 1-based index of the sheet of that name (as Excel, without regard to case), or 0 when there is none.</summary>
        private int FindSheetIndex(Sheets sheets, string sheetName)
        {
            for (int i = 1; i <= sheets.Count; i++)
                if (string.Equals(((Worksheet)sheets[i]).Name, sheetName, StringComparison.OrdinalIgnoreCase)) return i;
            return 0;
        }
    }

    /// <summary>The rows come from the embedded tables; where a table's resource is absent (its getter returns null) no row is added.</summary>
    public sealed partial class PointTable
    {
        private void FillStandardRows() => AddSpanRows(TimingTable.Profile120);

        private void FillExtendedRows() => AddSpanRows(TimingTable.Profile3000);

        private void AddSpanRows(TimingTable table)
        {
            foreach (ParameterItem item in (IEnumerable<ParameterItem>)table ?? new ParameterItem[0])
                Rows.Add(item.Size, item.Length, item.Weight2, item.Load, item.Description, item.Category);
        }

        private void FillPatternRows()
        {
            foreach (PlanarOffset offset in (IEnumerable<PlanarOffset>)SectionCatalog.BaseSections ?? new PlanarOffset[0])
                Rows.Add(offset.StartAngle, offset.X, offset.Y, offset.Rotation, offset.IsVisible, offset.Offset, offset.Description, offset.Category);
        }

        private void FillHangerRows()
        {
            foreach (ParameterItem item in (IEnumerable<ParameterItem>)TimingTable.ProfileFromConfig ?? new ParameterItem[0])
                Rows.Add(item.Size, item.Length, item.Weight2, item.Weight1, item.Load, item.Multiplier, item.IsEnabled, item.Span, item.Description, item.Category);
        }
    }

    /// <summary>What the two drag jigs draw: a circle and a label at each point and lines joining the points in order.</summary>
    internal static class JigMarkers
    {
        internal static void Add(List<Point3d> points, List<Circle> circles, List<Line> lines)
        {
            for (int i = 0; i < points.Count; i++)
            {
                circles.Add(new Circle(points[i], Vector3d.ZAxis, JalreTec.DwgUtil.MetricCheck(1d)));
                if (i > 0) lines.Add(new Line(points[i - 1], points[i]));
            }
        }

        internal static void Transform(Matrix3d transform, List<Circle> circles, List<Line> lines)
        {
            foreach (Circle circle in circles) circle.TransformBy(transform);
            foreach (Line line in lines) line.TransformBy(transform);
        }

        internal static void Draw(WorldDraw draw, List<Circle> circles, List<Line> lines, List<string> labels, int current, Color currentColor, Color color, TextStyle style)
        {
            for (int i = 0; i < circles.Count; i++)
            {
                circles[i].Color = i == current ? currentColor : color;
                draw.Geometry.Draw(circles[i]);
                draw.Geometry.Text(circles[i].Center, Vector3d.ZAxis, Vector3d.XAxis, labels[i], true, style);
            }
            foreach (Line line in lines) draw.Geometry.Draw(line);
        }
    }

    public sealed partial class PointPlacementJig
    {
        /// <summary>Marks the points; the drag starts at the current point.</summary>
        private void InitializeMarkers()
        {
            JigMarkers.Add(markers.Select(m => m.Location).ToList(), circles, lines);
            labels.AddRange(markers.Select(m => m.PointString));
            currentPoint = lastPoint = circles[currentIndex].Center;
            initialized = true;
        }

        private void TransformMarkers(Matrix3d transform) => JigMarkers.Transform(transform, circles, lines);

        private void DrawMarkers(WorldDraw draw) => JigMarkers.Draw(draw, circles, lines, labels, currentIndex, secondaryColor, primaryColor, textStyle);
    }

    public sealed partial class HangerPreviewJig
    {
        /// <summary>Marks the segment points, each with its snap vertex; the drag starts at the current point.</summary>
        private void UpdateButtonFunc()
        {
            List<Point3d> points = Segments.Select(s => s.Location).ToList();
            JigMarkers.Add(points, m_listOfCircles, m_listOfLines);
            m_vertices.AddRange(points.Select(p => new Point3dCollection(new[] { p })));
            m_msg.AddRange(Segments.Select(s => s.PointString));
            m_InitPoint = m_ctr1 = m_listOfCircles[m_indexA].Center;
            m_HasUpdated = true;
        }

        private void DisplayVertices(Matrix3d transform)
        {
            JigMarkers.Transform(transform, m_listOfCircles, m_listOfLines);
            foreach (Point3dCollection points in m_vertices)
                for (int i = 0; i < points.Count; i++) points[i] = points[i].TransformBy(transform);
        }

        private void DisplayVertices(WorldDraw draw) => JigMarkers.Draw(draw, m_listOfCircles, m_listOfLines, m_msg, m_indexA, m_yellowColor, m_redColor, m_labelStyle);
    }

    public sealed partial class HangerPlacementJig
    {
        /// <summary>Marks each hanger point with a cross on the screen while the line is dragged.</summary>
        private void UpdatePreview()
        {
            double size = JalreTec.DwgUtil.MetricCheck(1);
            foreach (Point3d point in selectedPoints)
            {
                Document.Editor.DrawVector(point - new Vector3d(size, size, 0), point + new Vector3d(size, size, 0), 2, false);
                Document.Editor.DrawVector(point - new Vector3d(size, -size, 0), point + new Vector3d(size, -size, 0), 2, false);
            }
        }
    }
}
