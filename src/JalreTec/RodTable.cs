using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Microsoft.Win32;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Internal;
using Autodesk.AutoCAD.Windows;


namespace JalreTec
{
    public class RodTable : DataTable
    {
        public RodTable()
        {
            //Declare DataColumn and DataRow variables.
            DataColumn myDataColumn;

            //Create new DataColumn, set DataType, ColumnName and add to DataTable.    
            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.Double");
            myDataColumn.ColumnName = "Threaded Rod Dia.";

            // Add the 1st (rod diameter column) DataColumn to the DataTable's DataColumnCollection.
            Columns.Add(myDataColumn);

            //Create 2nd second column
            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.Int32");
            myDataColumn.ColumnName = "Quantity";
            // Add the 2nd DataColumn to the DataTable's DataColumnCollection.
            Columns.Add(myDataColumn);

            //Create a third column
            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.String");
            myDataColumn.ColumnName = "Service Type";
            Columns.Add(myDataColumn);

            //Create fourth column
            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.String");
            myDataColumn.ColumnName = "Destination Member";
            Columns.Add(myDataColumn);
        }

        public void AddHangerRow(DuctHangerItem item)
        {//FIRST COLUMN IS ROD DIAMETER
            var newRow = Rows.Add(item.RodDiameter, item.Qty, item.ServiceType, item.DestMember);
        }

        public DuctHangerItem GetHangerRow(int index)
        {
            DuctHangerItem item = new DuctHangerItem();
            var row = Rows[index].ItemArray;
            item.RodDiameter = (double)row[0];
            item.Qty = (int)row[1];
            item.ServiceType = (string)row[2];
            item.DestMember = (string)row[3];
            return item;
        }

        public int FindHangerRow(string desc, double rodSize)
        {
            int retVal = -1;
            DuctHangerItem hanger = new DuctHangerItem();
            for (int iter = 0; iter < Rows.Count; iter++)
            {
                var row = Rows[iter].ItemArray;
                if ((double)row[0] == rodSize)
                {
                    if (((string)row[2]).ToUpper().Equals(desc.ToUpper()))
                    {
                        return iter;
                    }
                }
            }
            return retVal;
        }

        /// <summary>
        ///     Incremements the quantity of the selected hanger description in the Analyzed Item table
        /// </summary>
        /// <param name="index">the row of the selected hanger in the table</param>
        /// <param name="quantity">the count of this hanger to be added to the parent structure's total</param>
        public void UpdateQuantity(int index, int quantity)
        {
            var row = Rows[index].ItemArray;// clone the row's values
            var qty = (int)row[1];
            row[1] = qty + quantity;// row 2 is for quantity, add the input quantity
            Rows[index].ItemArray = row;// update the row
        }

        public BomList GetHangerList()
        {
            BomList retVal = new BomList();
            DataRow[] foundRows = Select("", "Threaded Rod Dia. asc");//method result is the rows matching the filter expression above, in the sort order specified
            foreach (DataRow row in foundRows)
            {
                DuctHangerItem item = new DuctHangerItem();
                item.RodDiameter = (double)row[0];
                item.Qty = (int)row[1];
                item.ServiceType = (string)row[2];
                item.DestMember = (string)row[3];
                retVal.Add(item);
            }
            return retVal;// return the List
        }
    }
}
