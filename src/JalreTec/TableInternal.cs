/*
 * Three DataTable subclasses collect bill-of-materials rows for duct hangers, each keyed by
 * different dimensions of a DuctHangerItem. They share a find-then-update pattern: FindHangerRow
 * returns a row index or -1, that index feeds UpdateQuantity, UpdateSupportWidth or GetHangerRow,
 * and AddHangerRow appends a new row. GetHangerList copies every row into a new BomList, sorted
 * descending by the first key column. All row access except in GetHangerList is by position in
 * ItemArray, so each constructor's column order fixes the indexes the other methods use.
 */
using System.Data;


namespace JalreTec
{
    /// <summary>
    /// Rows are matched on strap width, strap gauge and support width; the StrapGauge column is
    /// written from and read back into the item's wireLength field.
    /// </summary>
    public class StrapTable : DataTable
    {
        public StrapTable()
        {
            // The order of these Add calls sets positions 0 to 5, which GetHangerRow,
            // FindHangerRow and the Update methods index directly; reordering columns silently
            // breaks them.
            DataColumn col1 = this.Columns.Add("StrapWidth", typeof(double));
            DataColumn col2 = this.Columns.Add("StrapGauge", typeof(int));
            DataColumn col3 = this.Columns.Add("SupportWidth", typeof(double));
            DataColumn col4 = this.Columns.Add("Quantity", typeof(int));
            DataColumn col5 = this.Columns.Add("ItemPartNo", typeof(string));
            DataColumn col6 = this.Columns.Add("ItemDescription", typeof(string));
        }

        public void AddHangerRow(DuctHangerItem item)
        {
            // Rows.Add takes the values in column order, so this argument list must follow the
            // constructor's column order exactly.
            this.Rows.Add(item.strapWidth, item.wireLength, item.supportWidth, item.itemQty, item.itemPartNumber, item.itemDescription);
        }

        public DuctHangerItem GetHangerRow(int index)
        {
            DuctHangerItem item = new DuctHangerItem();

            // An index outside 0 to Rows.Count-1 throws, and each cast throws if that cell holds
            // DBNull or a different type.
            object[] items = this.Rows[index].ItemArray;
            item.strapWidth = (double)items[0];
            item.wireLength = (int)items[1];
            item.supportWidth = (double)items[2];
            item.itemQty = (int)items[3];
            item.itemPartNumber = (string)items[4];
            item.itemDescription = (string)items[5];

            return item;
        }

        public int FindHangerRow(double strapWidth, int strapGauge, double supportWidth)
        {
            DuctHangerItem item = new DuctHangerItem();

            // A linear scan returns the first match, so duplicate keys resolve to the lowest
            // index. Doubles are compared exactly, so 2.0 and 2.0000001 count as different widths.
            for(int i=0; i < this.Rows.Count; i++)
            {
                object[] items = this.Rows[i].ItemArray;
                if ((double)items[0] == strapWidth)
                {
                    if ((int)items[1] == strapGauge)
                    {
                        if ((double)items[2] == supportWidth)
                        {
                            return i;
                        }
                    }
                }
            }

            return -1;
        }

        public void UpdateQuantity(int index, int quantity)
        {
            // ItemArray hands back a copy of the row's values, so the edited array must be
            // assigned back, as the last line does, or the row stays unchanged.
            object[] items = this.Rows[index].ItemArray;
            int value = (int)items[3];
            // The quantity is added, not replaced. A stored 4 plus 3 gives 7, and a negative
            // argument lowers the count with no floor at zero.
            items[3] = (value + quantity);
            this.Rows[index].ItemArray = items;
        }

        /// <summary>
        /// After the width changes, FindHangerRow has to be called with the new width to locate
        /// this row again.
        /// </summary>
        public void UpdateSupportWidth(int index, double supportWidth)
        {
            object[] items = this.Rows[index].ItemArray;
            items[2] = supportWidth;
            this.Rows[index].ItemArray = items;
        }

        public BomList GetHangerList()
        {
            BomList bomList = new BomList();

            // An empty filter selects every row. The sort puts widths 1.0, 2.0, 1.5 in the order
            // 2.0, 1.5, 1.0.
            foreach (DataRow row in this.Select("", "StrapWidth DESC"))
            {
                DuctHangerItem item = new DuctHangerItem();
                item.strapWidth = (double)row["StrapWidth"];
                item.wireLength = (int)row["StrapGauge"];
                item.supportWidth = (double)row["SupportWidth"];
                item.itemQty = (int)row["Quantity"];
                item.itemPartNumber = (string)row["ItemPartNo"];
                item.itemDescription = (string)row["ItemDescription"];

                bomList.AddToList(item);
            }

            return bomList;
        }
    }

    /// <summary>
    /// Rows are matched on rod size and support width only, so support width sits at position 1 and
    /// quantity at position 2, unlike StrapTable.
    /// </summary>
    public class TrapTable : DataTable
    {
        public TrapTable()
        {
            DataColumn col1 = this.Columns.Add("RodSize", typeof(double));
            DataColumn col2 = this.Columns.Add("SupportWidth", typeof(double));
            DataColumn col3 = this.Columns.Add("Quantity", typeof(int));
            DataColumn col4 = this.Columns.Add("ItemPartNo", typeof(string));
            DataColumn col5 = this.Columns.Add("ItemDescription", typeof(string));
        }

        public void AddHangerRow(DuctHangerItem item)
        {
            this.Rows.Add(item.rodSize, item.supportWidth, item.itemQty, item.itemPartNumber, item.itemDescription);
        }

        public DuctHangerItem GetHangerRow(int index)
        {
            DuctHangerItem item = new DuctHangerItem();

            object[] items = this.Rows[index].ItemArray;
            item.rodSize = (double)items[0];
            item.supportWidth = (double)items[1];
            item.itemQty = (int)items[2];
            item.itemPartNumber = (string)items[3];
            item.itemDescription = (string)items[4];

            return item;
        }

        public int FindHangerRow(double rodSize, double supportWidth)
        {
            for (int i = 0; i < this.Rows.Count; i++)
            {
                object[] items = this.Rows[i].ItemArray;
                // Both keys must equal the arguments exactly, as doubles, for the row to match;
                // the first matching row wins.
                if ((double)items[0] == rodSize)
                {
                    if ((double)items[1] == supportWidth)
                    {
                        return i;
                    }
                }
            }

            return -1;
        }

        public void UpdateQuantity(int index, int quantity)
        {
            object[] items = this.Rows[index].ItemArray;
            // Quantity is at position 2 in this table; changing the column layout means updating
            // this index and the one in UpdateSupportWidth.
            int value = (int)items[2];
            items[2] = (value + quantity);
            this.Rows[index].ItemArray = items;
        }

        public void UpdateSupportWidth(int index, double supportWidth)
        {
            object[] items = this.Rows[index].ItemArray;
            items[1] = supportWidth;
            this.Rows[index].ItemArray = items;
        }

        public BomList GetHangerList()
        {
            BomList bomList = new BomList();

            // Rows come out largest rod size first; rows with equal rod sizes have no secondary
            // sort key.
            foreach (DataRow row in this.Select("", "RodSize DESC"))
            {
                DuctHangerItem item = new DuctHangerItem();
                item.rodSize = (double)row["RodSize"];
                item.supportWidth = (double)row["SupportWidth"];
                item.itemQty = (int)row["Quantity"];
                item.itemPartNumber = (string)row["ItemPartNo"];
                item.itemDescription = (string)row["ItemDescription"];

                bomList.AddToList(item);
            }

            return bomList;
        }
    }

    /// <summary>
    /// Rows are keyed by the WireLength column alone; it has no support width, so this table offers
    /// no UpdateSupportWidth.
    /// </summary>
    public class WireTable : DataTable
    {
        public WireTable()
        {
            DataColumn col1 = this.Columns.Add("WireLength", typeof(int));
            DataColumn col2 = this.Columns.Add("Quantity", typeof(int));
            DataColumn col3 = this.Columns.Add("ItemPartNo", typeof(string));
            DataColumn col4 = this.Columns.Add("ItemDescription", typeof(string));
        }

        public void AddHangerRow(DuctHangerItem item)
        {
            this.Rows.Add(item.wireLength, item.itemQty, item.itemPartNumber, item.itemDescription);
        }

        public DuctHangerItem GetHangerRow(int index)
        {
            DuctHangerItem item = new DuctHangerItem();

            object[] items = this.Rows[index].ItemArray;
            item.wireLength = (int)items[0];
            item.itemQty = (int)items[1];
            item.itemPartNumber = (string)items[2];
            item.itemDescription = (string)items[3];

            return item;
        }

        public int FindHangerRow(int wireGauge)
        {
            for (int i = 0; i < this.Rows.Count; i++)
            {
                object[] items = this.Rows[i].ItemArray;
                // The argument is compared with column 0, WireLength, whatever its parameter name
                // suggests.
                if ((int)items[0] == wireGauge)
                {
                    return i;
                }
            }

            return -1;
        }

        public void UpdateQuantity(int index, int quantity)
        {
            object[] items = this.Rows[index].ItemArray;
            // Quantity is at position 1 here; the sum is written back through the copied array in
            // the same way as in the other tables.
            int value = (int)items[1];
            items[1] = (value + quantity);
            this.Rows[index].ItemArray = items;
        }


        public BomList GetHangerList()
        {
            BomList bomList = new BomList();

            // Rows are listed longest WireLength first before being added to the BomList.
            foreach (DataRow row in this.Select("", "WireLength DESC"))
            {
                DuctHangerItem item = new DuctHangerItem();
                item.wireLength = (int)row["WireLength"];
                item.itemQty = (int)row["Quantity"];
                item.itemPartNumber = (string)row["ItemPartNo"];
                item.itemDescription = (string)row["ItemDescription"];

                bomList.AddToList(item);
            }

            return bomList;
        }
    }
}
