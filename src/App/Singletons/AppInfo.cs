/*
 * Holds fixed product identification constants beside a small mutable state: a footer, a title, a
 * revision number, an owner window and an integer level that starts at zero.
 */
using System;
using System.Windows.Forms;

namespace App.Singletons
{
    public sealed class AppInfo
    {
        public string Footer;

        /// <summary>
        /// These are const values, so they are copied into every referencing assembly at compile
        /// time. Changing one means rebuilding those callers as well.
        /// </summary>
        public const string Year = "2021";

        public const string ProductCode = "CALVETO";

        /// <summary>
        /// The registry path is relative to a hive and ends in a backslash, so a subkey name can be
        /// appended directly.
        /// </summary>
        public const string RegistryKeyPath = "Software\\Autodesk\\Autodesk Point Layout\\";

        public const string VendorCode = "Adlm";

        public const string ConfigSection = "Config";

        public const string ProductName = "Autodesk Point Layout 2021";

        public const string EditionCode = "F";

        public const string VersionString = "2021.0.0.F";

        public const string BuildCode = "925M1";

        private int level;

        public string Title;

        public int Revision;

        /// <summary>
        /// OwnerWindow can fill this by wrapping a raw window handle.
        /// </summary>
        public IWin32Window Owner;

        public AppInfo()
        {
            level = 0;
        }

        public event EventHandler Changed;

        /// <summary>
        /// Level passes straight through to the field, and setting it does not raise Changed.
        /// </summary>
        public int Level
        {
            get { return level; }
            set { level = value; }
        }

        public enum InfoKind
        {
            KindA = 0,
            KindB = 1,
            KindC = 2,
            KindD = 3,
            KindE = 4,
        }

        private delegate void ChangedCallback(object sender, EventArgs e);
    }
}
