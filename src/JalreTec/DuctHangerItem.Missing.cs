namespace JalreTec
{
    /// <summary>
    /// The names the DataTable classes use for the item's values.
    /// </summary>
    public partial class DuctHangerItem
    {
        private string _tag;
        private string _serviceType;
        private string _destMember;

        public string Tag
        {
            get { return _tag; }
            set { _tag = value; }
        }

        public string ServiceType
        {
            get { return _serviceType; }
            set { _serviceType = value; }
        }

        public string DestMember
        {
            get { return _destMember; }
            set { _destMember = value; }
        }

        public double RodDiameter { get { return RodSize; } set { RodSize = value; } }
        public double rodSize { get { return RodSize; } set { RodSize = value; } }
        public int Qty { get { return Quantity; } set { Quantity = value; } }
        public int itemQty { get { return Quantity; } set { Quantity = value; } }
        public string itemPartNumber { get { return PartNumber; } set { PartNumber = value; } }
        public string itemDescription { get { return Description; } set { Description = value; } }
        public double strapWidth { get { return StrapWidth; } set { StrapWidth = value; } }
        public double supportWidth { get { return SupportWidth; } set { SupportWidth = value; } }
        public int wireLength { get { return StrapGauge; } set { StrapGauge = value; } }
    }
}
