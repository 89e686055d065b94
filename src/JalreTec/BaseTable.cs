/*
 * Builds AutoCAD table entities for a titled schedule, and later finds and refreshes them in the
 * drawing. Subclasses supply the header list, column widths and drawing logic. GenerateTable
 * combines these with shared formatting for the title row, the header row and the first data row,
 * and calls AddTableStyle to get or create the named table style. UpdateTable finds the existing
 * table through FindTable by matching its top-left cell text against Title. It then passes the
 * table to the subclass's AppendRows or UpdateRows and saves the drawing. HeaderList and
 * ColumnWidths must be filled before GenerateTable runs, and CurrentDoc supplies the database,
 * editor and transactions for every call.
 */
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using System;
using System.Collections.Generic;

namespace JalreTec
{
    public abstract class BaseTable
    {
        private string _layer;
        private Point3d _basePoint;
        private double _tableWidth;
        private double _tableHeight;
        private string _title;
        private double _titleTextHt;
        private double _titleRowHt;
        /// <summary>
        /// Header captions that GenerateTable writes left to right into row 1; a subclass must fill
        /// this list before any table is generated.
        /// </summary>
        public List<string> HeaderList;
        /// <summary>
        /// One width per column; its count sets the table's column count, so it needs at least as
        /// many entries as HeaderList.
        /// </summary>
        public List<double> ColumnWidths;
        private double _headerTxtHt;
        private double _headerRowHt;
        private double _dataRowHt;
        private double _dataTextHt;
        protected Document CurrentDoc;

        //Abstract methods... will be customized on sub classes
        public abstract bool DrawTable();
        /// <summary>
        /// Maps header names to widths; the result is stored as ColumnWidths, so its order must
        /// follow the header order.
        /// </summary>
        public abstract List<double> GetColumnWidths(List<string> tableFields);
        public abstract bool AppendRows(Table table);
        public abstract bool UpdateRows(Table table);

        /// <summary>
        /// Heights are in drawing units: title text 0.375, title row 0.15625, header and data text
        /// 0.125, header and data rows 0.3. HeaderList stays null until a subclass sets it.
        /// </summary>
        public BaseTable(string title, Point3d locationPt, Document doc)
        {
            Title = title;
            BasePoint = locationPt;
            CurrentDoc = doc;
            ColumnWidths = new List<double>();
            TitleTextHt = (double)3 / 8;
            TitleRowHt = (double)5 / 32;
            HeaderTxtHt = (double)1 / 8;
            HeaderRowHt = (double)3 / 10;
            DataRowHt = (double)3 / 10;
            DataTextHt = (double)1 / 8;
        }

        public string Layer
        {
            get
            {
                return _layer;
            }
            set
            {
                _layer = value;
            }
        }

        public Point3d BasePoint
        {
            get
            {
                return _basePoint;
            }
            set
            {
                _basePoint = value;
            }
        }

        public double TableWidth
        {
            get
            {
                return _tableWidth;
            }
            set
            {
                _tableWidth = value;
            }
        }

        public double TableHeight
        {
            get
            {
                return _tableHeight;
            }
            set
            {
                _tableHeight = value;
            }
        }

        public string Title
        {
            get
            {
                return _title;
            }
            set
            {
                _title = value;
            }
        }

        public double TitleTextHt
        {
            get
            {
                return _titleTextHt;
            }
            set
            {
                _titleTextHt = value;
            }
        }

        public double TitleRowHt
        {
            get
            {
                return _titleRowHt;
            }
            set
            {
                _titleRowHt = value;
            }
        }

        public double HeaderTxtHt
        {
            get
            {
                return _headerTxtHt;
            }
            set
            {
                _headerTxtHt = value;
            }
        }

        public double HeaderRowHt
        {
            get
            {
                return _headerRowHt;
            }
            set
            {
                _headerRowHt = value;
            }
        }

        public double DataRowHt
        {
            get
            {
                return _dataRowHt;
            }
            set
            {
                _dataRowHt = value;
            }
        }

        public double DataTextHt
        {
            get
            {
                return _dataTextHt;
            }
            set
            {
                _dataTextHt = value;
            }
        }

        /// <summary>
        /// Returns a formatted table with iRows rows that is not yet in the database, or null after
        /// writing the error to the command line. Rows 0, 1 and 2 are styled as title, header and
        /// first data row, so iRows must be at least 3; with fewer rows the indexing throws and
        /// null is returned. The caller must append the result to a block table record.
        /// </summary>
        protected Table GenerateTable(string tableStyleName, int iRows)
        {
            Table newTable = new Table();

            //Try to create the new table
            try
            {
                //Set table style, total of rows and columns.
                newTable.TableStyle = AddTableStyle(tableStyleName);
                newTable.SetSize(iRows, ColumnWidths.Count);
                newTable.GenerateLayout();

                //Set content colors
                Color textColor = Color.FromColorIndex(ColorMethod.ByAci, 1);
                // A column index of -1 addresses the whole row, and ACI colour 1 is red.
                newTable.Cells[0, -1].ContentColor = textColor;
                newTable.Cells[1, -1].ContentColor = textColor;
                newTable.Cells[2, -1].ContentColor = textColor;

                //Set text heights
                newTable.Cells[0, -1].TextHeight = this.TitleTextHt;
                newTable.Cells[1, -1].TextHeight = this.HeaderTxtHt;
                newTable.Cells[2, -1].TextHeight = this.DataTextHt;

                //Set row heights
                newTable.Rows[0].Height = this.TitleRowHt;
                newTable.Rows[1].Height = this.HeaderRowHt;
                newTable.Rows[2].Height = this.DataRowHt;

                //Set text styles
                newTable.Cells[0, -1].TextStyleId = DwgUtil.GetTextStyleId(CurrentDoc, "Standard");
                newTable.Cells[1, -1].TextStyleId = DwgUtil.GetTextStyleId(CurrentDoc, "Standard");
                // Data rows use a separate text style, looked up by name in the drawing.
                newTable.Cells[2, -1].TextStyleId = DwgUtil.GetTextStyleId(CurrentDoc, "Standard_small");

                //Set title
                newTable.Cells[0, 0].TextString = this.Title;

                //Set column widths
                for (int i = 0; i < ColumnWidths.Count; i++)
                {
                    newTable.Columns[i].Width = ColumnWidths[i];
                }

                //Add header titles
                for (int m = 0; m < HeaderList.Count; m++)
                {
                    newTable.Cells[1, m].TextString = HeaderList[m];
                }

                //Set layer and position
                newTable.Layer = this.Layer;
                newTable.Position = CurrentDoc.GetTablePosition(this.BasePoint, 6);
                newTable.GenerateLayout();
            }
            catch (Exception ex)
            {
                this.CurrentDoc.Editor.WriteMessage("Initiating table with table style: " + tableStyleName + " was not successful.");
                this.CurrentDoc.Editor.WriteMessage("ERROR!: " + ex.Message);
                return null;
            }

            return newTable;
        }

        /// <summary>
        /// Returns the id of the named table style, creating it in the drawing's table style
        /// dictionary when absent; an existing style is returned unchanged. On failure the
        /// transaction is aborted and a null ObjectId comes back, which GenerateTable then assigns
        /// as the table style.
        /// </summary>
        protected ObjectId AddTableStyle(string styleName)
        {
            ObjectId addTableStyleRet = new ObjectId();
            Transaction adoTrans = CurrentDoc.Database.TransactionManager.StartTransaction();

            try
            {
                DBDictionary adoDict = (DBDictionary)adoTrans.GetObject(CurrentDoc.Database.TableStyleDictionaryId, OpenMode.ForRead);

                //Check if the style already exists
                if (adoDict.Contains(styleName))
                {
                    addTableStyleRet = adoDict.GetAt(styleName);
                }
                else
                {
                    TableStyle adoStyle = new Autodesk.AutoCAD.DatabaseServices.TableStyle();

                    // These integers select the row kinds that each SetTextStyle and SetAlignment
                    // call applies to, giving all three the Standard text style and centred text.
                    int DataCellStyle = 2;
                    int HeaderCellStyle = 4;
                    int TitleCellStyle = 1;

                    adoStyle.SetTextStyle(DwgUtil.GetTextStyleId(CurrentDoc, "Standard"), TitleCellStyle);
                    adoStyle.SetTextStyle(DwgUtil.GetTextStyleId(CurrentDoc, "Standard"), HeaderCellStyle);
                    adoStyle.SetTextStyle(DwgUtil.GetTextStyleId(CurrentDoc, "Standard"), DataCellStyle);

                    adoStyle.SetAlignment(CellAlignment.MiddleCenter, TitleCellStyle);
                    adoStyle.SetAlignment(CellAlignment.MiddleCenter, HeaderCellStyle);
                    adoStyle.SetAlignment(CellAlignment.MiddleCenter, DataCellStyle);

                    //Make the dictionary writable
                    adoDict.UpgradeOpen();

                    //add the new style to the dictionary
                    addTableStyleRet = adoDict.SetAt(styleName, adoStyle);
                    // The new style is registered with the transaction after SetAt so that the
                    // commit keeps it together with the dictionary entry.
                    adoTrans.AddNewlyCreatedDBObject(adoStyle, true);
                }

                adoTrans.Commit();
                adoDict.Dispose();
            }
            catch (Exception ex)
            {
                this.CurrentDoc.Editor.WriteMessage("Adding new table style: " + styleName + " was not successful.");
                this.CurrentDoc.Editor.WriteMessage("ERROR!: " + ex.Message);
                adoTrans.Abort();
                return addTableStyleRet;
            }
            finally
            {
                adoTrans.Dispose();
            }

            return addTableStyleRet;
        }

        /// <summary>
        /// Checks every TABLE entity returned by SelectAll and returns the id of one whose cell
        /// [0,0] text equals Title. The loop does not stop at a match, so when several match, the
        /// last one enumerated is returned. No selection, an empty selection or an error gives a
        /// null ObjectId.
        /// </summary>
        protected ObjectId FindTable()
        {
            //Instantiate variables...
            Transaction adoTrans = CurrentDoc.TransactionManager.StartTransaction();
            Editor ed = CurrentDoc.Editor;
            ObjectId returnValue = new ObjectId();

            try
            {
                //Iterate through all tables...
                SelectionFilter tableFilter = new SelectionFilter(new TypedValue[] { new TypedValue((int)DxfCode.Start, "TABLE") });

                PromptSelectionResult res = ed.SelectAll(tableFilter);
                // A non-OK status, as when nothing matches the filter, is treated the same as no
                // table.
                if (res.Status != PromptStatus.OK)
                {
                    return new ObjectId();
                }

                var ids = new ObjectIdCollection(res.Value.GetObjectIds());
                if (ids.Count == 0)
                {
                    return new ObjectId();
                }

                foreach (ObjectId id in ids)
                {
                    var myTable = (Table)adoTrans.GetObject(id, OpenMode.ForRead);
                    if (myTable.Cells[0, 0].Contents[0].TextString == this.Title)
                    {
                        returnValue = id;
                    }
                }
                adoTrans.Commit();
            }
            catch (System.Exception ex)
            {
                ed.WriteMessage("Attempt to search for the " + this.Title + " table was not successful.");
                ed.WriteMessage("ERROR!: " + ex.Message);
                adoTrans.Abort();
                return returnValue;
            }
            finally
            {
                adoTrans.Dispose();
            }

            return returnValue;
        }

        /// <summary>
        /// Finds the drawn table by title and decides from row 2 whether it still needs data. It
        /// calls AppendRows or UpdateRows inside a write transaction under a document lock, then
        /// saves the drawing under its current name. Returns false when no table is found, when a
        /// subclass call fails or throws, or when saving fails; a failed save leaves the committed
        /// table change in place.
        /// </summary>
        public bool UpdateTable()
        {
            Transaction adoTrans = CurrentDoc.TransactionManager.StartTransaction();
            // The lock is released in the finally block, so it covers the table edit but not the
            // later save.
            DocumentLock tableLock = CurrentDoc.LockDocument();

            try
            {
                // FindTable opens its own transaction while this one is still active.
                ObjectId foundTableId = FindTable();
                if (foundTableId == new ObjectId())
                {
                    return false;
                }

                Table foundTable = (Table)adoTrans.GetObject(foundTableId, OpenMode.ForWrite);
                int columns = foundTable.Columns.Count;
                string rowValue = "";

                // Scans row 2 left to right and stops at the first cell whose text is neither
                // empty nor the placeholder "Need Product Code"; otherwise rowValue ends as the
                // last column's text. With three columns, "Need Product Code", "", "" leaves
                // rowValue empty, so rows are appended. With "", "A", "" the scan stops at column
                // 1 with "A", so rows are updated.
                for (int i = 0; i < columns; i++)
                {
                    rowValue = foundTable.Cells[2, i].Contents[0].TextString;
                    if (rowValue.Length > 0)
                    {
                        if (rowValue != "Need Product Code")
                        {
                            // Setting i to columns ends the loop while keeping the current
                            // rowValue.
                            i = columns;
                        }
                    }
                }

                // An empty rowValue selects AppendRows; any text, including a placeholder left in
                // the last column, selects UpdateRows.
                if (rowValue.Length == 0)
                {
                    if (!AppendRows(foundTable))
                    {
                        CurrentDoc.Editor.WriteMessage("Adding rows to the table " + this.Title + " was not successful.");
                        adoTrans.Abort();
                        return false;
                    }
                }
                else
                {
                    if (!UpdateRows(foundTable))
                    {
                        CurrentDoc.Editor.WriteMessage("An update of the table " + this.Title + " was not successful.");
                        adoTrans.Abort();
                        return false;
                    }
                }

                foundTable.GenerateLayout();
                adoTrans.Commit();
            }
            catch (System.Exception ex)
            {
                CurrentDoc.Editor.WriteMessage("An update of the table " + this.Title + " was not successful.");
                CurrentDoc.Editor.WriteMessage("ERROR!: " + ex.Message);
                adoTrans.Abort();
                return false;
            }
            finally
            {
                adoTrans.Dispose();
                tableLock.Dispose();
            }

            //Save Current Document
            try
            {
                // Runs only after a successful commit and after the lock is released; saves in the
                // current DWG format to the document's own file name.
                CurrentDoc.Database.SaveAs(CurrentDoc.Name, DwgVersion.Current);
            }
            catch (System.Exception)
            {
                CurrentDoc.Editor.WriteMessage("Could not save current document.");
                return false;
            }

            return true;
        }
    }
}
