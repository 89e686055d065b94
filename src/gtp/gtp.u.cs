using System.Linq;

namespace gtp
{
    public static class u
    {
        private const string NotInNames = "<>/\\\":;?*|,=`";

        /// <summary>
        /// True for a name that a layer may have.
        /// </summary>
        public static bool IsValidLayerName(string name) =>
            !string.IsNullOrWhiteSpace(name) && name.Length <= 255 && name.IndexOfAny(NotInNames.ToCharArray()) < 0;

        /// <summary>
        /// The text with only its letters, digits, '-' and '_' (and spaces, if kept).
        /// </summary>
        public static string RemoveSpecialChar(string text, bool keepSpaces) =>
            new string(text.Where(c => char.IsLetterOrDigit(c) || c == '-' || c == '_' || (keepSpaces && c == ' ')).ToArray());
    }
}
