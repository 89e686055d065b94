/*
 * Static helpers that read and write values under HKLM or HKCU and resolve where the network
 * license file lives. GetInt and GetString go through GetObject, which opens the key read-only.
 * SetInt and SetString open the key writable or create it, and report failure as false.
 * VerifyLicPathfile ties these together: it may prompt the user, then record the chosen .lic path,
 * or the environment variable's name, in the registry.
 */
using Microsoft.Win32;
using System;
using System.IO;
using System.Windows.Forms;

namespace JalreTec
{
	public class RegistryUtils
	{
	/// <summary>
	/// Selects which root key every helper opens.
	/// </summary>
	public enum Hive {LocalMachine, CurrentUser};

        /// <summary>
        /// Protected constructor: the class is used only through its static members.
        /// </summary>
        protected RegistryUtils() { }
        public const string ProdYear = "2021";
        public static string MainKey
        {
            get
            {
                // With ProdYear "2021" this yields "Autodesk Point Layout\\2021".
                return "Autodesk Point Layout\\" + ProdYear;
            }
        }
        public static string ProductInfo
        {
            get
            {
                // Yields "SOFTWARE\\Autodesk\\Autodesk Point Layout\\2021\\ProductInfo".
                return string.Format("SOFTWARE\\Autodesk\\{0}\\ProductInfo", MainKey);                
            }
        }
        public static int GetInt(Hive hive, string strKey, string strValueName)
		{
			// A missing key or value returns 0; a present value must be a boxed int for the cast
			// to succeed.
			int intValue		= 0;
			object oValue		= GetObject(hive, strKey, strValueName);

			if (oValue != null)
			{
				intValue = (int)oValue;
			}

			return intValue;
		}
		public static string GetString(Hive hive, string strKey, string strValueName)
		{
			// Returns null when the key or value is missing.
			string strValue		= null;
			object oValue		= GetObject(hive, strKey, strValueName);

			if (oValue != null)
			{
				strValue = oValue.ToString();
			}

			return strValue;
		}
		public static bool SetInt(Hive hive, string strKey, string strValueName, Int32 intSetValue)
		{
			try
			{
			// Opens the key for writing; OpenSubKey returns null when the key does not exist,
			// which triggers creation below.
			RegistryKey RegKey = (hive==Hive.LocalMachine)? Registry.LocalMachine.OpenSubKey(strKey, true): Registry.CurrentUser.OpenSubKey(strKey, true);

			if (RegKey == null)
			{
				if (hive == Hive.LocalMachine)
			    {
			        RegKey = Registry.LocalMachine.CreateSubKey(strKey);
			    }
			    else
			    {
			        RegKey = Registry.CurrentUser.CreateSubKey(strKey);
			    }
			}

			// Disposing the key here closes the handle whether or not the write happens.
			using (RegKey)
			{
			if (RegKey != null) 
			{
				RegKey.SetValue(strValueName, intSetValue, RegistryValueKind.DWord);
				return true;
			}
			}
			}
			catch (Exception) {	// If no permission
			}
			// Reached when the key could not be opened or created, or when any exception occurred,
			// such as a denied write to LocalMachine.
			return false;
		}
		public static bool SetString(Hive hive, string strKey, string strValueName, string strSetValue)
		{
			try
			{
				RegistryKey RegKey = (hive == Hive.LocalMachine) ? Registry.LocalMachine.OpenSubKey(strKey, true) : Registry.CurrentUser.OpenSubKey(strKey, true);
				if (RegKey == null)
				{
					if (hive == Hive.LocalMachine)
					{
						RegKey = Registry.LocalMachine.CreateSubKey(strKey);
					}
					else
					{
						RegKey = Registry.CurrentUser.CreateSubKey(strKey);
					}
				}

				using (RegKey)
				{
				if (RegKey != null)
				{
					RegKey.SetValue(strValueName, strSetValue, RegistryValueKind.String);
					return true;
				}
				}
			}
			catch (Exception) {	// If no permission
			}
			return false;
		}
		public static object GetObject(Hive hive, string strKey, string strValueName)
		{
			// A null RegKey is allowed inside using, so a missing key just returns null.
			RegistryKey RegKey = (hive == Hive.LocalMachine) ? Registry.LocalMachine.OpenSubKey(strKey, false) : Registry.CurrentUser.OpenSubKey(strKey, false);
			object oValue;
			using (RegKey)
			{

				oValue = null;
				if (RegKey != null)
				{
					oValue = RegKey.GetValue(strValueName);
				}
			}
			return oValue;
		}

		public static string CheckEnvironVar()
        {
            string configPath = null;
			try
            {
				// Returns null when the variable is unset.
				configPath = Environment.GetEnvironmentVariable("ADSKFLEX_LICENSE_FILE");  // Environment Variable that points to a valid license file
            }
            catch
            {
            }
            return configPath;
        }

		public static string VerifyLicPathfile(string path, bool allowCreate, string strKey, string strValueName )
		{
			// Checks run in order: an existing file path is returned as is.
			if ( File.Exists(path) ) 
			{
				return path;
			}
			// The literal variable name is the marker stored at the end of this method when the
			// environment variable was in use; it returns "" because there is no file path to
			// give.
			if (!string.IsNullOrEmpty(path) && path.ToUpper() == "ADSKFLEX_LICENSE_FILE")
            {
				return "";	// For a network path, there is no ability to set it to the reg key
			}
			if (allowCreate)
			{
                // Only with no environment variable is the user offered a file picker.
                if (String.IsNullOrEmpty(CheckEnvironVar()))   // proceed to set reg key path only if evironment variable has not been set
                {
                    if (MessageBox.Show("You are using Network licensing, however you do not have a LICPATH.lic file or ADSKFLEX_LICENSE_FILE environment variable setup indicating which network server to use.  Would you like to select a LICPATH.lic file from another location to be used?", "Network server Path", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        System.Windows.Forms.OpenFileDialog loadFile = new System.Windows.Forms.OpenFileDialog();
                        loadFile.Filter = "(*.lic)|*.lic";
                        loadFile.CheckFileExists = true;
                        loadFile.CheckPathExists = true;
                        loadFile.AutoUpgradeEnabled = true;
                        if (loadFile.ShowDialog() == DialogResult.OK)
                        {
                            if (File.Exists(loadFile.FileName))
                            {
                                if (SetString(Hive.LocalMachine, strKey, strValueName, loadFile.FileName) == false)
                                {
                                    MessageBox.Show("Could not store this value to the registry, please re-run as administrator for the value to be stored.");
                                }
                                // The picked path is returned even when storing it in the registry
                                // failed.
                                return loadFile.FileName;
                            }
                        }
                    }
                }
                else // Environment Variable has been set, so set that instead                
                    if (SetString(Hive.LocalMachine, strKey, strValueName, "ADSKFLEX_LICENSE_FILE") == false)
                    {
                        // Stores the variable name as the value, which a later call recognises at
                        // the literal-name check above.
                        MessageBox.Show("Could not store License setting value to the registry, please re-run as administrator for the value to be stored.");
                    }
            }
			// Returned when nothing usable was found, the user declined or cancelled, or the
			// environment variable route was taken.
			return "";
		}

    }
}
