/*
 * Finds installed AutoCAD, Revit and Navisworks products and registers or unregisters an addon
 * with each of them. The three Locate methods append AcadAppInfo entries to one array and counter
 * passed by ref, filling in install folder, bitness and whether the addon is already present.
 * AutoMode calls them in turn, picks an addon file per entry through GetProperDll and hands the
 * entry to the matching Register or Unregister method. AutoCAD is registered through registry
 * keys, Revit through an .addin manifest or revit.ini entries, and Navisworks by copying files
 * into its Imports and Dependencies folders. The static constructor must run first, turning the
 * bare addon file names into absolute paths, and once AutoMode sets msgboxsuppressed every error
 * dialog here is skipped.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;
using Ini;
using JalreTec;

namespace LorviTec
{
	/// <summary>
	/// All state lives in static fields, so every method shares the same addon paths, key names and
	/// message-box flag.
	/// </summary>
	public static class Addon_Register_Library
	{
#region Addon DLL names
        /// <summary>
        /// Each of these starts as a bare file name relative to the folder of this assembly; the
        /// static constructor prepends that folder with a trailing backslash, and GetProperDll
        /// later returns one of them by product, release and bitness. Changing a name here changes
        /// which file the matching product is pointed at.
        /// </summary>
        private static string EZ__rev24_app_reg_1 = ("DalroTec Apps.DalroTec Tools.12");
        private static string EZ__rev24_app_reg_2 = ("DalroTec Apps.DalroTec Tools.19");
        private static string EZ__rev24_app_reg_3 = ("DalroTec Apps.DalroTec Text.10");
        private static string EZ__rev24_app_reg_4 = ("DalroTec Apps.DalroTec Text.04");
        private static string EZ__rev24_app_reg_5 = ("DalroTec Apps.DalroTec Text.18");
        private static string EZ__rev24_app_reg_6 = ("DalroTec Apps.DalroTec CogoPt.10");
        private static string EZ__rev24_app_reg_7 = ("DalroTec Apps.DalroTec CogoPt.5");
        private static string EZ__rev24_app_reg_8 = ("DalroTec Apps.DalroTec CogoPt.20");
        private static string EZ__rev24_app_reg_9 = ("DalroTec Apps.DalroTec AddrSp.6");
        private static string EZ__rev24_app_reg_10 = ("DalroTec Apps.DalroTec AddrSp.17");
        private static string EZ__rev24_app_reg_11 = ("DalroTec Apps.DalroTec AddrVar.17");
        private static string EZ__rev24_app_reg_12 = ("DalroTec Apps.DalroTec Rename.1");
        private static string EZ__rev24_app_reg_13 = ("DalroTec Apps.DalroTec Export.1");
        private static string EZ__rev24_app_reg_14 = ("DalroTec Apps.DalroTec OrthMod.2");
        private static string EZ__rev24_app_reg_15 = ("DalroTec Apps.DalroTec Distance 3D.11");
        private static string EZ__rev24_app_reg_16 = ("DalroTec Apps.DalroTec Distance 3D.05");
        private static string EZ__rev24_app_reg_17 = ("DalroTec Apps.DalroTec Distance 3-4D.19");
        private static string EZ__rev24_app_reg_18 = ("DalroTec Apps.DalroTec DistanceZ.11");
        private static string EZ__rev24_app_reg_19 = ("DalroTec Apps.DalroTec DistanceZ .06");
        private static string EZ__rev24_app_reg_20 = ("DalroTec Apps.DalroTec DistanceZ.17");
        private static string EZ__rev24_app_reg_21 = ("DalroTec Apps.DalroTec DepthPresetGrid.17");
        private static string EZ__rev24_app_reg_22 = ("DalroTec Apps.DalroTec Elevate.11");
        private static string EZ__rev24_app_reg_23 = ("DalroTec Apps.DalroTec Elevate.05");
        private static string EZ__rev24_app_reg_24 = ("DalroTec Apps.DalroTec Elevate.19");
        private static string EZ__rev24_app_reg_25 = ("DalroTec Apps.DalroTec ElevateEE.11");
        private static string EZ__rev24_app_reg_26 = ("DalroTec Apps.DalroTec ElevateEE.13");
        private static string EZ__rev24_app_reg_27 = ("DalroTec Apps.DalroTec ElevateEE.05");
        private static string EZ__rev24_app_reg_28 = ("DalroTec Apps.DalroTec ElevateEE.19");
        private static string EZ__rev24_app_reg_29 = ("DalroTec Apps.DalroTec Coord.11");
        private static string EZ__rev24_app_reg_30 = ("DalroTec Apps.DalroTec Angle3D.14");
        private static string EZ__rev24_app_reg_31 = ("DalroTec Apps.DalroTec Angle3D.08");
        private static string EZ__rev24_app_reg_32 = ("DalroTec Apps.DalroTec Angle3D.22");
        private static string EZ__rev24_app_reg_33 = ("DalroTec Apps.DalroTec AngleXY.14");
        private static string EZ__rev24_app_reg_34 = ("DalroTec Apps.DalroTec AngleXY.08");
        private static string EZ__rev24_app_reg_35 = ("DalroTec Apps.DalroTec AngleXY.22");
        private static string EZ__rev24_app_reg_36 = ("DalroTec Apps.DalroTec AngleXZ.12");
        private static string EZ__rev24_app_reg_37 = ("DalroTec Apps.DalroTec AngleXZ.06");
        private static string EZ__rev24_app_reg_38 = ("DalroTec Apps.DalroTec AngleXZ.20");
        #endregion

#region Product registry versions
        // AutoCAD release keys below SOFTWARE\Autodesk\AutoCAD
        private static string[] EZ__acad_reg_versions = { "22.0", "23.0", "23.1", "24.0", "24.1", "24.2", "24.3" };

        // Revit product keys; the first entry of each list is the product year
        private static string[] EZ__revit_reg_2018 = { "2018", "2018.0", "2018.1", "2018.2", "2018.3" };
        /// <summary>
        /// Tried in order by LocateCurrentRevitProds; the first subkey of a list that resolves
        /// wins, and the bare year at the head of the list becomes the entry's RegKey.
        /// </summary>
        private static string[] EZ__revit_reg_2019 = { "2019", "2019.0", "2019.1", "2019.2", "2019.3" };
        private static string[] EZ__revit_reg_2020 = { "2020", "2020.0", "2020.1", "2020.2", "2020.3" };
        private static string[] EZ__revit_reg_2021 = { "2021", "2021.0", "2021.1", "2021.2", "2021.3" };
        private static string[] EZ__revit_reg_2022 = { "2022", "2022.0", "2022.1", "2022.2", "2022.3" };
        private static string[] EZ__revit_reg_2023 = { "2023", "2023.0", "2023.1", "2023.2", "2023.3" };
        private static string[] EZ__revit_reg_2024 = { "2024", "2024.0", "2024.1", "2024.2", "2024.3" };

        /// <summary>
        /// Typed as object[], but each element must be a string[]: LocateCurrentRevitProds iterates
        /// it with foreach (string[] ...), which casts each element and would throw
        /// InvalidCastException for anything else. Adding a Revit year means adding a list here, a
        /// case in GetProperDll and an addon file field.
        /// </summary>
        private static object[] EZ__revit_reg_subkeys =
        {
            EZ__revit_reg_2018,
            EZ__revit_reg_2019,
            EZ__revit_reg_2020,
            EZ__revit_reg_2021,
            EZ__revit_reg_2022,
            EZ__revit_reg_2023,
            EZ__revit_reg_2024
        };

        // Navisworks version keys
        private static string[] EZ__navis_reg_versions = { "15", "16", "17", "18", "19", "20", "21" };
        #endregion

        // Path to CommonAppData folder
        static string EZ__rev24_addin_RegPathCommon =
            Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\Autodesk\\Revit\\Addins\\";

        // Path to ApplicationData folder
        static string EZ__rev24_addin_RegPathUser =
            Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\Autodesk\\Revit\\Addins\\";

        // Previous AutoCAD application key name
        static string ez__acad_app_reg_old = "DalroTec Tools";

        // AutoCAD application key name
        static string ez__acad_app_reg = "DalroTec Apps";

        // Addon name
        static string ez__rev_addin_name = "PriteRiom6b";

        // Revit loader class name
        static string ez__rev_addin_class = "CALVETO_RVTADDIN.ExternalCommandLoader";

        // Previous .addin file name
        static string ez__rev_addin_file_old = "EZIXRV.addin";

        // .addin file name
        static string ez__rev_addin_file = "PriteRiom6b.addin";

        // .addin AddInId
        static string ez__rev_addin_id = "00000000-0000-0000-0000-000000000000";

        // .addin VendorId
        static string ez__rev_addin_vendor_id = "EZ";

        // .addin VendorDescription
        static string ez__rev_addin_vendor_desc = "DalroTec Software and Services Development.";

        // Navisworks registry base key
        static string ez__navis_reg_base = @"SOFTWARE\Autodesk\Navisworks";

        // Folder holding the addon DLLs
        static string ez__base_dir = null;

        // Registry value name holding the license mode
        static string ez__rev_addin_name_LM = "AutoLoading";

        // Suppresses message boxes while true
        private static bool msgboxsuppressed = false;

        static Addon_Register_Library()
        {
            // Runs once, before any member of the class is used. CodeBase is a file URI, and
            // Path.GetDirectoryName turns it into a folder path that still begins with the
            // six-character file:\ prefix, which Substring(6) then cuts off.
            ez__base_dir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetName().CodeBase);
            ez__base_dir = ez__base_dir.Substring(6);
            // An empty folder after the cut ends the whole process with exit code 1, before any
            // addon path is built.
            if (ez__base_dir == "")
            {
                Environment.Exit(1);
            }
            // The trailing backslash lets the plain concatenations below yield full paths, e.g.
            // C:\Tools\ followed by a file name.
            ez__base_dir += "\\";
            EZ__rev24_app_reg_1 = ez__base_dir + EZ__rev24_app_reg_1;
            EZ__rev24_app_reg_2 = ez__base_dir + EZ__rev24_app_reg_2;
            EZ__rev24_app_reg_3 = ez__base_dir + EZ__rev24_app_reg_3;
            EZ__rev24_app_reg_4 = ez__base_dir + EZ__rev24_app_reg_4;
            EZ__rev24_app_reg_5 = ez__base_dir + EZ__rev24_app_reg_5;
            EZ__rev24_app_reg_6 = ez__base_dir + EZ__rev24_app_reg_6;
            EZ__rev24_app_reg_7 = ez__base_dir + EZ__rev24_app_reg_7;
            EZ__rev24_app_reg_8 = ez__base_dir + EZ__rev24_app_reg_8;
            EZ__rev24_app_reg_9 = ez__base_dir + EZ__rev24_app_reg_9;
            EZ__rev24_app_reg_10 = ez__base_dir + EZ__rev24_app_reg_10;
            EZ__rev24_app_reg_11 = ez__base_dir + EZ__rev24_app_reg_11;
            EZ__rev24_app_reg_12 = ez__base_dir + EZ__rev24_app_reg_12;
            EZ__rev24_app_reg_13 = ez__base_dir + EZ__rev24_app_reg_13;
            EZ__rev24_app_reg_14 = ez__base_dir + EZ__rev24_app_reg_14;
            EZ__rev24_app_reg_15 = ez__base_dir + EZ__rev24_app_reg_15;
            EZ__rev24_app_reg_16 = ez__base_dir + EZ__rev24_app_reg_16;
            EZ__rev24_app_reg_17 = ez__base_dir + EZ__rev24_app_reg_17;
            EZ__rev24_app_reg_18 = ez__base_dir + EZ__rev24_app_reg_18;
            EZ__rev24_app_reg_19 = ez__base_dir + EZ__rev24_app_reg_19;
            EZ__rev24_app_reg_20 = ez__base_dir + EZ__rev24_app_reg_20;
            EZ__rev24_app_reg_21 = ez__base_dir + EZ__rev24_app_reg_21;
            EZ__rev24_app_reg_22 = ez__base_dir + EZ__rev24_app_reg_22;
            EZ__rev24_app_reg_23 = ez__base_dir + EZ__rev24_app_reg_23;
            EZ__rev24_app_reg_24 = ez__base_dir + EZ__rev24_app_reg_24;
            EZ__rev24_app_reg_25 = ez__base_dir + EZ__rev24_app_reg_25;
            EZ__rev24_app_reg_26 = ez__base_dir + EZ__rev24_app_reg_26;
            EZ__rev24_app_reg_27 = ez__base_dir + EZ__rev24_app_reg_27;
            EZ__rev24_app_reg_28 = ez__base_dir + EZ__rev24_app_reg_28;
            EZ__rev24_app_reg_29 = ez__base_dir + EZ__rev24_app_reg_29;
            EZ__rev24_app_reg_30 = ez__base_dir + EZ__rev24_app_reg_30;
            EZ__rev24_app_reg_31 = ez__base_dir + EZ__rev24_app_reg_31;
            EZ__rev24_app_reg_32 = ez__base_dir + EZ__rev24_app_reg_32;
            EZ__rev24_app_reg_33 = ez__base_dir + EZ__rev24_app_reg_33;
            EZ__rev24_app_reg_34 = ez__base_dir + EZ__rev24_app_reg_34;
            EZ__rev24_app_reg_35 = ez__base_dir + EZ__rev24_app_reg_35;
            EZ__rev24_app_reg_36 = ez__base_dir + EZ__rev24_app_reg_36;
            EZ__rev24_app_reg_37 = ez__base_dir + EZ__rev24_app_reg_37;
            EZ__rev24_app_reg_38 = ez__base_dir + EZ__rev24_app_reg_38;
        }

        /// <summary>
        /// Reads the license mode value from the registry.
        /// </summary>
        /// <returns>The stored license mode.</returns>
        public static int GetLicenseModeOrig()
        {
            // Reads through RegistryUtils in the LocalMachine hive with the value name held in
            // ez__rev_addin_name_LM and "1". Convert.ToInt32 turns a null result into 0 and throws
            // FormatException for text that is not a number.
            return Convert.ToInt32(RegistryUtils.GetObject(RegistryUtils.Hive.LocalMachine, ez__rev_addin_name_LM, "1"));
        }

        /// <summary>
        /// Stores the license mode value in the registry.
        /// </summary>
        /// <param name="lictyp">License type: "full", "read" or "server".</param>				
        public static void SetLicenseModeOrig(string lictyp)
        {
            // Matching ignores case through ToLower, so "Full" and "FULL" both take this branch.
            // Any other text writes nothing, and a null lictyp throws NullReferenceException on
            // the first ToLower.
            if (lictyp.ToLower() == "full")
            {
                // Each accepted type maps to a fixed integer, passed to RegistryUtils.SetInt with
                // the same hive, value name and "1" that GetLicenseModeOrig uses when reading.
                bool retsts = RegistryUtils.SetInt(RegistryUtils.Hive.LocalMachine, ez__rev_addin_name_LM, "1", 42);
            }
            else if (lictyp.ToLower() == "read")
            {
                bool retsts = RegistryUtils.SetInt(RegistryUtils.Hive.LocalMachine, ez__rev_addin_name_LM, "1", 25);
            }
            else if (lictyp.ToLower() == "server")
            {
                bool retsts = RegistryUtils.SetInt(RegistryUtils.Hive.LocalMachine, ez__rev_addin_name_LM, "1", 195);
            }			
        }

        /// <summary>
        /// Registers or unregisters the addons for every installed AutoCAD, Revit and Navisworks product.
        /// Message boxes are suppressed from here on.
        /// </summary>
        /// <param name="reg">Registers if true, unregisters if false.</param>
        /// <returns>Returns true on exit.</returns>
        public static bool AutoMode(bool reg)
        {
            // Set before the locators run, so their per-product catch blocks stay silent too.
            msgboxsuppressed = true;

            AcadAppInfo[] conInpApps = null;
            int APLength = 0;
            // LoadCtrls 2 and RegHive 1 are what RegisterApplicationAcad receives below: the key
            // goes into HKEY_LOCAL_MACHINE with LOADCTRLS 2.
            int LoadCtrls = 2;
            int RegHive = 1;
            int i = 0;

            // The three locators share APLength and conInpApps: each appends at index APLength and
            // increments it, so afterwards Revit entries come first, then AutoCAD, then
            // Navisworks. Starting from null and 0 matters, since each append resizes the array to
            // count + 1.
            Addon_Register_Library.LocateCurrentRevitProds(ref APLength, ref conInpApps);
            Addon_Register_Library.LocateCurrentAcadProds(ref APLength, ref conInpApps);
            Addon_Register_Library.LocateCurrentNavisProds(ref APLength, ref conInpApps);

            // With no product found nothing is registered or removed, yet true is returned, the
            // same as after a full run.
            if (APLength == 0)
            {
                return true;
            }

            string RegKey = null;
            for (i = 0; i < APLength; i++)
            {
                // The addon path is resolved for each entry, even in unregister mode, where the
                // unregister calls take no path.
                RegKey = Addon_Register_Library.GetProperDll(conInpApps[i]);
                if (reg)
                {
                    // An entry is registered only when it is flagged in neither hive, so a second
                    // run does not add a second registration. The flags come from the locators:
                    // Revit sets IsAppRegedLM from the .addin check and IsAppRegedCU to false,
                    // Navisworks sets IsAppRegedLM from the Imports folder scan.
                    if (!conInpApps[i].IsAppRegedCU && !conInpApps[i].IsAppRegedLM)
                    {
                        if (conInpApps[i].IsRevit)
                        { //reg Revit
                            if (!conInpApps[i].IsAppRegedLM)
                            {
                                // LocateCurrentRevitProds sets IsRevitNew on each entry it adds,
                                // so for those entries the .addin manifest branch is taken; the
                                // revit.ini branch works on AcadLoc\revit.ini. The manifest call
                                // takes the addon path first and the year held in RegKey second.
                                if (conInpApps[i].IsRevitNew)
                                {
                                    Addon_Register_Library.RegisterApplicationRevitAddin(RegKey, conInpApps[i].RegKey);
                                }
                                else
                                {
                                    Addon_Register_Library.RegisterApplicationRevit(conInpApps[i].AcadLoc + "\\revit.ini", RegKey);
                                }
                            }

                        }
                        else if (conInpApps[i].IsNavis)
                        {
                            Addon_Register_Library.RegisterApplicationNavis(conInpApps[i], RegKey);
                        }
                        else
                        { //reg Acad
                            // AutoCAD is registered under the product's RegKey in
                            // HKEY_LOCAL_MACHINE (RegHive 1) with load control value 2.
                            Addon_Register_Library.RegisterApplicationAcad(RegHive, conInpApps[i].RegKey, RegKey, LoadCtrls);
                        }
                    }
                }
                else
                {
                    // Unregistering runs when either flag is set. For AutoCAD both hives are
                    // handled independently, so an entry registered in HKEY_CURRENT_USER and
                    // HKEY_LOCAL_MACHINE loses both keys.
                    if (conInpApps[i].IsAppRegedCU || conInpApps[i].IsAppRegedLM)
                    {
                        // The IsRevit and IsNavis tests keep current-user removal to AutoCAD
                        // entries, whose RegKey is a registry path rather than a year or install
                        // folder.
                        if ((conInpApps[i].IsAppRegedCU) && !conInpApps[i].IsRevit && !conInpApps[i].IsNavis)
                        {
                            Addon_Register_Library.UnregisterApplicationAcad(0, conInpApps[i].RegKey);
                        }
                        if (conInpApps[i].IsAppRegedLM)
                        { //unreg HKLM
                            // For Revit the LocalMachine flag stands for any .addin file found, so
                            // UnregisterApplicationRevitAddin deletes current and older manifests
                            // in both the common and per-user folders.
                            if (conInpApps[i].IsRevit)
                            {
                                if (conInpApps[i].IsRevitNew)
                                {
                                    Addon_Register_Library.UnregisterApplicationRevitAddin(conInpApps[i].RegKey);
                                }
                                else
                                {
                                    Addon_Register_Library.UnregisterApplicationRevit(conInpApps[i].AcadLoc + "\\revit.ini");
                                }
                            }
                            else
                            {
								// Navisworks removal deletes the addon folders under Imports;
								// files copied to Dependencies stay in place.
								if (conInpApps[i].IsNavis)
								{
									Addon_Register_Library.UnregisterApplicationNavis(conInpApps[i]);
								}
								else
								{
									// RegHive 1 removes the key from HKEY_LOCAL_MACHINE, falling
									// back to the older application key name when the current one
									// is absent.
									Addon_Register_Library.UnregisterApplicationAcad(1, conInpApps[i].RegKey);
								}
                            }
                        }
                    }
                }
            }
            // Always true: failures inside the register and unregister calls are reported or
            // swallowed there, and exceptions they let through leave this method instead of
            // producing false.
            return true;
        }

        /// <summary>
        /// Gets correct dll file path for Acad/Revit/Navis product.
        /// </summary>
        /// <param name="AcadInfo">Product Info</param>
        /// <returns>Returns path on success. Empty string otherwise.</returns>
        public static string GetProperDll(AcadAppInfo AcadInfo)
        {
            // Revit entries are keyed by the product year in RegKey; an entry found under the
            // 2020.1 key still has RegKey "2020" and gets EZ__rev24_app_reg_27. A year outside
            // 2018 to 2024 falls through to the empty string.
            if (AcadInfo.IsRevit)
            {
                switch (AcadInfo.RegKey)
                {
                    case "2018":
                        return EZ__rev24_app_reg_25;
                    case "2019":
                        return EZ__rev24_app_reg_26;
                    case "2020":
                        return EZ__rev24_app_reg_27;
                    case "2021":
                        return EZ__rev24_app_reg_28;
                    case "2022":
                        return EZ__rev24_app_reg_29;
                    case "2023":
                        return EZ__rev24_app_reg_30;
                    case "2024":
                        return EZ__rev24_app_reg_31;
                }
            }
            else if (AcadInfo.IsNavis)
            {
                // Navisworks entries are keyed by the registry version number in AcadVersion, 15
                // to 21, the same values LocateCurrentNavisProds probes.
                switch (AcadInfo.AcadVersion)
                {
                    case "15":
                        return EZ__rev24_app_reg_32;
                    case "16":
                        return EZ__rev24_app_reg_33;
                    case "17":
                        return EZ__rev24_app_reg_34;
                    case "18":
                        return EZ__rev24_app_reg_35;
                    case "19":
                        return EZ__rev24_app_reg_36;
                    case "20":
                        return EZ__rev24_app_reg_37;
                    case "21":
                        return EZ__rev24_app_reg_38;
                }
            }
            else
            {
                // Any AcadBits other than 32 takes the 64-bit choice, including the -1 that
                // CheckAppBits returns when it cannot read the executable. Within each case ProdID
                // "1" selects the even-numbered field and any other ID the odd-numbered one.
                bool is32Bit = AcadInfo.AcadBits == 32;
                // ProdRelease is the letter ProductIDInfo takes from the ACAD- subkey. Example:
                // ACAD-B001:409 gives release B and ID 1, so a 64-bit install returns
                // EZ__rev24_app_reg_8 and a 32-bit one EZ__rev24_app_reg_6.
                switch (AcadInfo.AcadVer.ProdRelease)
                {
                    case "A":
                        if (is32Bit)
                        {
                            return AcadInfo.AcadVer.ProdID == "1" ? EZ__rev24_app_reg_2 : EZ__rev24_app_reg_1;
                        }
                        return AcadInfo.AcadVer.ProdID == "1" ? EZ__rev24_app_reg_4 : EZ__rev24_app_reg_3;
                    case "B":
                        if (is32Bit)
                        {
                            return AcadInfo.AcadVer.ProdID == "1" ? EZ__rev24_app_reg_6 : EZ__rev24_app_reg_5;
                        }
                        return AcadInfo.AcadVer.ProdID == "1" ? EZ__rev24_app_reg_8 : EZ__rev24_app_reg_7;
                    case "C":
                    case "D":
                        if (is32Bit)
                        {
                            return AcadInfo.AcadVer.ProdID == "1" ? EZ__rev24_app_reg_10 : EZ__rev24_app_reg_9;
                        }
                        return AcadInfo.AcadVer.ProdID == "1" ? EZ__rev24_app_reg_12 : EZ__rev24_app_reg_11;
                    case "E":
                    case "F":
                        if (is32Bit)
                        {
                            return AcadInfo.AcadVer.ProdID == "1" ? EZ__rev24_app_reg_14 : EZ__rev24_app_reg_13;
                        }
                        return AcadInfo.AcadVer.ProdID == "1" ? EZ__rev24_app_reg_16 : EZ__rev24_app_reg_15;
                    case "G":
                    case "H":
                        if (is32Bit)
                        {
                            return AcadInfo.AcadVer.ProdID == "1" ? EZ__rev24_app_reg_18 : EZ__rev24_app_reg_17;
                        }
                        return AcadInfo.AcadVer.ProdID == "1" ? EZ__rev24_app_reg_20 : EZ__rev24_app_reg_19;
                    // From release J onward bitness is not checked: 32- and 64-bit entries get the
                    // same file.
                    case "J":
                    case "K":
                        return AcadInfo.AcadVer.ProdID == "1" ? EZ__rev24_app_reg_22 : EZ__rev24_app_reg_21;
                    case "L":
                    case "M":
                        return AcadInfo.AcadVer.ProdID == "1" ? EZ__rev24_app_reg_24 : EZ__rev24_app_reg_23;
                }
            }

            return "";
        }

        /// <summary>
        /// Splits an ACAD- subkey name by fixed positions: index 5 is the release letter, indexes 6
        /// to 8 the product ID with leading zeros removed, and everything from index 10 the
        /// language. For ACAD-B001:409 that gives B, 1 and 409; index 9 is skipped. An ID of 000
        /// trims to an empty string. A name shorter than 10 characters throws
        /// ArgumentOutOfRangeException, which the caller's catch handles.
        /// </summary>
        private static void ProductIDInfo(string regKey, ref AcadVerInfo AcadIntInfo)
        {
            AcadIntInfo.ProdRelease = regKey.Substring(5, 1);
            AcadIntInfo.ProdID = regKey.Substring(6, 3).TrimStart('0');
            AcadIntInfo.ProdLan = regKey.Substring(10);
        }

        /// <summary>
        /// Check if .exe file or .ini file is of 64 bit type.
        /// </summary>
        /// <param name="AppPath">.exe or .ini</param>
        /// <returns>32 or 64, -1 on failure.</returns>
        public static int CheckAppBits(string AppPath)
        {
            FileStream fs = null;
            BinaryReader br = null;
            int x86flag = 0;

            // Files ending in .ini, in any case, are read as binary: the 32-bit integer at offset
            // 0x98 is compared with 0x10B for 32 and 0x20B for 64, and any other value yields -1.
            if (AppPath.EndsWith(".ini", StringComparison.OrdinalIgnoreCase))
            {
                fs = File.Open(AppPath, FileMode.Open);

                br = new BinaryReader(fs);
                fs.Seek(0x98, SeekOrigin.Begin);
                x86flag = br.ReadInt32();

                br.Close();
                fs.Close();

                if (x86flag == 0x10B) { return 32; }
                else if (x86flag == 0x20B) { return 64; }// x64
            }
            else if (AppPath.EndsWith(".exe", StringComparison.OrdinalIgnoreCase))
            {
                fs = new FileStream(AppPath, FileMode.Open, FileAccess.Read);
                br = new BinaryReader(fs);

                // Executables are read through the PE header: the file must begin with the MZ
                // signature, and the value at 0x3C gives the offset of the PE signature, after
                // which comes the 16-bit Machine field.
                int magicNumber = br.ReadUInt16();
                if (magicNumber == 0x5A4D) // 'MZ'
                {
                    fs.Position = 0x3C;      // seek to e_lfanew
                    uint peloc = br.ReadUInt32();
                    fs.Position = peloc + 4;  // seek to e_lfanew + signature
                    x86flag = br.ReadUInt16();
                    br.Close();
                    fs.Close();

                    // Machine 0x8664 (x64) and 0x200 (Itanium) map to 64, 0x14C (x86) to 32, and
                    // any other machine type returns -1. Example: e_lfanew 0x80 means the Machine
                    // field is read at 0x84.
                    if (x86flag == 0x8664 || x86flag == 0x200) { return 64; }// x64
                    else if (x86flag == 0x14C) { return 32; }
                }
            }
            // -1 also covers files with another extension or without the MZ signature; the
            // locators store it in AcadBits, where GetProperDll treats it like 64-bit.
            return -1;
        }

        /// <summary>
        /// 32-bit Program Files retriever
        /// </summary>
        /// <returns>Valid path name.</returns>
        public static string getProgramFilesx86()
        {
            // A 64-bit process or a set PROGRAMFILES(X86) variable means 64-bit Windows, where the
            // 32-bit folder has its own variable; on 32-bit Windows ProgramFiles is already that
            // folder. Variable names are not case-sensitive on Windows, so both spellings read the
            // same variable.
            if (8 == IntPtr.Size || (!string.IsNullOrEmpty(Environment.GetEnvironmentVariable("PROGRAMFILES(X86)")))) { return Environment.GetEnvironmentVariable("ProgramFiles(x86)"); }
            return Environment.GetEnvironmentVariable("ProgramFiles");
        }

        /// <summary>
        /// 64-bit Program Files retriever
        /// </summary>
        /// <returns>Valid path name or "" upon exit.</returns>
        public static string getProgramFilesx64()
        {
            // Uses the same 64-bit test and returns ProgramFiles there, and an empty string on
            // 32-bit Windows, which has no separate 64-bit folder.
            if (8 == IntPtr.Size || (!string.IsNullOrEmpty(Environment.GetEnvironmentVariable("PROGRAMFILES(X86)")))) { return Environment.GetEnvironmentVariable("ProgramFiles"); }
            return "";
        }

        /// <summary>
        /// Locator for installed Autodesk Revit products. 
        /// </summary>
        /// <param name="RevitAppCnt">Found number of product instances.</param>
        /// <param name="RevitAppList">A list of installed products with info.</param>

        public static void LocateCurrentRevitProds(ref int RevitAppCnt, ref AcadAppInfo[] RevitAppList )
        {
            RegistryKey testKey = null;
            string tsAcadApp = null;
            string sAcadLoc = null;

            // Each year's keys are tried in order, and mflag stops at the first key that yields
            // both Language and InstallationLocation, so there is at most one entry per year.
            // Example: if the 2019 key is absent but 2019.1 exists, the entry gets RegKey 2019 and
            // AcadVersion 2019.1.
            foreach (string[] xObjArr in EZ__revit_reg_subkeys)
            {
                bool mflag = false;
                string regPart = xObjArr[0];
                foreach (string xIndex in xObjArr)
                {
                    try
                    {
                        // Only keys named Autodesk Revit Architecture plus the version are probed,
                        // read-only in HKEY_LOCAL_MACHINE.
                        testKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Autodesk\Revit\Autodesk Revit Architecture " + xIndex, false);
                        if (testKey != null)
                        {
                            tsAcadApp = (string)testKey.GetValue("Language");
                            sAcadLoc = (string)testKey.GetValue("InstallationLocation");
                            if (!string.IsNullOrEmpty(tsAcadApp))
                            {
                                if (!string.IsNullOrEmpty(sAcadLoc))
                                {
                                    // Array.Resize creates the array when it is null and otherwise
                                    // copies it one slot larger, so RevitAppCnt must equal the
                                    // current length for the new slot to be the last one.
                                    Array.Resize(ref RevitAppList, RevitAppCnt + 1);
                                    RevitAppList[RevitAppCnt].AcadApp = tsAcadApp;
                                    RevitAppList[RevitAppCnt].RegKey = regPart;
                                    RevitAppList[RevitAppCnt].AcadVersion = xIndex;
                                    RevitAppList[RevitAppCnt].AcadLoc = sAcadLoc;
                                    RevitAppList[RevitAppCnt].IsRevit = true;
                                    RevitAppList[RevitAppCnt].IsRevitNew = true;
                                    // 64 is the default and is replaced by the PE check only when
                                    // Revit.exe exists in the install folder.
                                    RevitAppList[RevitAppCnt].AcadBits = 64;
                                    if (File.Exists(sAcadLoc + "\\Revit.exe"))
                                    {
                                        RevitAppList[RevitAppCnt].AcadBits = Addon_Register_Library.CheckAppBits(RevitAppList[RevitAppCnt].AcadLoc + "\\Revit.exe");
                                    }
                                    // The registered flag comes from the .addin files for the
                                    // year, not from revit.ini, and the current-user flag is
                                    // always false for Revit.
                                    RevitAppList[RevitAppCnt].IsAppRegedLM = Addon_Register_Library.AppIsRegedRevitAddin(regPart);
                                    RevitAppList[RevitAppCnt].IsAppRegedCU = false;
                                    RevitAppCnt++;
                                    mflag = true;
                                }
                            }
                            testKey.Close();
                        }
                    }
                    catch (Exception ex)
                    {
                        // An exception for one key is reported, unless suppressed, and the loop
                        // goes on to the next key of the same year, since mflag is still false.
                        if (!msgboxsuppressed)
                        {
                            DialogResult RetValue = MessageBox.Show(ex.Message + Environment.NewLine + xIndex);
                        }
                    }
                    if (mflag) { break; }
                }
            }
        }

        /// <summary>
        /// Locator for installed Autodesk AutoCAD products.
        /// </summary>
        /// <param name="AcadAppCnt">Found number of product instances.</param>
        /// <param name="AcadAppList">A list of installed ACAD products with info.</param>

        public static void LocateCurrentAcadProds(ref int AcadAppCnt, ref AcadAppInfo[] AcadAppList)
        {
            RegistryKey testKey = null;
            string tsAcadApp = null;
            string sAcadLoc = null;
            string regInt = null;
            string xRegPart = "";

            // Each release key R22.0 to R24.3 in HKEY_LOCAL_MACHINE is scanned; subkey names are
            // upper-cased for the ACAD- test, which still opens the right keys because registry
            // key names are not case-sensitive.
            foreach (string xAcadVersion in EZ__acad_reg_versions)
            {
                try
                {
                    testKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Autodesk\AutoCAD\R" + xAcadVersion, false);
                    if (testKey != null)
                    {
                        foreach (string xRegPart_Loopct in Array.ConvertAll(testKey.GetSubKeyNames(), name => name.ToUpperInvariant()))
                        {
                            xRegPart = xRegPart_Loopct;
                            if (xRegPart_Loopct.StartsWith("ACAD-"))
                            {
                                RegistryKey testKeyInt = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Autodesk\AutoCAD\R" + xAcadVersion + "\\" + xRegPart_Loopct, false);
                                // Product name and location are read first from
                                // HKEY_LOCAL_MACHINE; if either is empty, the same path is read
                                // from HKEY_CURRENT_USER, and failing that the folder is searched
                                // upward from that key's Location value.
                                tsAcadApp = (string)testKeyInt.GetValue("ProductName");
                                sAcadLoc = (string)testKeyInt.GetValue("AcadLocation");
                                if (string.IsNullOrEmpty(tsAcadApp) || string.IsNullOrEmpty(sAcadLoc))
                                { //try user hive

                                    if (testKeyInt != null) { testKeyInt.Close(); }
                                    testKeyInt = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Autodesk\AutoCAD\R" + xAcadVersion + "\\" + xRegPart_Loopct, false);
                                    tsAcadApp = (string)testKeyInt.GetValue("ProductName");
                                    sAcadLoc = (string)testKeyInt.GetValue("AcadLocation");
                                    if (string.IsNullOrEmpty(tsAcadApp) || string.IsNullOrEmpty(sAcadLoc))
                                    { //search the stored path for acad.exe
                                        regInt = (string)testKeyInt.GetValue("Location");
                                        if (!string.IsNullOrEmpty(regInt))
                                        {
                                            // Each pass cuts the last path segment and looks for
                                            // acad.exe there. Example: Location
                                            // C:\Apps\AutoCAD\Support\x gives
                                            // C:\Apps\AutoCAD\Support, then C:\Apps\AutoCAD; if
                                            // acad.exe is found there, that folder becomes the
                                            // location and the loop ends.
                                            while (!string.IsNullOrEmpty(regInt))
                                            {
                                                regInt = regInt.Substring(0, regInt.LastIndexOf(@"\"));
                                                if (File.Exists(regInt + "\\acad.exe"))
                                                {
                                                    sAcadLoc = regInt;
                                                    regInt = "";
                                                }
                                            }
                                            if (!string.IsNullOrEmpty(sAcadLoc))
                                            {
                                                // The product name becomes the last folder name,
                                                // e.g. AutoCAD for C:\Apps\AutoCAD.
                                                tsAcadApp = sAcadLoc.Substring(sAcadLoc.LastIndexOf(@"\") + 1);
                                            }
                                        }
                                    }
                                }
                                if (!string.IsNullOrEmpty(tsAcadApp))
                                { //add to found list
                                    if (!string.IsNullOrEmpty(sAcadLoc))
                                    {
                                        Array.Resize(ref AcadAppList, AcadAppCnt + 1);
                                        AcadAppList[AcadAppCnt].AcadApp = tsAcadApp;
                                        // RegKey keeps the full path below the hive root, so the
                                        // registration helpers can open it in either
                                        // HKEY_LOCAL_MACHINE or HKEY_CURRENT_USER.
                                        AcadAppList[AcadAppCnt].RegKey = @"SOFTWARE\Autodesk\AutoCAD\R" + xAcadVersion + "\\" + xRegPart_Loopct;
                                        AcadAppList[AcadAppCnt].AcadVersion = xAcadVersion;
                                        AcadAppList[AcadAppCnt].AcadLoc = sAcadLoc;
                                        AcadAppList[AcadAppCnt].AcadBits = 64;
                                        if (File.Exists(sAcadLoc + "\\acad.exe"))
                                        {
                                            AcadAppList[AcadAppCnt].AcadBits = Addon_Register_Library.CheckAppBits(AcadAppList[AcadAppCnt].AcadLoc + "\\acad.exe");
                                        }
                                        // Both hives are checked here, unlike for Revit and
                                        // Navisworks, so AutoMode can remove a key from each.
                                        AcadAppList[AcadAppCnt].IsAppRegedLM = AppIsRegedAcad(1, AcadAppList[AcadAppCnt].RegKey);
                                        AcadAppList[AcadAppCnt].IsAppRegedCU = AppIsRegedAcad(0, AcadAppList[AcadAppCnt].RegKey);
                                        // ProductIDInfo parses the upper-cased subkey name into
                                        // release letter, ID and language, which GetProperDll uses
                                        // to choose the addon file.
                                        ProductIDInfo(xRegPart_Loopct, ref AcadAppList[AcadAppCnt].AcadVer);
                                        AcadAppCnt++;
                                    }
                                }
                                if (testKeyInt != null) { testKeyInt.Close(); }
                            }
                        }
                        testKey.Close();
                    }
                }
                catch (Exception ex)
                {
                    // One exception abandons the rest of that release's subkeys, since the catch
                    // sits outside the subkey loop; xRegPart names the subkey that was being
                    // handled.
                    if (!msgboxsuppressed)
                    {
                        MessageBox.Show(string.Concat(new string[] { ex.Message, Environment.NewLine, xAcadVersion, "\\", xRegPart }));
                    }
                }
            }
        }

        /// <summary>
        /// Locator for installed Autodesk Navisworks products.
        /// </summary>
        /// <param name="AcadAppCnt">Found number of product instances.</param>
        /// <param name="AcadAppList">A list of installed products with info.</param>

        public static void LocateCurrentNavisProds(ref int AcadAppCnt, ref AcadAppInfo[] AcadAppList)
        {
            RegistryKey testKey = null;
            string tsAcadApp = null;
            string sAcadLoc = null;
            string xRegPart = "";

            foreach (string xAcadVersion in EZ__navis_reg_versions)
            {
                try
                {
                    // Version keys 15 to 21 under the Navisworks base key are scanned, and subkeys
                    // containing FREEDOM in any case are skipped.
                    testKey = Registry.LocalMachine.OpenSubKey(ez__navis_reg_base + "\\" + xAcadVersion, false);
                    if (testKey != null)
                    {
                        foreach (string RegPart in testKey.GetSubKeyNames())
                        {
                            xRegPart = RegPart;
                            if (!RegPart.ToUpperInvariant().Contains("FREEDOM"))
                            {
                                RegistryKey testKeyInt = Registry.LocalMachine.OpenSubKey(string.Concat(new string[] { ez__navis_reg_base, "\\", xAcadVersion, "\\", RegPart }), false);
                                // The display name adds 2003 to the version: version 18 gives the
                                // subkey name followed by 2021. Convert.ToInt32 succeeds because
                                // each version string in the list is numeric.
                                tsAcadApp = string.Concat(RegPart, " ", 2003 + Convert.ToInt32(xAcadVersion));
                                sAcadLoc = (string)testKeyInt.GetValue("InstallDir");
                                if (!string.IsNullOrEmpty(tsAcadApp) && !string.IsNullOrEmpty(sAcadLoc))
                                {
                                    // The install folder gets a trailing backslash, since later
                                    // paths such as Imports\ and NVVIEW.EXE are appended to it
                                    // directly.
                                    if (sAcadLoc[sAcadLoc.Length - 1] != '\\')
                                    {
                                        sAcadLoc = sAcadLoc + "\\";
                                    }
                                    Array.Resize(ref AcadAppList, AcadAppCnt + 1);
                                    AcadAppList[AcadAppCnt].AcadApp = tsAcadApp;
                                    AcadAppList[AcadAppCnt].RegKey = string.Concat(new string[] { ez__navis_reg_base, "\\", xAcadVersion, "\\", RegPart });
                                    AcadAppList[AcadAppCnt].AcadVersion = xAcadVersion;
                                    AcadAppList[AcadAppCnt].AcadLoc = sAcadLoc;
                                    AcadAppList[AcadAppCnt].IsNavis = true;
                                    AcadAppList[AcadAppCnt].AcadBits = 64;
                                    if (File.Exists(sAcadLoc + "NVVIEW.EXE"))
                                    {
                                        AcadAppList[AcadAppCnt].AcadBits = Addon_Register_Library.CheckAppBits(AcadAppList[AcadAppCnt].AcadLoc + "NVVIEW.EXE");
                                    }
                                    // Only IsAppRegedLM is set, from a scan of the Imports folder
                                    // for addon subfolders holding addon files.
                                    AcadAppList[AcadAppCnt].IsAppRegedLM = AppIsRegedNavis(AcadAppList[AcadAppCnt]);
                                    AcadAppCnt++;
                                }
                                if (testKeyInt != null) { testKeyInt.Close(); }
                            }
                        }
                        testKey.Close();
                    }
                }
                catch (Exception ex)
                {
                    // As for AutoCAD, an exception ends the scan of the current version key only.
                    if (!msgboxsuppressed)
                    {
                        MessageBox.Show(string.Concat(new string[] { ex.Message, Environment.NewLine, xAcadVersion, "\\", xRegPart }));
                    }
                }
            }
        }

        /// <summary>
        /// Reads a value of a product subkey as text.
        /// </summary>
        /// <param name="AppSubKey">Product subkey.</param>
        /// <param name="val">Value name.</param>
        /// <returns>The value as text, "" on failure.</returns>
        public static string GetAppSubKeyValue(RegistryKey AppSubKey, string val)
        {
            // Convert.ToString returns an empty string for a missing value, so a missing value and
            // an exception, e.g. from a null key, both give ""; other values come back as text,
            // e.g. a DWORD 2 as "2".
            string ret = null;
            try
            {
                ret = Convert.ToString(AppSubKey.GetValue(val));
            }
            catch (Exception)
            {
                ret = "";
            }
            return ret;
        }

        /// <summary>
        /// Checks whether the addon is registered for an installed AutoCAD instance.
        /// </summary>
        /// <param name="RegHive">1 for LM hive, otherwise CU hive.</param>
        /// <param name="AcadRegKey">Current product subkey name.</param>
        /// <returns>Returns true if app reg key was found.</returns>
        public static bool AppIsRegedAcad(int RegHive, string AcadRegKey)
        {
            bool ret = false;
            RegistryKey testKey = null;
            // Looks under AcadRegKey\Applications for the current application key name, then for
            // the older one; either counts as registered. Any RegHive other than 1 means
            // HKEY_CURRENT_USER, as in the register and unregister methods.
            if (RegHive == 1)
            {
                testKey = Registry.LocalMachine.OpenSubKey(AcadRegKey + "\\Applications\\" + ez__acad_app_reg, false);
                if (testKey == null)
                {
                    testKey = Registry.LocalMachine.OpenSubKey(AcadRegKey + "\\Applications\\" + ez__acad_app_reg_old, false);
                }
            }
            else
            {
                testKey = Registry.CurrentUser.OpenSubKey(AcadRegKey + "\\Applications\\" + ez__acad_app_reg, false);
                if (testKey == null)
                {
                    testKey = Registry.CurrentUser.OpenSubKey(AcadRegKey + "\\Applications\\" + ez__acad_app_reg_old, false);
                }
            }

            // The key is opened only to test that it exists and is closed right away.
            ret = (testKey != null);
            if (testKey != null)
            {
                testKey.Close();
            }
            return ret;
        }

        /// <summary>
        /// Checks whether the addon files are present for a Navisworks instance.
        /// </summary>
        /// <param name="nInfo">Product info.</param>
        /// <returns>True if addon files are present, false otherwise.</returns>
        private static bool AppIsRegedNavis(AcadAppInfo nInfo)
        {
            // AcadLoc already ends in a backslash from the locator, so Imports\ joins directly. A
            // matching subfolder counts only if it holds at least one file with the same name
            // prefix; an empty leftover folder does not.
            DirectoryInfo di = new DirectoryInfo(nInfo.AcadLoc + @"Imports\");
            if (di.Exists)
            {
                foreach (DirectoryInfo subdir in di.GetDirectories("DalroTec*"))
                {
                    if (subdir.GetFiles("DalroTec*").Length != 0)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Checks whether the given revit.ini file holds the addon entry.
        /// </summary>
        /// <param name="RevitPath">revit.ini path</param>
        /// <returns>True if the entry exists, false otherwise.</returns>
        public static bool AppIsRegedRevit(string RevitPath)
        {
            // Entries are numbered 1 to AcadAppCount in the ExternalApplications section; a
            // missing count reads as -1, so the loop does not run and the result is false. Names
            // are compared after trimming both sides.
            iniFile inif = iniFile.iniLoad(RevitPath);
            int loc = (int)(inif.iniGetValue("ExternalApplications", "AcadAppCount", -1));
            for (int popVar = 1; popVar <= loc; popVar++)
            {
                if (((string)inif.iniGetValue("ExternalApplications", "AcadApp" + popVar.ToString(), "")).Trim() == ez__rev_addin_class.Trim())
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Checks for the current or previous .addin file in both %CommonAppData% and %AppData% folders.
        /// </summary>
        /// <param name="RevitYear"></param>
        /// <returns>True if an .addin file exists.</returns>
        public static bool AppIsRegedRevitAddin(string RevitYear)
        {
            // The current file name is checked in the common and per-user Addins folders for the
            // year before the older name, and any one of the four files present counts as
            // registered.
            FileInfo fi = new FileInfo(EZ__rev24_addin_RegPathCommon + RevitYear + @"\" + ez__rev_addin_file);
            FileInfo fi4 = new FileInfo(EZ__rev24_addin_RegPathUser + RevitYear + @"\" + ez__rev_addin_file);

            if (fi.Exists || fi4.Exists)
            {
                return true;
            }
            else
            {
                fi = new FileInfo(EZ__rev24_addin_RegPathCommon + RevitYear + @"\" + ez__rev_addin_file_old);
                fi4 = new FileInfo(EZ__rev24_addin_RegPathUser + RevitYear + @"\" + ez__rev_addin_file_old);
                if (fi.Exists || fi4.Exists)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Writes the addon loader entries for an AutoCAD product.
        /// </summary>
        /// <param name="RegHive">1 for LM hive, otherwise CU hive.</param>
        /// <param name="AcadRegKey">Product subkey name.</param>
        /// <param name="DllPath">Addon dll path.</param>
        /// <param name="LoadCtrls">Load control flags.</param>
        public static void RegisterApplicationAcad(int RegHive, string AcadRegKey, string DllPath, int LoadCtrls)
        {
            RegistryKey appKey = null;
            // An empty application name, product key or addon path stops registration with a
            // message and writes nothing.
            if (string.IsNullOrEmpty(ez__acad_app_reg) || string.IsNullOrEmpty(AcadRegKey) || string.IsNullOrEmpty(DllPath))
            {
                if (!msgboxsuppressed)
                {
                    DialogResult RetValue = MessageBox.Show(string.Concat(new string[] { "One of the registry values are empty; activation of the Addon failed.", Environment.NewLine, "Registry values:", Environment.NewLine, "AcadAppVal = ", ez__acad_app_reg, Environment.NewLine, "AcadRegKey = ", AcadRegKey, Environment.NewLine, "DllPath = ", DllPath }));
                }
            }
            else
            {
                try
                {
                    if (RegHive == 1)
                    {
                        // CreateSubKey opens the key if it already exists, so the values below
                        // overwrite a previous registration under the same name.
                        appKey = Registry.LocalMachine.CreateSubKey(AcadRegKey + "\\Applications\\" + ez__acad_app_reg);
                    }
                    else
                    {
                        appKey = Registry.CurrentUser.CreateSubKey(AcadRegKey + "\\Applications\\" + ez__acad_app_reg);
                    }
                    appKey.SetValue("DESCRIPTION", ez__rev_addin_name, RegistryValueKind.String);
                    appKey.SetValue("LOADER", DllPath, RegistryValueKind.String);
                    // LOADCTRLS gets the caller's flags, 2 from AutoMode, and MANAGED 1;
                    // DESCRIPTION holds the addon name and LOADER the full addon path.
                    appKey.SetValue("LOADCTRLS", LoadCtrls.ToString(), RegistryValueKind.DWord);
                    appKey.SetValue("MANAGED", 1, RegistryValueKind.DWord);
                    appKey.Close();
                }
                catch (Exception ex)
                {
                    if (!msgboxsuppressed)
                    {
                        DialogResult RetValue = MessageBox.Show(ex.Message);
                    }
                }
            }
        }

        /// <summary>
        /// Appends the addon autoload entries to the given revit.ini file.
        /// </summary>
        /// <param name="RevitPath">Revit.ini path</param>
        /// <param name="DllPath">Addon dll path</param>

        public static void RegisterApplicationRevit(string RevitPath, string DllPath)
        {
            string regGroup = "ExternalApplications";
            if (string.IsNullOrEmpty(ez__rev_addin_class) || string.IsNullOrEmpty(RevitPath) || string.IsNullOrEmpty(DllPath))
            {
                if (!msgboxsuppressed)
                {
                    DialogResult RetValue = MessageBox.Show("One of the registry values are empty; activation of the Addon failed.");
                }
            }
            else
            {
                try
                {
                    // The new entry is numbered one past the current count, read with a default of
                    // 0. Example: AcadAppCount 3 becomes 4, and AcadApp4, AcadDLL4 and
                    // AcadDLLData4 are written. No check for an existing entry is made here;
                    // AutoMode reaches it only for products not flagged as registered.
                    iniFile inif = iniFile.iniLoad(RevitPath);
                    object curCnt = inif.iniGetValue("ExternalApplications", "AcadAppCount", 0);
                    int curInt;
                    int popVar = 1;
                    curInt = Convert.ToInt32(curCnt) + popVar;
                    inif.iniSetValue(regGroup, "AcadAppCount", curInt);
                    inif.iniSetValue(regGroup, "AcadApp" + curInt.ToString(), ez__rev_addin_class);
                    inif.iniSetValue(regGroup, "AcadDLL" + curInt.ToString(), DllPath);
                    inif.iniSetValue(regGroup, "AcadDLLData" + curInt.ToString(), ez__rev_addin_name);
                }
                catch (Exception ex)
                {
                    if (!msgboxsuppressed)
                    {
                        DialogResult RetValue = MessageBox.Show(ex.Message);
                    }
                }
            }
        }

        /// <summary>
        /// Writes the .addin manifest to the %CommonAppData% Revit folder of the given year.
        /// </summary>
        /// <param name="DllPath">Addon dll file path</param>
        /// <param name="RevitYear">ex: 2015, 2016, </param>
        public static void RegisterApplicationRevitAddin(string DllPath, string RevitYear)
        {
            // Only the common Addins folder is written, while the check and removal methods also
            // look at the per-user folder.
            string addinRegRevit = EZ__rev24_addin_RegPathCommon + RevitYear + @"\";
            if (!Directory.Exists(addinRegRevit))
            {
                try
                {
                    // GetDirectoryName drops the trailing backslash, so the year folder itself is
                    // created, e.g. ...\Addins\2022\ becomes ...\Addins\2022. A failure is
                    // reported here and then caught again by the existence check below.
                    DirectoryInfo diFoldPath = Directory.CreateDirectory(Path.GetDirectoryName(addinRegRevit));
                }
                catch (Exception ex)
                {
                    if (!msgboxsuppressed)
                    {
                        DialogResult RetValue = MessageBox.Show(string.Concat(new string[] { "Error in creating new directory at ", EZ__rev24_addin_RegPathCommon, RevitYear, ". Use ", RevitYear, " permissions elevated to administrator level. Then run a valid registration method until the error emerges after the batch process. ", ex.Message }));
                    }
                }
            }
            // Rechecked so that a failed creation ends in an error message instead of a write
            // attempt.
            if (Directory.Exists(addinRegRevit))
            {
                try
                {
                    // Overwrite .addin file at the %CommonAppData% folder
                    StreamWriter SWFileCommon = new StreamWriter(EZ__rev24_addin_RegPathCommon + RevitYear + @"\" + ez__rev_addin_file, false, new UTF8Encoding(false));

                    // The writer was opened with append false, so an earlier file of the same name
                    // is replaced; UTF8Encoding(false) writes no byte-order mark, and the
                    // declaration on this line names UTF-8 to match.
                    SWFileCommon.WriteLine("<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"no\" ?>");
                    SWFileCommon.WriteLine("<RevitAddIns>");
                    SWFileCommon.WriteLine("  <AddIn Type=\"Application\">");
                    SWFileCommon.WriteLine("	  <Name>" + ez__rev_addin_name + "</Name>");
                    SWFileCommon.WriteLine("	  <AddInId>" + ez__rev_addin_id + "</AddInId>");
                    SWFileCommon.WriteLine("	  <Description>" + ez__acad_app_reg + "</Description>");
                    SWFileCommon.WriteLine("	  <FullClassName>" + ez__rev_addin_class + "</FullClassName>");
                    // Assembly gets the full addon path from GetProperDll, and FullClassName the
                    // loader class name held in ez__rev_addin_class.
                    SWFileCommon.WriteLine("	  <Assembly>" + DllPath + "</Assembly>");
                    SWFileCommon.WriteLine("	  <VendorId>" + ez__rev_addin_vendor_id + "</VendorId>");
                    SWFileCommon.WriteLine("	  <VendorDescription>" + ez__rev_addin_vendor_desc + "</VendorDescription>");
                    SWFileCommon.WriteLine("  </AddIn>");
                    SWFileCommon.WriteLine("</RevitAddIns>");

                    // Clean up
                    SWFileCommon.Flush();
                    SWFileCommon.Close();
                    SWFileCommon.Dispose();
                }
                catch (Exception ex)
                {
                    if (!msgboxsuppressed)
                    {
                        MessageBox.Show(string.Concat(new string[] { "Error while accessing common app folder ", Environment.NewLine, EZ__rev24_addin_RegPathCommon, RevitYear, @"\", ez__rev_addin_file, Environment.NewLine, ex.Message }));
                    }
                }
            }
            else
            {
                if (!msgboxsuppressed)
                {
                    DialogResult RetValue = MessageBox.Show(string.Concat(new string[] { "Error while accessing common app folder ", Environment.NewLine, EZ__rev24_addin_RegPathCommon, RevitYear, " is not a valid directory." }));
                }
            }
        }

        /// <summary>
        /// Copies the addon and its dependencies into the folders of a Navisworks instance.
        /// </summary>
        /// <param name="nInfo">Product info.</param>
        /// <param name="dllPath">Addon dll path.</param>
        public static void RegisterApplicationNavis(AcadAppInfo nInfo, string dllPath)
        {
            // Builds three folders under the install folder: Imports\, a subfolder named after the
            // addon file minus its extension, and Dependencies\. Example: for a file named A.B.20
            // the extension is .20, so the subfolder is Imports\A.B\. These steps sit outside the
            // try, so a failure here leaves the method as an exception.
            FileInfo dll_FInfo = new FileInfo(dllPath);
            DirectoryInfo importDirInfo = new DirectoryInfo(nInfo.AcadLoc + @"Imports\");
            if (!importDirInfo.Exists)
            {
                importDirInfo.Create();
            }

            DirectoryInfo dirInfo = new DirectoryInfo(nInfo.AcadLoc + @"Imports\" + dll_FInfo.Name.Substring(0, dll_FInfo.Name.Length - dll_FInfo.Extension.Length) + @"\");
            if (!dirInfo.Exists)
            {
                dirInfo.Create();
            }

            DirectoryInfo depDirInfo = new DirectoryInfo(nInfo.AcadLoc + @"Dependencies\");
            if (!depDirInfo.Exists)
            {
                depDirInfo.Create();
            }

            try
            {
                // The addon file is overwritten in its subfolder, then companion libraries are
                // copied from the folder the addon file sits in; CopyIfExists skips any that are
                // missing.
                dll_FInfo.CopyTo(dirInfo.FullName + dll_FInfo.Name, true);
                DirectoryInfo buildDirInfo = new DirectoryInfo(dll_FInfo.DirectoryName);

                CopyIfExists(buildDirInfo.FullName + @"\AreaFill.dll", dirInfo.FullName + "AreaFill.dll");
                CopyIfExists(buildDirInfo.FullName + @"\AreaBoundary.dll", dirInfo.FullName + "AreaBoundary.dll");
                CopyIfExists(buildDirInfo.FullName + @"\AreaCalc.dll", dirInfo.FullName + "AreaCalc.dll");
                CopyIfExists(buildDirInfo.FullName + @"\Distance3D.dll", dirInfo.FullName + "Distance3D.dll");
                CopyIfExists(buildDirInfo.FullName + @"\Distance3.dll", dirInfo.FullName + "Distance3.dll");
                CopyIfExists(buildDirInfo.FullName + @"\Distance4.dll", dirInfo.FullName + "Distance4.dll");
                CopyIfExists(buildDirInfo.FullName + @"\DistanceZ.dll", dirInfo.FullName + "DistanceZ.dll");
                CopyIfExists(buildDirInfo.FullName + @"\Elevate3.dll", dirInfo.FullName + "Elevate3.dll");

                // Shared.dll and Shared.UI.dll are placed both beside the addon and in
                // Dependencies.
                CopyIfExists(buildDirInfo.FullName + @"\Shared.dll", dirInfo.FullName + "Shared.dll");
                CopyIfExists(buildDirInfo.FullName + @"\Shared.dll", depDirInfo.FullName + "Shared.dll");
                CopyIfExists(buildDirInfo.FullName + @"\Shared.UI.dll", dirInfo.FullName + "Shared.UI.dll");
                CopyIfExists(buildDirInfo.FullName + @"\Shared.UI.dll", depDirInfo.FullName + "Shared.UI.dll");

                // Version-specific libraries come from a Navis plus version folder beside the
                // addon file, each version with its own list of Api files; a version without a
                // case copies none.
                switch (nInfo.AcadVersion)
                {
                    case "15":
                        CopyNavisDependencies(buildDirInfo.FullName + @"\Navis15\", depDirInfo.FullName, new string[] { "Api.dll", "Api.Controls.dll", "Api.Data.dll", "Api.Resources.dll" });
                        break;
                    case "16":
                        CopyNavisDependencies(buildDirInfo.FullName + @"\Navis16\", depDirInfo.FullName, new string[] { "Api.dll", "Api.Controls.dll", "Api.Data.dll", "Api.Resources.16.dll" });
                        break;
                    case "17":
                        CopyNavisDependencies(buildDirInfo.FullName + @"\Navis17\", depDirInfo.FullName, new string[] { "Api.17.dll" });
                        break;
                    case "18":
                        CopyNavisDependencies(buildDirInfo.FullName + @"\Navis18\", depDirInfo.FullName, new string[] { "Api.18.dll" });
                        break;
                    case "19":
                        CopyNavisDependencies(buildDirInfo.FullName + @"\Navis19\", depDirInfo.FullName, new string[] { "Api.19.dll" });
                        break;
                    case "20":
                        CopyNavisDependencies(buildDirInfo.FullName + @"\Navis20\", depDirInfo.FullName, new string[] { "Api.20.dll", "Api.Controls.20.dll" });
                        break;
                    case "21":
                        CopyNavisDependencies(buildDirInfo.FullName + @"\Navis21\", depDirInfo.FullName, new string[] { "Api.21.dll", "Api.Controls.21.dll" });
                        break;
                }
            }
            catch (Exception ex)
            {
                if (!msgboxsuppressed)
                {
                    MessageBox.Show("Error on destination directory build." + Environment.NewLine + ex.Message);
                }
            }
        }

        /// <summary>
        /// srcDir and destDir must end in a backslash, since file names are appended directly.
        /// Core, Core.UI, the version files and the Common files are overwritten whenever present,
        /// while Geometry, Interop, Licensing and Reporting go through CopyDLLChk and replace an
        /// existing copy only when the source is newer.
        /// </summary>
        private static void CopyNavisDependencies(string srcDir, string destDir, string[] versionFiles)
        {
            CopyIfExists(srcDir + "Core.dll", destDir + "Core.dll");
            CopyIfExists(srcDir + "Core.UI.dll", destDir + "Core.UI.dll");
            CopyDLLChk(srcDir + "Geometry.dll", destDir + "Geometry.dll");
            CopyDLLChk(srcDir + "Interop.dll", destDir + "Interop.dll");
            CopyDLLChk(srcDir + "Licensing.dll", destDir + "Licensing.dll");
            CopyDLLChk(srcDir + "Reporting.dll", destDir + "Reporting.dll");
            foreach (string versionFile in versionFiles)
            {
                CopyIfExists(srcDir + versionFile, destDir + versionFile);
            }
            CopyIfExists(srcDir + "Common.dll", destDir + "Common.dll");
            CopyIfExists(srcDir + "Common.Resources.dll", destDir + "Common.Resources.dll");
            CopyIfExists(srcDir + "Common.Text.dll", destDir + "Common.Text.dll");
        }

        /// <summary>
        /// Overwrites an existing destination; a missing source is skipped without notice, while
        /// copy failures throw to the caller.
        /// </summary>
        private static void CopyIfExists(string srcPath, string destPath)
        {
            FileInfo srcFI = new FileInfo(srcPath);
            if (srcFI.Exists)
            {
                srcFI.CopyTo(destPath, true);
            }
        }

        /// <summary>
        /// Removes the addon loader entries of an AutoCAD product.
        /// </summary>
        /// <param name="RegHive">1 for LM hive, otherwise CU hive.</param>
        /// <param name="AcadRegKey">Unregister app from key </param>

        public static void UnregisterApplicationAcad(int RegHive, string AcadRegKey)
        {

            if (!string.IsNullOrEmpty(ez__acad_app_reg))
            {
                try
                {
                    // RegHive 1 selects HKEY_LOCAL_MACHINE and any other value HKEY_CURRENT_USER,
                    // as in AppIsRegedAcad.
                    if (RegHive == 1)
                    {//LM
                        Registry.LocalMachine.DeleteSubKeyTree(AcadRegKey + "\\Applications\\" + ez__acad_app_reg);
                    }
                    else
                    {
                        Registry.CurrentUser.DeleteSubKeyTree(AcadRegKey + "\\Applications\\" + ez__acad_app_reg);
                    }
                }
                catch (Exception ex)
                {
                    // DeleteSubKeyTree throws ArgumentException when the key does not exist; only
                    // then is the older application key name tried, so one call removes at most
                    // one of the two names.
                    if (ex is ArgumentException)
                    {
                        try
                        {
                            if (RegHive == 1)
                            {
                                Registry.LocalMachine.DeleteSubKeyTree(AcadRegKey + "\\Applications\\" + ez__acad_app_reg_old);
                            }
                            else
                            {
                                Registry.CurrentUser.DeleteSubKeyTree(AcadRegKey + "\\Applications\\" + ez__acad_app_reg_old);
                            }
                        }
                        catch (Exception ex2)
                        {
                            if (!msgboxsuppressed)
                            {
                                DialogResult RetValue = MessageBox.Show(ex2.Message);
                            }
                        }
                    }
                    else
                    {
                        // Any other exception type is reported without trying the older name.
                        if (!msgboxsuppressed)
                        {
                            MessageBox.Show(ex.Message);
                        }
                    }
                }
            }
            else
            {
                if (!msgboxsuppressed)
                {
                    MessageBox.Show("AcadAppVal is empty; can't unregister.");
                }
            }
        }

        /// <summary>
        /// Removes the addon entry from the given revit.ini file.
        /// </summary>
        /// <param name="RevitPath">revit.ini path for unregistration</param>

        public static void UnregisterApplicationRevit(string RevitPath)
        {
            // iniLoad runs before the try, so a load failure propagates to the caller.
            iniFile inif = iniFile.iniLoad(RevitPath);
            int curInt = 0;
            int popVar = 0;
            int moveNum = 0;
            string regGroup = "ExternalApplications";
            if (!string.IsNullOrEmpty(ez__rev_addin_class))
            {
                try
                {
                    // Looks for the first index whose AcadApp equals the loader class name; if
                    // none matches, popVar ends at count + 1 and nothing changes. A missing count
                    // reads as -1 and also changes nothing.
                    curInt = (int)inif.iniGetValue(regGroup, "AcadAppCount", -1);
                    popVar = 1;
                    for (; popVar <= curInt; popVar++)
                    {
                        if (((string)inif.iniGetValue(regGroup, "AcadApp" + popVar.ToString(), "")).Trim() == "CALVETO_RVTADDIN.ExternalCommandLoader".Trim())
                        {
                            break;
                        }
                    }
                    if (popVar <= curInt)
                    {
                        // Later entries shift down one place so the numbering stays without gaps.
                        // Example: count 4 with the match at 2 copies entry 3 to 2 and 4 to 3,
                        // clears the three keys of entry 4 and sets the count to 3.
                        moveNum = popVar;
                        for (; moveNum < curInt; moveNum++)
                        {
                            inif.iniSetValue(regGroup, "AcadApp" + moveNum.ToString(), (inif.iniGetValue(regGroup, "AcadApp" + (moveNum + 1).ToString(), "")));
                            inif.iniSetValue(regGroup, "AcadDLL" + moveNum.ToString(), (inif.iniGetValue(regGroup, "AcadDLL" + (moveNum + 1).ToString(), "")));
                            inif.iniSetValue(regGroup, "AcadDLLData" + moveNum.ToString(), (inif.iniGetValue(regGroup, "AcadDLLData" + (moveNum + 1).ToString(), "")));
                        }
                        inif.iniSetValue(regGroup, "AcadApp" + curInt.ToString(), null);
                        inif.iniSetValue(regGroup, "AcadDLL" + curInt.ToString(), null);
                        inif.iniSetValue(regGroup, "AcadDLLData" + curInt.ToString(), null);

                        inif.iniSetValue(regGroup, "AcadAppCount", curInt - 1);
                    }
                }
                catch (Exception ex)
                {
                    if (!msgboxsuppressed)
                    {
                        DialogResult RetValue = MessageBox.Show(ex.Message);
                    }
                }
            }
            else
            {
                if (!msgboxsuppressed)
                {
                    MessageBox.Show("No Revit info found to unregister addon; Unregistration process failed.");
                }
            }
        }

        /// <summary>
        /// Deletes the current and previous .addin files from the %CommonAppData% and %AppData% folders.
        /// </summary>
        /// <param name="RevitYear"></param>

        public static void UnregisterApplicationRevitAddin(string RevitYear)
        {
            // Deletes each of the four possible manifests that exists: current and older file
            // names in both the common and per-user Addins folders for the year. Delete errors are
            // not caught and reach the caller.
            FileInfo fi = new FileInfo(EZ__rev24_addin_RegPathCommon + RevitYear + @"\" + ez__rev_addin_file);
            FileInfo fi2 = new FileInfo(EZ__rev24_addin_RegPathUser + RevitYear + @"\" + ez__rev_addin_file);
            if (fi.Exists)
            {
                fi.Delete();
            }
            if (fi2.Exists)
            {
                fi2.Delete();
            }

            fi = new FileInfo(EZ__rev24_addin_RegPathCommon + RevitYear + @"\" + ez__rev_addin_file_old);
            fi2 = new FileInfo(EZ__rev24_addin_RegPathUser + RevitYear + @"\" + ez__rev_addin_file_old);
            if (fi.Exists)
            {
                fi.Delete();
            }
            if (fi2.Exists)
            {
                fi2.Delete();
            }
        }

        /// <summary>
        /// Deletes the addon folders from the import folder of a Navisworks instance.
        /// </summary>
        /// <param name="nInfo">product info</param>

        public static void UnregisterApplicationNavis(AcadAppInfo nInfo)
        {
            // Deletes, recursively, each Imports subfolder whose name has the addon prefix, the
            // same folder pattern AppIsRegedNavis looks for; Dependencies is left untouched.
            DirectoryInfo importDirInfo = new DirectoryInfo(nInfo.AcadLoc + @"Imports\");

            if (importDirInfo.Exists)
            {
                foreach (DirectoryInfo subdir in importDirInfo.GetDirectories("DalroTec*"))
                {
                    subdir.Delete(true);
                }
            }
        }

        private static void CopyDLLChk(string srcPath, string destPath)
        {
            FileInfo destFI = new FileInfo(destPath);
            FileInfo srcFI = new FileInfo(srcPath);
            bool purgeFlag = false;
            try
            {
                if (destFI.Exists)
                {
                    FileVersionInfo srcDLLInfo = FileVersionInfo.GetVersionInfo(srcPath);
                    FileVersionInfo destDLLInfo = FileVersionInfo.GetVersionInfo(destPath);
                    // new Version throws if FileVersion is null or not in dotted numeric form; the
                    // outer catch then reports the destination path, and nothing is copied.
                    Version srcDLLVersion = new Version(srcDLLInfo.FileVersion);
                    Version destDLLVersion = new Version(destDLLInfo.FileVersion);
                    if (srcDLLVersion > destDLLVersion)
                    {
                        purgeFlag = true;
                    }
                    else if (File.GetLastWriteTime(destPath) < File.GetLastWriteTime(srcPath))
                    {
                        purgeFlag = true;
                    }
                }
                else
                {
                    purgeFlag = true;
                }

                if (purgeFlag)
                {
                    try
                    {
                        // A copy failure is reported by this inner catch, so it does not also
                        // reach the outer error message.
                        FileInfo fiTemp = srcFI.CopyTo(destPath, true);
                    }
                    catch (Exception ex)
                    {
                        if (!msgboxsuppressed)
                        {
                            DialogResult RetValue = MessageBox.Show(ex.Message);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                if (!msgboxsuppressed)
                {
                    DialogResult RetValue = MessageBox.Show(string.Concat(new string[] { "Error on checking ", Environment.NewLine, ex.Message, Environment.NewLine, destPath }));
                }
            }
        }
    }
}
