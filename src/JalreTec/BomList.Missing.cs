namespace JalreTec
{
    public partial class BomList
    {
        public void AddItem(DuctHangerItem item)
        {
            Add(item);
        }

        public void AddToList(DuctHangerItem item)
        {
            Add(item);
        }
    }
}
