/*
 * Drives a visible Excel instance through COM interop: one constructor only starts Excel, while
 * the other also opens a workbook from a path and binds the named worksheet, or shows a message
 * box when none matches. Dispose closes the workbook, then all workbooks, then quits Excel.
 */
namespace App.Singletons
{
    using Microsoft.Office.Interop.Excel;
    using System;
    using System.Reflection;
    using System.Windows.Forms;

    public sealed partial class ExcelSession : System.IDisposable
    {
        private Microsoft.Office.Interop.Excel.Application application;
        private Workbook workbook;
        private Worksheet worksheet;

        public ExcelSession()
        {
            this.application = new Microsoft.Office.Interop.Excel.Application();
            this.application.Visible = true;
        }

        public ExcelSession(string path, string sheetName)
        {
            this.application = new Microsoft.Office.Interop.Excel.Application();
            this.application.Visible = true;
            // Type.Missing fills each optional argument of Workbooks.Open so Excel applies its own
            // defaults.
            this.workbook = this.application.Workbooks.Open(path, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
            Sheets worksheets = this.workbook.Worksheets;
            int num = 0;
            num = this.FindSheetIndex(worksheets, sheetName);
            // Excel sheet indexes start at 1, so only a positive index selects a sheet; otherwise
            // worksheet stays null.
            if (num > 0)
            {
                this.worksheet = (Worksheet) worksheets[num];
            }
            else
            {
                System.Windows.Forms.DialogResult result = MessageBox.Show(string.Concat(ResourceLoader.GetString(88146), sheetName, ResourceLoader.GetString(88167)));
            }
        }

        public void Dispose()
        {
            // Passing false closes without saving, so unsaved edits are dropped.
            this.workbook.Close(false, Type.Missing, Type.Missing);
            this.application.Workbooks.Close();
            this.application.Quit();
        }
    }
}
