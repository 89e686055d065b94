/*
 * Draws a bill-of-materials table of duct hanger items into paper space. The constructor takes the
 * column layout from the first item's part number and derives the widths from those header names.
 * DrawTable asks BaseTable.GenerateTable for a formatted table with a title row, a header row and
 * one row per item. It fills each item row through WriteRow and appends the table to paper space
 * in one transaction. The table is drawn only once: AppendRows and UpdateRows throw, so
 * BaseTable.UpdateTable reports failure for it.
 */
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;
using System;
using System.Collections.Generic;

namespace JalreTec
{
    public class DuctHangerTable: BaseTable
    {
        #region "Variables"
        public BomList BomList;
        #endregion

        /// <summary>
        /// BomList must hold at least one item, because the headers come only from BomList[0];
        /// every row is then written against that item's columns.
        /// </summary>
        public DuctHangerTable(string title, Point3d ptBase, BomList bomList, Document doc) : base(title, ptBase, doc)
        {
            BomList = bomList;
            Layer = "DuctHangerTable";
            HeaderList = BomList[0].GetHangerFields();
            ColumnWidths = GetColumnWidths(HeaderList);
        }

        public override bool DrawTable()
        {
            Transaction adoTrans = CurrentDoc.Database.TransactionManager.StartTransaction();

            try
            {
                // Two rows for title and header plus one per item: three items give five rows,
                // with the items in rows 2 to 4. This also meets GenerateTable's need for at least
                // three rows.
                int iTotalRows = 2;
                iTotalRows += BomList.Count;

                string tableStyleName = "Duct Hanger Table";
                Table newTable = GenerateTable(tableStyleName, iTotalRows);

                //>Update table with data
                if (newTable == null)
                {
                    return false;
                }
                newTable.GenerateLayout();

                int i = 0;
                foreach (DuctHangerItem hangerItem in BomList)
                {
                    // A null entry leaves its row blank but still advances i, so later items keep
                    // their positions.
                    if (hangerItem != null)
                    {
                        WriteRow(newTable, i, hangerItem);
                    }
                    i += 1;
                }

                //Prepare table for drawing
                newTable.GenerateLayout();

                BlockTable adoBlT = (BlockTable)adoTrans.GetObject(CurrentDoc.Database.BlockTableId, OpenMode.ForRead, false);
                // The table goes into paper space, and its width and height are recorded once it
                // is appended.
                ObjectId insert = ((BlockTableRecord)adoTrans.GetObject(adoBlT[BlockTableRecord.PaperSpace], OpenMode.ForWrite, false)).AppendEntity(newTable);
                this.TableWidth = newTable.Width;
                this.TableHeight = newTable.Height;
                adoTrans.AddNewlyCreatedDBObject(newTable, true);
                adoTrans.Commit();
            }
            catch (System.Exception ex)
            {
                this.CurrentDoc.Editor.WriteMessage("ERROR!: " + ex.Message);
                adoTrans.Abort();
                return false;
            }
            finally
            {
                adoTrans.Dispose();
            }

            return true;
        }

        /// <summary>
        /// Gives one width per recognised header, in header order; an unknown name adds nothing and
        /// would leave fewer widths than headers. For a Strap item the widths are 1.25, 0.5, 4.5,
        /// 1, 1 and 1.75, a total table width of 10.
        /// </summary>
        public override List<double> GetColumnWidths(List<string> tableFields)
        {
            var rList = new List<double>();

            foreach (var tblHdr in tableFields)
            {
                if (tblHdr == "Item")
                {
                    rList.Add(1.25);
                }

                if (tblHdr == "Multiplier")
                {
                    rList.Add(0.5);
                }

                if (tblHdr == "Description")
                {
                    rList.Add(4.5d);
                }

                if (tblHdr == "WireSize")
                {
                    rList.Add(1d);
                }

                if (tblHdr == "Length")
                {
                    rList.Add(1d);
                }

                if (tblHdr == "RodSize")
                {
                    rList.Add(1d);
                }

                if (tblHdr == "Width")
                {
                    rList.Add(1.75d);
                }

                if (tblHdr == "SupportWidth")
                {
                    rList.Add(1d);
                }
            }

            return rList;
        }

        public override bool AppendRows(Table table)
        {
            // UpdateTable catches this exception, aborts its transaction and returns false.
            throw new NotSupportedException("Duct Hanger table is static and will not be appending rows.");
        }

        public override bool UpdateRows(Table table)
        {
            throw new NotSupportedException("Duct Hanger table is static and will not be appending rows.");
        }

        /// <summary>
        /// Writes one item into table row rowIndex + 2, below the title and header. Columns 0 to 2
        /// are Item, Quantity (under the Multiplier header) and Description. The part number then
        /// picks the extra columns in the order GetHangerFields lists them, formatted as
        /// architectural distances, and the Width column takes SupportWidth rather than StrapWidth.
        /// A row that needs more columns than the first item's layout provides throws; the error is
        /// written out and rethrown, so DrawTable aborts.
        /// </summary>
        private void WriteRow(Table newTable, int rowIndex, DuctHangerItem hangerItem)
        {
            try
            {
                newTable.Cells[rowIndex + 2, 0].Alignment = CellAlignment.MiddleCenter;
                newTable.Cells[rowIndex + 2, 0].TextString = hangerItem.Item;
                newTable.Cells[rowIndex + 2, 1].TextString = hangerItem.Quantity.ToString();
                newTable.Cells[rowIndex + 2, 2].Alignment = CellAlignment.MiddleLeft;
                newTable.Cells[rowIndex + 2, 2].TextString = hangerItem.Description;
                string strPartNum = hangerItem.PartNumber;

                if (strPartNum == "WWL")
                {
                    newTable.Cells[rowIndex + 2, 3].TextString = Converter.DistanceToString(hangerItem.WireSize, DistanceUnitFormat.Architectural, 3);
                    newTable.Cells[rowIndex + 2, 4].TextString = Converter.DistanceToString(hangerItem.SupportWidth, DistanceUnitFormat.Architectural, 3);
                }
                else if (strPartNum == "Strap")
                {
                    newTable.Cells[rowIndex + 2, 3].TextString = Converter.DistanceToString(hangerItem.Length, DistanceUnitFormat.Architectural, 3);
                    newTable.Cells[rowIndex + 2, 4].TextString = Converter.DistanceToString(hangerItem.RodSize, DistanceUnitFormat.Architectural, 3);
                    newTable.Cells[rowIndex + 2, 5].TextString = Converter.DistanceToString(hangerItem.SupportWidth, DistanceUnitFormat.Architectural, 3);
                }
                else if (strPartNum == "WWB")
                {
                    newTable.Cells[rowIndex + 2, 3].TextString = Converter.DistanceToString(hangerItem.WireSize, DistanceUnitFormat.Architectural, 3);
                }
                else if (strPartNum == "HAC-X")
                {
                    newTable.Cells[rowIndex + 2, 3].TextString = Converter.DistanceToString(hangerItem.SupportWidth, DistanceUnitFormat.Architectural, 3);
                }
            }
            catch (System.Exception ex)
            {
                this.CurrentDoc.Editor.WriteMessage("ERROR!: " + ex.Message);
                throw;
            }
        }
    }
}
