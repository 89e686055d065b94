// Stand-in for Excel's COM interop (Microsoft.Office.Interop.Excel): no Excel runs here. A workbook is a text file of
// the stand-in's own format: a line "[name]" starts a worksheet, the lines after it are that sheet's rows (cells
// separated by tabs, not read by the code), and lines starting with "#" are comments.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Excel
{
    public class Application
    {
        public Workbooks Workbooks { get; } = new Workbooks();
        public bool Visible { get; set; }
        /// <summary>No Excel process runs here, so there is nothing to end.</summary>
        public void Quit() { }
    }

    public class Workbooks : IEnumerable
    {
        private readonly List<Workbook> open = new List<Workbook>();
        public int Count => open.Count;

        /// <summary>Reads the workbook file; the optional arguments (Type.Missing for Excel's defaults) change nothing here.</summary>
        public Workbook Open(string Filename, object UpdateLinks, object ReadOnly, object Format, object Password, object WriteResPassword,
                             object IgnoreReadOnlyRecommended, object Origin, object Delimiter, object Editable, object Notify, object Converter,
                             object AddToMru, object Local, object CorruptLoad)
        {
            if (!File.Exists(Filename)) throw new COMException("'" + Filename + "' could not be found.", unchecked((int)0x800A03EC));
            var book = new Workbook(this, Filename);
            foreach (string line in File.ReadAllLines(Filename).Select(l => l.Trim()))
                if (line.StartsWith("[") && line.EndsWith("]")) book.Worksheets.Add(new Worksheet(line.Substring(1, line.Length - 2)));
            open.Add(book);
            return book;
        }

        public void Close() { foreach (Workbook b in open.ToList()) b.Close(false, Type.Missing, Type.Missing); }
        internal void Closed(Workbook book) => open.Remove(book);
        public IEnumerator GetEnumerator() => open.ToList().GetEnumerator();
    }

    public class Workbook
    {
        private readonly Workbooks owner;
        internal Workbook(Workbooks owner, string fullName) { this.owner = owner; FullName = fullName; }
        public string FullName { get; }
        public Sheets Worksheets { get; } = new Sheets();
        /// <summary>Nothing is ever written to the file, so there is nothing to save.</summary>
        public void Close(object SaveChanges, object Filename, object RouteWorkbook) => owner.Closed(this);
    }

    /// <summary>The sheets of a workbook, numbered from 1 as in Excel, or found by name.</summary>
    public class Sheets : IEnumerable
    {
        private readonly List<Worksheet> sheets = new List<Worksheet>();
        internal void Add(Worksheet sheet) => sheets.Add(sheet);
        public int Count => sheets.Count;
        public object this[object Index] =>
            Index is string name ? sheets.FirstOrDefault(s => string.Equals(s.Name, name, StringComparison.OrdinalIgnoreCase)) ?? throw new COMException("no sheet " + name)
            : Convert.ToInt32(Index) >= 1 && Convert.ToInt32(Index) <= sheets.Count ? sheets[Convert.ToInt32(Index) - 1] : throw new COMException("Invalid index.", unchecked((int)0x8002000B));
        public IEnumerator GetEnumerator() => sheets.GetEnumerator();
    }

    public class Worksheet
    {
        internal Worksheet(string name) { Name = name; }
        public string Name { get; set; }
    }
}
