using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media.Media3D;
using System.Windows.Forms;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.EditorInput;
using System.Text.RegularExpressions;
using Autodesk.AutoCAD.Internal;
using VALRELIO_Utils;
using System.Collections.Specialized;

namespace JalreTec
{
    public class GTPutils
    {
        public GTPutils()
        {
        }

        public static void ForceLoad()
        {
            return;
        }

        public static string CleanPointDescription(string desc)
        { // Strip unwanted text from point descriptions
            desc = desc.Replace(" Ø", "@");
            desc = desc.Replace(" 1/2HOLE", "");
            return desc;
        }

        public static string FormatText(string text)
        { // perform DWG & AEC text formatting if required
            if (!System.Text.RegularExpressions.Regex.IsMatch(text, @"%%[cC]", System.Text.RegularExpressions.RegexOptions.IgnoreCase) && !System.Text.RegularExpressions.Regex.IsMatch(text, @"%%[dD]", System.Text.RegularExpressions.RegexOptions.IgnoreCase))
            { return text.ToUpper().Replace("{0}", "DIA"); }
            else
            {
                var cleanText = System.Text.RegularExpressions.Regex.Replace(text, @"%%[cC]", "DIA");
                if (!System.Text.RegularExpressions.Regex.IsMatch(cleanText, @"%%[dD]", System.Text.RegularExpressions.RegexOptions.IgnoreCase))
                { return cleanText.ToUpper().Replace("{0}", "DIA"); }
                else
                { return cleanText.ToUpper(); }
            }
        }

        // Method to perform Index Of using a class List
        public static int FindIndexListString(List<string> ls, string findMe)
        {
            return ls.FindIndex(s => s.Equals(findMe));
        }

        /// <summary>
        ///     Calculates a spool item rotation and transformation matrix
        ///     from it's four extreme floor control points and returns bool 
        ///     success indictor, The resulting transformation matrix is an output
        /// </summary>
        /// <param name="points">A list of the four extrapolated floor locational points, in the
        ///         order returned by the CacluateControlPoints method</param>
        /// <param name="autoMatrix">The calculated transformation matrix</param>
        ///  <returns>returns false if the input points are not rectilinear</returns>
        public static bool GetTransformationFromControlPoints(List<Point3D> points, out Matrix3D autoMatrix)
        {
            double angle;
            return GetTransformationFromControlPointsInner(points, out autoMatrix, out angle);
        }

        /// <summary>
        ///     Calculates a spool item rotation and transformation matrix
        ///     from it's four extreme floor control points and returns bool 
        ///     success indictor. The resulting transformation matrix and rotation angle are output parameters
        /// </summary>
        /// <param name="points">A list of the four extrapolated floor locational points, in the
        ///         order returned by the CacluateControlPoints method</param>
        /// <param name="autoMatrix">The calculated transformation matrix</param>
        /// <param name="angle">The calculated rotation angle in degrees</param>
        ///  <returns>returns false if the input points are not rectilinear</returns>
        public static bool GetTransformationFromControlPoints(List<Point3D> points, out Matrix3D autoMatrix, out double angle)
        {
            return GetTransformationFromControlPointsInner(points, out autoMatrix, out angle);
        }

        /// <summary>
        ///     Calculates a spool item rotation and transformation matrix
        ///     from it's four extreme floor control points and returns bool 
        ///     success indictor, The resulting transformation matrix and angle are returned as output parameters
        ///
        ///     METHOD - We calculate the rotation of the 1>2 & 3>4 vectors from
        ///     the model X axis & take the difference to get the orientation rotation.
        ///     Then calulate the point placement trimming the point orientation
        ///     from the model drawing rotation and transaction from there instead
        /// </summary>
        /// <param name="points">A list of the four extrapolated floor locational points, in the
        ///         order returned by the CacluateControlPoints method</param>
        /// <param name="autoMatrix">The calculated transformation matrix</param>
        /// <param name="angle">The calculated rotation angle in degrees</param>
        /// <returns>returns false if the input points are not rectilinear</returns>
        static bool GetTransformationFromControlPointsInner(List<Point3D> points, out Matrix3D autoMatrix, out double angle)
        {
            autoMatrix = Matrix3D.Identity;
            angle = 0;//assume no rotation as we may return prematurely

            // set a limit to deviation from XY ortho
            const double limit = 0.1;
            // these variables represent vectors 1-2 and 3-4
            Vector3D v1 = points[0] - points[1];
            Vector3D v2 = points[2] - points[3];
            // measure the length difference between them
            double error = Math.Abs(v1.Length - v2.Length);
            // if the lengths are too different, THIS IS AN ERROR                    
            if (error > limit)
            {
                // notify the user and allow an option to continue
                DialogResult rv = MessageBox.Show("These 4 points do not accurately describe a point in\n" +
                                "3D, the transformation matrix may not be exact.\n" +
                                "Deviation from XY orthoganality (in degrees) : " + error.ToString("F3") +
                                "\n Do you want to continue?", "GTPutils:GetTransformationFromControlPoints", MessageBoxButtons.YesNo);
                if (rv != DialogResult.Yes)
                {
                    return false;
                }
            }

            // This code calculates point rotation & transformations since we cant obtain these from AutoCAD due to the inconsistency between different objects

            // calculate orientation first
            double aOri = points[0].Y - points[1].Y;
            double aOril = points[0].X - points[1].X;
            double aOri1 = Math.Atan2(aOri, aOril);
            double aOri2 = points[2].Y - points[3].Y;
            double aOri3 = points[2].X - points[3].X;
            angle = (aOri1 - Math.Atan2(aOri2, aOri3)) * (180 / Math.PI);

            Matrix3D mY = Matrix3D.Identity;
            // rotate the third point about the Z axis by the angle calculated above
            mY.Rotate(new Quaternion(new Vector3D(0, 0, 1), angle));
            Point3D result = mY.Transform(points[2]);
            autoMatrix.OffsetX = result.X - points[0].X;

            autoMatrix.OffsetY = result.Y - points[0].Y;

            autoMatrix.OffsetZ = result.Z - points[0].Z;

            // transformation and matrix calculated,
            // remove the angle rotation we did at the outset
            autoMatrix.Rotate(new Quaternion(new Vector3D(0, 0, 1), -angle));
            return true;
        }

        public static void LoadHeights(ComboBox cbx, int measurement, string defVal)
        {
            cbx.Items.Clear();
            int height = cbx.Items.Add("1");
            switch (measurement)
            {
                case 1:
                    int firstFeet = cbx.Items.Add("3");
                    int secondFeet = cbx.Items.Add("4");
                    int thirdFeet = cbx.Items.Add("5");
                    int fourthFeet = cbx.Items.Add("6");
                    int fifthFeet = cbx.Items.Add("7");
                    int sixthFeet = cbx.Items.Add("8");
                    int eighthFeet = cbx.Items.Add("9");
                    int tenthFeet = cbx.Items.Add("10");
                    int twelfthFeet = cbx.Items.Add("11");
                    break;
                case 2:
                    int fifthInch = cbx.Items.Add("5");
                    int seventhInch = cbx.Items.Add("7");
                    int ninthInch = cbx.Items.Add("9");
                    int twelfthInch = cbx.Items.Add("12");
                    int thirdteenthInch = cbx.Items.Add("13");
                    int fifteenthInch = cbx.Items.Add("15");
                    int seventeenthInch = cbx.Items.Add("17");
                    int twentyInch = cbx.Items.Add("20");
                    int twentyfifthInch = cbx.Items.Add("25");
                    break;
                case 4:
                    int secondFraction = cbx.Items.Add("5/8");
                    int thirdFraction = cbx.Items.Add("3/4");
                    int fourthFraction = cbx.Items.Add("7/8");
                    int fifthFraction = cbx.Items.Add("1");
                    int sixthFraction = cbx.Items.Add("1-1/8");
                    int seventhFraction = cbx.Items.Add("1-1/4");
                    int eighthFraction = cbx.Items.Add("1-1/2");
                    int ninthFraction = cbx.Items.Add("2");
                    int tenthFraction = cbx.Items.Add("2-1/2");
                    break;
                case 5:
                    int firstDecimal = cbx.Items.Add(".5");
                    int secondDecimal = cbx.Items.Add(".7");
                    int thirdDecimal = cbx.Items.Add("1");
                    int fourthDecimal = cbx.Items.Add("1.25");
                    int fifthDecimal = cbx.Items.Add("1.5");
                    int seventhDecimal = cbx.Items.Add("2");
                    int tenthDecimal = cbx.Items.Add("2.5");
                    int twelvethDecimal = cbx.Items.Add("3");
                    int fourteenthDecimal = cbx.Items.Add("3.5");
                    break;
                case 14:
                    int firstMixFeet = cbx.Items.Add("3");
                    int secondMixFeet = cbx.Items.Add("4");
                    int thirdMixFeet = cbx.Items.Add("5");
                    int fourthMixFeet = cbx.Items.Add("6");
                    int fifthMixFeet = cbx.Items.Add("7");
                    int sixthMixFeet = cbx.Items.Add("8");
                    int seventhMixFeet = cbx.Items.Add("9");
                    int eighthMixFeet = cbx.Items.Add("10");
                    int ninthMixFeet = cbx.Items.Add("11");
                    break;
                case 6:
                    int thirteenth = cbx.Items.Add("13mm");
                    int fifteenth = cbx.Items.Add("15mm");
                    int fiftieth = cbx.Items.Add("50mm");
                    int twenty = cbx.Items.Add("20mm");
                    int twentyfifth = cbx.Items.Add("25mm");
                    int thirty = cbx.Items.Add("30mm");
                    int fifteenPlain = cbx.Items.Add("15");
                    int threeThirty = cbx.Items.Add("35mm");
                    int nineteenth = cbx.Items.Add("19mm");
                    break;
                case 3:
                default:
                    int eleventh = cbx.Items.Add("11");
                    break;
            }
            if (String.IsNullOrEmpty(defVal) || defVal.Equals("PreBreaker"))//not been set yet
            {
                if (cbx.Items.Count >= 4)// enough values listed, use index value 4 as default
                    cbx.SelectedIndex = 4;
            }
            else
            {
                if (!cbx.Items.Contains(defVal))//not in list of possible values
                {
                    cbx.Items.Insert(0, defVal);// add it and set it to the current value
                }
                var ind = cbx.Items.IndexOf(defVal);// & get it's index
                cbx.SelectedIndex = ind;//set to previously saved use setting index
            }
        }

        public static void LoadScales(ComboBox cbx, int measurement, string defVal)
        {
            // Loads appropriate threaded rod/strut scale sizes depending on measurement
            cbx.Items.Clear();
            switch (measurement)
            {
                case 1:
                    int firstFeet = cbx.Items.Add("4");
                    int secondFeet = cbx.Items.Add("5");
                    int thirdFeet = cbx.Items.Add("6");
                    int fourthFeet = cbx.Items.Add("7");
                    int fifthFeet = cbx.Items.Add("8");
                    break;
                case 2:
                    int seventhInch = cbx.Items.Add("7");
                    int ninthInch = cbx.Items.Add("9");
                    int tenthInch = cbx.Items.Add("10");
                    int twelvethInch = cbx.Items.Add("12");
                    int thirdteenthInch = cbx.Items.Add("13");
                    break;
                case 4:
                    int seventhFraction = cbx.Items.Add("1-1/4");
                    int ninthFraction = cbx.Items.Add("2");
                    int tenthFraction = cbx.Items.Add("2-1/2");
                    int twelvethFraction = cbx.Items.Add("3");
                    int thirteenthDecimal = cbx.Items.Add("3-1/2");
                    break;
                case 5:
                    int ninthDecimal = cbx.Items.Add("2");
                    int tenthDecimal = cbx.Items.Add("2.5");
                    int twelvethDecimal = cbx.Items.Add("3");
                    int fourteenthDecimal = cbx.Items.Add("3.5");
                    int sixteenthDecimal = cbx.Items.Add("4");
                    break;
                case 14:
                    int firstMixFraction = cbx.Items.Add("1-1/4");
                    var secondMisFraction = cbx.Items.Add("2");
                    var thirdMixFraction = cbx.Items.Add("2-1/2");
                    var fourthMixFraction = cbx.Items.Add("3");
                    var fifthMixFraction = cbx.Items.Add("3-1/2");
                    break;
                case 6:
                    int quaterth = cbx.Items.Add("0.25");
                    int eighth = cbx.Items.Add("0.5");
                    var half = cbx.Items.Add("1");
                    int threeQuarter = cbx.Items.Add("0.75");
                    var fourtyEight = cbx.Items.Add("48mm");
                    break;
                default:
                    var eleventh = cbx.Items.Add("11");
                    break;
            }
            if (string.IsNullOrEmpty(defVal) || defVal.Equals("PreBreaker"))//not been set yet
            {
                if (cbx.Items.Count >= 3)// enough values listed, use index value 3 as default
                    cbx.SelectedIndex = 3;
            }
            else
            {
                if (!cbx.Items.Contains(defVal))//not in list of possible values
                {
                    cbx.Items.Insert(0, defVal);// add it and set it to the current value
                }
                var ind = cbx.Items.IndexOf(defVal);// & get it's index
                cbx.SelectedIndex = ind;//set to previously saved use setting index
            }
        }

        public static List<string> StringCollToStringList(StringCollection sc)
        {
            // convert from an old-style Stringcollection to a modern List<string>
            if (sc == null) { return new List<string>(); }
            var retVal = new List<string>(sc.Count);
            for (var i = 0; i < sc.Count; i++)
            {
                retVal.Add(sc[i]);
            }
            return retVal;
        }

        public static double RoundToNearestInch(double val)
        {
            //  Rounds a measurement value (such as ductwork height, width, length, etc) to
            //  the nearest inch. The remaining fraction is compared with 0.49. If
            //  it is greater, the value of the rounded number is is incremented.
            double result = 0;
            int nearestInch = (int)val;// get the whole value by type casting
            if (val - nearestInch > 0.49)// compare the fractional difference
            {
                result = nearestInch + 1;// set the result variable to it's ceilinged value in inches if the fraction is met
            }
            else
            {
                result = nearestInch;// otherwise it's nearest floored value
            }
            return result;
        }
    }

    /// <summary>
    /// Wrapper class to wrap an IntPtr as an IWin32Window
    /// </summary>
    public class WinHandle : System.Windows.Forms.IWin32Window
    {
        readonly IntPtr m_hWnd;

        public WinHandle(IntPtr h)
        {
            m_hWnd = h;
        }

        public IntPtr Handle
        {
            get { return m_hWnd; }
        }
    }

}
