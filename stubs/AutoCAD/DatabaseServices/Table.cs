// Stand-in for AutoCAD's tables and table styles: a grid of text cells from its top left corner; a column index
// of -1 stands for the whole row, a row index of -1 for the whole column.
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public enum CellAlignment { TopLeft = 1, TopCenter, TopRight, MiddleLeft, MiddleCenter, MiddleRight, BottomLeft, BottomCenter, BottomRight }

    public partial class TableCellData
    {
        internal string text = "";
        internal double textHeight = 0.18;
        internal ObjectId textStyle;
        internal short color = 256;
        internal CellAlignment alignment = CellAlignment.TopLeft;
    }

    public partial class Table : BlockReference
    {
        internal ObjectId tableStyle;
        internal int rows, columns;
        internal List<double> rowHeights = new List<double>(), columnWidths = new List<double>();
        internal List<TableCellData> cells = new List<TableCellData>();

        public ObjectId TableStyle { get => tableStyle; set { Touch(); tableStyle = value; } }
        public double Width => columnWidths.Sum();
        public double Height => rowHeights.Sum();
        public CellRangeIndexer Cells => new CellRangeIndexer(this);
        public RowsCollection Rows => new RowsCollection(this);
        public ColumnsCollection Columns => new ColumnsCollection(this);

        public void SetSize(int rows, int columns)
        {
            Touch();
            var old = cells; int oldColumns = this.columns;
            cells = new List<TableCellData>();
            for (int r = 0; r < rows; r++)
                for (int c = 0; c < columns; c++)
                    cells.Add(r < this.rows && c < oldColumns ? old[r * oldColumns + c] : new TableCellData());
            while (rowHeights.Count < rows) rowHeights.Add(0.25);
            while (columnWidths.Count < columns) columnWidths.Add(2.5);
            rowHeights = rowHeights.Take(rows).ToList(); columnWidths = columnWidths.Take(columns).ToList();
            this.rows = rows; this.columns = columns;
        }

        /// <summary>Grows each row to hold its tallest text with a margin, as the layout does there.</summary>
        public void GenerateLayout()
        {
            Touch();
            for (int r = 0; r < rows; r++)
            {
                double tallest = Enumerable.Range(0, columns).Select(c => cells[r * columns + c]).Where(x => x.text.Length > 0).Select(x => x.textHeight).DefaultIfEmpty(0).Max();
                rowHeights[r] = Math.Max(rowHeights[r], tallest * 1.5);
            }
        }

        internal IEnumerable<TableCellData> Range(int row, int column) =>
            Enumerable.Range(0, rows).Where(r => row < 0 || r == row).SelectMany(r => Enumerable.Range(0, columns).Where(c => column < 0 || c == column).Select(c => cells[r * columns + c]));

        internal override IEnumerable<Point3d> Outline() => new[] { position, position + new Vector3d(Width, -Height, 0) };
        internal override void Transform(Matrix3d m) => position = position.TransformBy(m);
        internal override void WriteReferences(DwgFiler filer)
        {
            filer.WriteHardPointerId(LayerId);
            filer.WriteHardPointerId(tableStyle);
            foreach (TableCellData c in cells) filer.WriteHardPointerId(c.textStyle);
        }
    }

    public partial class CellRangeIndexer
    {
        private readonly Table table;
        internal CellRangeIndexer(Table table) { this.table = table; }
        public Cell this[int row, int column] => new Cell(table, row, column);
    }

    /// <summary>A cell, or a whole row or column: what is set goes to each cell of it, what is read comes from the first.</summary>
    public partial class Cell
    {
        private readonly Table table;
        private readonly int row, column;
        internal Cell(Table table, int row, int column)
        {
            if (row >= table.rows || column >= table.columns) throw new Runtime.Exception(Runtime.ErrorStatus.InvalidIndex);
            this.table = table; this.row = row; this.column = column;
        }
        private TableCellData First => table.Range(row, column).First();
        private void Set(Action<TableCellData> change) { table.Touch(); foreach (TableCellData c in table.Range(row, column)) change(c); }

        public string TextString { get => First.text; set => Set(c => c.text = value ?? ""); }
        public double? TextHeight { get => First.textHeight; set => Set(c => c.textHeight = value ?? 0.18); }
        public ObjectId? TextStyleId { get => First.textStyle; set => Set(c => c.textStyle = value ?? ObjectId.Null); }
        public Color ContentColor { get => Color.FromColorIndex(ColorMethod.ByAci, First.color); set => Set(c => c.color = value.ColorIndex); }
        public CellAlignment? Alignment { get => First.alignment; set => Set(c => c.alignment = value ?? CellAlignment.TopLeft); }
        public CellContentsCollection Contents => new CellContentsCollection(this);
    }

    public partial class CellContentsCollection
    {
        private readonly Cell cell;
        internal CellContentsCollection(Cell cell) { this.cell = cell; }
        public int Count => 1;
        public CellContent this[int index] => index == 0 ? new CellContent(cell) : throw new Runtime.Exception(Runtime.ErrorStatus.InvalidIndex);
    }

    public partial class CellContent
    {
        private readonly Cell cell;
        internal CellContent(Cell cell) { this.cell = cell; }
        public string TextString { get => cell.TextString; set => cell.TextString = value; }
    }

    public partial class Row
    {
        private readonly Table table; private readonly int index;
        internal Row(Table table, int index) { this.table = table; this.index = index; }
        public double Height { get => table.rowHeights[index]; set { table.Touch(); table.rowHeights[index] = value; } }
    }

    public partial class Column
    {
        private readonly Table table; private readonly int index;
        internal Column(Table table, int index) { this.table = table; this.index = index; }
        public double Width { get => table.columnWidths[index]; set { table.Touch(); table.columnWidths[index] = value; } }
    }

    public partial class RowsCollection
    {
        private readonly Table table;
        internal RowsCollection(Table table) { this.table = table; }
        public int Count => table.rows;
        public Row this[int index] => new Row(table, index);
    }

    public partial class ColumnsCollection
    {
        private readonly Table table;
        internal ColumnsCollection(Table table) { this.table = table; }
        public int Count => table.columns;
        public Column this[int index] => new Column(table, index);
    }

    /// <summary>A table style: a text style and an alignment for each kind of row (1 title, 2 data, 4 header).</summary>
    public partial class TableStyle : DBObject
    {
        internal List<ObjectId> textStyles = new List<ObjectId>();
        internal List<CellAlignment> alignments = new List<CellAlignment>();

        public void SetTextStyle(ObjectId id, int rowTypes) => Each(rowTypes, i => textStyles[i] = id);
        public void SetAlignment(CellAlignment alignment, int rowTypes) => Each(rowTypes, i => alignments[i] = alignment);

        private void Each(int rowTypes, Action<int> set)
        {
            Touch();
            while (textStyles.Count < 3) textStyles.Add(ObjectId.Null);
            while (alignments.Count < 3) alignments.Add(CellAlignment.TopLeft);
            for (int i = 0; i < 3; i++) if ((rowTypes & (1 << i)) != 0) set(i);
        }

        internal override void WriteReferences(DwgFiler filer) { foreach (ObjectId id in textStyles) filer.WriteHardPointerId(id); }
    }
}
