using System.Windows.Forms;

namespace LorlenexExUtilities
{
    public static class RevisionTrackUtil
    {
        /// <summary>
        /// Shows a message box and returns the button the user pressed.
        /// </summary>
        public static DialogResult dwMsgWrapper(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(text, caption, buttons, icon);
        }
    }
}

namespace LorlenexExUtilities.GetObjectClasses
{
    public static class StringExtensions
    {
        /// <summary>
        /// The text without white space at either end, in upper case.
        /// </summary>
        public static string GlobalTrimAndUC(this string text)
        {
            return text.Trim().ToUpperInvariant();
        }
    }
}

namespace LorlenexExUtilities.LorlenexDialogs
{
}
