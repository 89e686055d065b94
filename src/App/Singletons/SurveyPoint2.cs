/*
 * SurveyPoint2 is a LayoutItem carrying many public label, text and value fields, four offsets and
 * a flag, all reset to empty, zero or false by its constructor. Its CompareTo orders items by
 * start point and then by end point, in ascending X, Y, Z order.
 */
using System;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

namespace App.Singletons
{
    public sealed class SurveyPoint2 : LayoutItem, IComparable<SurveyPoint2>
    {
        public string labelOne;
        
        public string labelTwo;
        
        public string labelThree;
        public string labelFour;
        public double valueOne;
        public string textOne;
        public string textTwo;
        public  string textThree;
        public string textFour;
        public double valueTwo;
        public string textFive;
        public bool flagOne;

        public ObjectId blockRef;

        private bool flagged;

        public string textSix;

        private double offset1, offset2, offset3, offset4;



        public SurveyPoint2(Document doc)
        {
            // Along with the inherited points and text, every public and private field defined
            // here is set, so only inherited TextOne and Label and the block reference keep their
            // defaults.
            this.document = doc;
            this.StartPoint = new Point3d(0.0, 0.0, 0.0);
            this.EndPoint = new Point3d(0.0, 0.0, 0.0);
            this.TextTwo = "";
            this.TextThree = "";
            this.NoteOne = "";
            this.NoteTwo = "";
            this.offset3 = 0;
            this.offset1 = 0;
            this.offset4 = 0;
            this.offset2 = 0;

            this.flagged = false;
            this.labelOne = "";
            this.labelTwo = "";
            this.labelThree = "";
            this.labelFour = "";
            this.valueOne = 0;
            this.textOne = "";
            this.textTwo = "";
            this.textThree = "";
            this.textFour = "";
            this.valueTwo = 0;
            this.textFive = "";
            this.textSix = "";
            this.flagOne = false;


        }


        #region Accessors
        public bool IsFlagged
        {
            get
            {
                return this.flagged;
            }
            set
            {
                this.flagged = value;
            }
        }


        public double Offset1
        {
            get
            {
                return this.offset1;
            }
            set
            {
                this.offset1 = value;
            }
        }

        public double Offset2
        {
            get
            {
                return this.offset2;
            }
            set
            {
                this.offset2 = value;
            }
        }

        public double Offset3
        {
            get
            {
                return this.offset3;
            }
            set
            {
                this.offset3 = value;
            }
        }

        public double Offset4
        {
            get
            {
                return this.offset4;
            }
            set
            {
                this.offset4 = value;
            }
        }
        #endregion

        #region IComparable<SurveyPoint2> Members

        public int CompareTo(SurveyPoint2 other)
        {
            int returnNum = -1;

            // Start points are first checked with IsEqualTo, which uses AutoCAD's tolerance, so
            // points that differ only within tolerance count as equal. If they are equal, the end
            // points decide. A result of 0 needs both pairs to match within tolerance.
            if (other.StartPoint.IsEqualTo(this.StartPoint))
            {
                if (other.EndPoint.IsEqualTo(this.EndPoint))
                {
                    returnNum = 0;
                }
                else
                {
                    returnNum = ComparePoints(this.EndPoint, other.EndPoint);
                }
            }
            else
            {
                returnNum = ComparePoints(this.StartPoint, other.StartPoint);
            }

            return returnNum;
        }

        /// <summary>
        /// The comparison is lexicographic and exact, with no tolerance. For a = (1,2,0) and b =
        /// (1,3,0), X ties, then Y gives 2 against 3 = -1, so a sorts first and the order is
        /// ascending.
        /// </summary>
        private static int ComparePoints(Point3d a, Point3d b)
        {
            int c = a.X.CompareTo(b.X);
            if (c == 0) c = a.Y.CompareTo(b.Y);
            if (c == 0) c = a.Z.CompareTo(b.Z);
            return c;
        }

        #endregion
    }
}
