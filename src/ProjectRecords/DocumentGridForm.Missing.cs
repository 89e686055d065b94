using System;
using System.Windows.Forms;

namespace ProjectRecords
{
    /// <summary>
    /// One page of a document shown in the form's grid.
    /// </summary>
    public sealed class DocumentPage
    {
    }

    /// <summary>
    /// The form's cache of objects, handed out as the same instance through ObjectCache.
    /// </summary>
    public sealed class Registry<T>
    {
    }

    /// <summary>
    /// A search over the records, made from its query text.
    /// </summary>
    public sealed class SearchQuery
    {
        private readonly string _text;

        public SearchQuery(string text)
        {
            _text = text;
        }
    }

    public sealed partial class DocumentGridForm
    {
        private void deleteImageButton_Click(object sender, EventArgs e)
        {
            DataGridViewSelectedRowCollection rows = gridview.SelectedRows;
            gridview.CurrentCell = null;
            foreach (DataGridViewRow row in rows)
            {
                gridview.Rows.Remove(row);
            }
        }
    }
}
