/*
 * Builds a DataTable whose columns depend on an AnchorKind, with every column header fetched from
 * ResourceLoader.GetString by numeric id. The one-argument constructor creates only the empty
 * schema for Standard, Extended, Pattern or Hanger. The two longer constructors also store the
 * table name and display settings, then call a kind-specific Fill method to add rows. Standard and
 * Extended go through the five-argument constructor and Pattern and Hanger through the
 * four-argument one; a kind outside a constructor's switch leaves the table with no columns.
 */
using System.Data;
namespace App.Singletons
{
    public sealed partial class PointTable : DataTable
    {
        /// <summary>
        /// Assigned only by the five-argument constructor; the other two constructors leave it at
        /// the default value of its type.
        /// </summary>
        private LabelStyle labelStyle;
        private int decimals;
        private bool isCompact;
        /// <summary>
        /// Schema-only constructor: no TableName is set and no rows are added, so decimals stays 0
        /// and isCompact stays false.
        /// </summary>
        public PointTable(AnchorKind kind)
        {
            switch (kind)
            {
                // Standard and Extended produce the same six columns, four double then two string.
                // The order of Add calls fixes each column's index, for example index 4 for the
                // first string column.
                case AnchorKind.Standard:
                    Columns.Add(ResourceLoader.GetString(88232), typeof(double));
                    Columns.Add(ResourceLoader.GetString(88251), typeof(double));
                    Columns.Add(ResourceLoader.GetString(49615), typeof(double));
                    Columns.Add(ResourceLoader.GetString(88278), typeof(double));
                    Columns.Add(ResourceLoader.GetString(88295), typeof(string));
                    Columns.Add(ResourceLoader.GetString(88320), typeof(string));
                    break;
                case AnchorKind.Extended:
                    Columns.Add(ResourceLoader.GetString(88232), typeof(double));
                    Columns.Add(ResourceLoader.GetString(88251), typeof(double));
                    Columns.Add(ResourceLoader.GetString(49615), typeof(double));
                    Columns.Add(ResourceLoader.GetString(88278), typeof(double));
                    Columns.Add(ResourceLoader.GetString(88295), typeof(string));
                    Columns.Add(ResourceLoader.GetString(88320), typeof(string));
                    break;
                // Pattern gets eight columns, with a bool in fifth place (index 4). As in every
                // kind here, the header with id 88320 comes last.
                case AnchorKind.Pattern:
                    Columns.Add(ResourceLoader.GetString(88339), typeof(double));
                    Columns.Add(ResourceLoader.GetString(88346), typeof(double));
                    Columns.Add(ResourceLoader.GetString(88369), typeof(double));
                    Columns.Add(ResourceLoader.GetString(88392), typeof(double));
                    Columns.Add(ResourceLoader.GetString(28933), typeof(bool));
                    Columns.Add(ResourceLoader.GetString(88419), typeof(double));
                    Columns.Add(ResourceLoader.GetString(88434), typeof(string));
                    Columns.Add(ResourceLoader.GetString(88320), typeof(string));
                    break;
                // Hanger gets ten columns: five double, then an int at index 5, a bool at index 6,
                // one more double and two strings.
                case AnchorKind.Hanger:
                    Columns.Add(ResourceLoader.GetString(88457), typeof(double));
                    Columns.Add(ResourceLoader.GetString(88346), typeof(double));
                    Columns.Add(ResourceLoader.GetString(88369), typeof(double));
                    Columns.Add(ResourceLoader.GetString(88474), typeof(double));
                    Columns.Add(ResourceLoader.GetString(88278), typeof(double));
                    Columns.Add(ResourceLoader.GetString(88493), typeof(int));
                    Columns.Add(ResourceLoader.GetString(88516), typeof(bool));
                    Columns.Add(ResourceLoader.GetString(88419), typeof(double));
                    Columns.Add(ResourceLoader.GetString(88295), typeof(string));
                    Columns.Add(ResourceLoader.GetString(88320), typeof(string));
                    break;
                // Any other kind leaves the table with zero columns and throws nothing.
                default:
                    break;
            }
        }
        /// <summary>
        /// Name and settings are assigned before the switch so they are already in place when
        /// FillStandardRows or FillExtendedRows runs.
        /// </summary>
        public PointTable(string name, int decimals, AnchorKind kind, bool isCompact, LabelStyle labelStyle)
        {
            TableName = name;
            this.decimals = decimals;
            this.isCompact = isCompact;
            this.labelStyle = labelStyle;
            switch (kind)
            {
                case AnchorKind.Standard:
                    Columns.Add(ResourceLoader.GetString(88232), typeof(double));
                    Columns.Add(ResourceLoader.GetString(88251), typeof(double));
                    Columns.Add(ResourceLoader.GetString(49615), typeof(double));
                    Columns.Add(ResourceLoader.GetString(88278), typeof(double));
                    Columns.Add(ResourceLoader.GetString(88295), typeof(string));
                    Columns.Add(ResourceLoader.GetString(88320), typeof(string));
                    // Columns are added before the fill call because a DataRow can only hold
                    // values for columns that already exist in its table.
                    FillStandardRows();
                    break;
                case AnchorKind.Extended:
                    Columns.Add(ResourceLoader.GetString(88232), typeof(double));
                    Columns.Add(ResourceLoader.GetString(88251), typeof(double));
                    Columns.Add(ResourceLoader.GetString(49615), typeof(double));
                    Columns.Add(ResourceLoader.GetString(88278), typeof(double));
                    Columns.Add(ResourceLoader.GetString(88295), typeof(string));
                    Columns.Add(ResourceLoader.GetString(88320), typeof(string));
                    FillExtendedRows();
                    break;
                // Returns early for Pattern, Hanger or any other kind. TableName and the settings
                // stay assigned, but the table gets no columns or rows.
                default:
                    return;
            }
        }
        /// <summary>
        /// Covers Pattern and Hanger only. labelStyle is never assigned on this path.
        /// </summary>
        public PointTable(string name, int decimals, AnchorKind kind, bool isCompact)
        {
            TableName = name;
            this.decimals = decimals;
            this.isCompact = isCompact;
            switch (kind)
            {
                case AnchorKind.Pattern:
                {
                    Columns.Add(ResourceLoader.GetString(88339), typeof(double));
                    Columns.Add(ResourceLoader.GetString(88346), typeof(double));
                    Columns.Add(ResourceLoader.GetString(88369), typeof(double));
                    Columns.Add(ResourceLoader.GetString(88392), typeof(double));
                    Columns.Add(ResourceLoader.GetString(28933), typeof(bool));
                    Columns.Add(ResourceLoader.GetString(88419), typeof(double));
                    Columns.Add(ResourceLoader.GetString(88434), typeof(string));
                    Columns.Add(ResourceLoader.GetString(88320), typeof(string));
                    // Column layout must match the Pattern case of the schema-only constructor so
                    // tables built either way have the same shape.
                    FillPatternRows();
                    break;
                }
                case AnchorKind.Hanger:
                {
                    Columns.Add(ResourceLoader.GetString(88457), typeof(double));
                    Columns.Add(ResourceLoader.GetString(88346), typeof(double));
                    Columns.Add(ResourceLoader.GetString(88369), typeof(double));
                    Columns.Add(ResourceLoader.GetString(88474), typeof(double));
                    Columns.Add(ResourceLoader.GetString(88278), typeof(double));
                    Columns.Add(ResourceLoader.GetString(88493), typeof(int));
                    Columns.Add(ResourceLoader.GetString(88516), typeof(bool));
                    Columns.Add(ResourceLoader.GetString(88419), typeof(double));
                    Columns.Add(ResourceLoader.GetString(88295), typeof(string));
                    Columns.Add(ResourceLoader.GetString(88320), typeof(string));
                    // Hanger rows are filled after all ten columns, including the int and bool
                    // ones, exist.
                    FillHangerRows();
                    break;
                }
                default:
                    break;
            }
        }
        /// <summary>
        /// The setter only stores the new count. Nothing here re-runs a fill method, so rows
        /// already added keep the values they were given.
        /// </summary>
        public int Decimals
        {
            get
            {
                return decimals;
            }
            set
            {
                decimals = value;
            }
        }
        /// <summary>
        /// Like Decimals, changing this after construction stores the flag without touching
        /// existing rows.
        /// </summary>
        public bool IsCompact
        {
            get
            {
                return isCompact;
            }
            set
            {
                isCompact = value;
            }
        }
    }
}
