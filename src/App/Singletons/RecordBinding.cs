/*
 * Pairs one export settings item with its record manager and tracks whether the pair is dirty or
 * read-only. Both flags start false.
 */
namespace App.Singletons
{
    public sealed class RecordBinding
    {
        public MepExportSettings Item;

        public JalreTec.XrecordMgr Records;

        public bool IsDirty;

        public bool IsReadOnly;

        public RecordBinding(MepExportSettings item, JalreTec.XrecordMgr records)
        {
            Item = item;
            Records = records;
            IsDirty = false;
            IsReadOnly = false;
        }
    }
}
