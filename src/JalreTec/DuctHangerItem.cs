/*
 * Holds one bill-of-materials line for a duct hanger: part number, quantity, description and the
 * size values that its part kind uses. The three constructors differ only in which sizes they
 * take: none, a rod size with a support width, or a strap width and gauge with a support width.
 * Each constructor leaves PartNumber and Item empty. GetHangerFields turns PartNumber into the
 * ordered column names that DuctHangerTable uses for its header row and column widths.
 */
using App.Singletons;
using System.Collections.Generic;

namespace JalreTec
{
    public partial class DuctHangerItem : IPartRecord
    {
        private string _item;
        private double _itemWeight;
        private double _length;
        private double _wireSize;
        private string _partNumber;
        private int _quantity;
        private string _description;
        private double _rodSize;
        private double _strapWidth;
        private int _strapGauge;
        private double _supportWidth;

        public DuctHangerItem()
        {
            PartNumber = "";
            Item = "";
            Quantity = 0;
            Description = "";
            RodSize = 0;
            _supportWidth = 0;
            StrapGauge = 0;
            StrapWidth = 0;
            _length = 0;
        }

        /// <summary>
        /// Rod-based hanger; strap width and gauge are left at 0.
        /// </summary>
        public DuctHangerItem(string desc, int qty, double rodSize, double supportWidth)
        {
            PartNumber = "";
            Item = "";
            Quantity = qty;
            Description = desc;
            RodSize = rodSize;
            _supportWidth = supportWidth;
            StrapGauge = 0;
            StrapWidth = 0;
            _length = 0;
        }

        /// <summary>
        /// Strap-based hanger; RodSize is left at 0.
        /// </summary>
        public DuctHangerItem(string desc, int qty, double strapWidth, int strapGauge, double supportWidth)
        {
            PartNumber = "";
            Item = "";
            Quantity = qty;
            Description = desc;
            RodSize = 0;
            _supportWidth = supportWidth;
            StrapGauge = strapGauge;
            StrapWidth = strapWidth;
            _length = 0;
        }

        public string Item
        {
            get
            {
                return _item;
            }
            set
            {
                _item = value;
            }
        }

        /// <summary>
        /// No constructor sets it, so it stays 0 until assigned.
        /// </summary>
        public double ItemWeight
        {
            get
            {
                return _itemWeight;
            }
            set
            {
                _itemWeight = value;
            }
        }

        /// <summary>
        /// No constructor sets it; DuctHangerTable shows it only for WWL and WWB parts.
        /// </summary>
        public double WireSize
        {
            get
            {
                return _wireSize;
            }
            set
            {
                _wireSize = value;
            }
        }

        /// <summary>
        /// Builds this part's ordered column names: Item, Multiplier and Description always come
        /// first, followed by part-specific names. Strap gives Item, Multiplier, Description,
        /// Length, RodSize, Width (six). WWL adds WireSize then Width (five). WWB adds WireSize and
        /// HAC-X adds SupportWidth (four each). Any other part number, including the empty default,
        /// gives three. Each name must match a key in DuctHangerTable.GetColumnWidths.
        /// </summary>
        public List<string> GetHangerFields()
        {
            var bomFields = new List<string>();

            bomFields.Add("Item");
            bomFields.Add("Multiplier");
            bomFields.Add("Description");

            if (this.PartNumber == "WWL" || this.PartNumber == "WWB")
            {
                bomFields.Add("WireSize");
            }

            if (this.PartNumber == "Strap")
            {
                bomFields.Add("Length");
                bomFields.Add("RodSize");
            }

            // This check follows the Strap block, so Width stays the last column for both WWL and
            // Strap.
            if (this.PartNumber == "WWL" || this.PartNumber == "Strap")
            {
                bomFields.Add("Width");
            }

            if (this.PartNumber == "HAC-X")
            {
                bomFields.Add("SupportWidth");
            }

            return bomFields;
        }

        public string PartNumber
        {
            get
            {
                return _partNumber;
            }
            set
            {
                _partNumber = value;
            }
        }

        public int Quantity
        {
            get
            {
                return _quantity;
            }
            set
            {
                _quantity = value;
            }
        }

        public string Description
        {
            get
            {
                return _description;
            }
            set
            {
                _description = value;
            }
        }

        public double RodSize
        {
            get
            {
                return _rodSize;
            }
            set
            {
                _rodSize = value;
            }
        }

        public double StrapWidth
        {
            get
            {
                return _strapWidth;
            }
            set
            {
                _strapWidth = value;
            }
        }

        public int StrapGauge
        {
            get
            {
                return _strapGauge;
            }
            set
            {
                _strapGauge = value;
            }
        }

        public double SupportWidth
        {
            get
            {
                return _supportWidth;
            }
            set
            {
                _supportWidth = value;
            }
        }

        /// <summary>
        /// Read-only; the constructors set its backing field to 0.
        /// </summary>
        public double Length
        {
            get
            {
                return _length;
            }
        }
    }
}
