/*
 * Holds one item's settings as mutable properties, each reading and writing a private field
 * directly, with no validation or change notification. The constructor supplies starting values,
 * so a new instance is usable before any property is set. ParameterList collects instances of this
 * type.
 */
namespace App.Singletons
{
    public sealed partial class ParameterItem : HangerSpec
    {
        private bool isEnabled;

        private int multiplier;

        private double startOffset;

        private double endOffset;

        private bool isClosed;

        private double weight2;

        private double length;

        /// <summary>
        /// Every field except isEnabled gets an explicit start value. isEnabled keeps the bool
        /// default of false, so a new item starts disabled, with multiplier 1, zero offsets,
        /// closed, length 22 and Weight2 1.
        /// </summary>
        public ParameterItem()
        {
            this.multiplier = 1;
            this.startOffset = 0.0;
            this.endOffset = 0.0;
            this.isClosed = true;
            this.length = 22.0;
            this.weight2 = 1.0;
        }

        public bool IsEnabled
        {
            get
            {
                return this.isEnabled;
            }
            set
            {
                this.isEnabled = value;
            }
        }

        public int Multiplier
        {
            get
            {
                return this.multiplier;
            }
            set
            {
                // Any int is stored as given, including zero or negative values, since no range is
                // enforced here.
                this.multiplier = value;
            }
        }

        public double StartOffset
        {
            get
            {
                return this.startOffset;
            }
            set
            {
                this.startOffset = value;
            }
        }

        public double EndOffset
        {
            get
            {
                return this.endOffset;
            }
            set
            {
                this.endOffset = value;
            }
        }

        public bool IsClosed
        {
            get
            {
                return this.isClosed;
            }
            set
            {
                this.isClosed = value;
            }
        }

        public double Weight2
        {
            get
            {
                return this.weight2;
            }
            set
            {
                this.weight2 = value;
            }
        }

        public double Length
        {
            get
            {
                return this.length;
            }
            set
            {
                // Like the other setters, this accepts any double, including negatives and NaN,
                // without checks.
                this.length = value;
            }
        }
    }
}
