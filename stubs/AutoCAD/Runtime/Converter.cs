// Stand-in for AutoCAD's Autodesk.AutoCAD.Runtime.Converter: distances to and from text (feet and inches, decimals).
using System;
using System.Globalization;

namespace Autodesk.AutoCAD.Runtime
{
    public static partial class Converter
    {
        private static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

        public static string DistanceToString(double value, DistanceUnitFormat format, int precision)
        {
            string sign = value < 0 ? "-" : "";
            double v = Math.Abs(value);
            switch (format)
            {
                case DistanceUnitFormat.Architectural:
                case DistanceUnitFormat.Fractional:
                    int den = 1 << Math.Max(0, precision);
                    long eighths = (long)Math.Round(v * den);
                    long whole = eighths / den, num = eighths % den;
                    while (num != 0 && num % 2 == 0) { num /= 2; den /= 2; }
                    string frac = num == 0 ? "" : num + "/" + den;
                    if (format == DistanceUnitFormat.Fractional) return sign + (whole == 0 && frac != "" ? frac : whole + (frac == "" ? "" : " " + frac));
                    long feet = whole / 12, inches = whole % 12;
                    string inch = inches == 0 && frac != "" ? frac : inches + (frac == "" ? "" : " " + frac);
                    return sign + (feet == 0 ? inch + "\"" : feet + "'-" + inch + "\"");
                case DistanceUnitFormat.Engineering:
                    return sign + Math.Floor(v / 12) + "'-" + (v % 12).ToString("F" + precision, Inv) + "\"";
                case DistanceUnitFormat.Scientific:
                    return (sign + v.ToString("E" + precision, Inv));
                default:
                    return (sign + v.ToString("F" + precision, Inv));
            }
        }

        public static double StringToDistance(string text) => StringToDistance(text, DistanceUnitFormat.Current);

        /// <summary>Reads decimals, fractions and feet-inches ("1'-2 1/2\"", "3/8", "14.5"); anything else throws.</summary>
        public static double StringToDistance(string text, DistanceUnitFormat format)
        {
            string s = (text ?? "").Trim();
            double sign = 1;
            if (s.StartsWith("-")) { sign = -1; s = s.Substring(1).Trim(); }
            double feet = 0;
            int q = s.IndexOf('\'');
            if (q >= 0)
            {
                feet = Number(s.Substring(0, q));
                s = s.Substring(q + 1).Trim().TrimStart('-').Trim();
            }
            s = s.TrimEnd('"').Trim();
            double inches = s.Length == 0 ? (q >= 0 ? 0 : Number(null)) : Inches(s);
            return sign * (feet * 12 + inches);
        }

        private static double Inches(string s)
        {
            string[] parts = s.Replace('-', ' ').Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length == 2 && parts[1].Contains("/")) return Number(parts[0]) + Fraction(parts[1]);
            if (parts.Length != 1) return Number(null);
            return parts[0].Contains("/") ? Fraction(parts[0]) : Number(parts[0]);
        }

        private static double Fraction(string s)
        {
            string[] nd = s.Split('/');
            double d = nd.Length == 2 ? Number(nd[1]) : 0;
            return d == 0 ? Number(null) : Number(nd[0]) / d;
        }

        private static double Number(string s) =>
            double.TryParse(s, NumberStyles.Float, Inv, out double v) ? v : throw new Exception(ErrorStatus.InvalidInput, "not a distance: " + s);
    }
}
