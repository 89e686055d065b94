/*
 * Wraps the native adlmapi licensing calls behind one shared instance reached through Instance.
 * Startup runs initializeAdlmAPI or its Open variant, then configureAdlm, then a license call that
 * fills an unmanaged license slot. checkLicenseStatus and getLicenseType later read that slot and
 * the info cache, and terminateAdlmAPI releases the cache, the license and the handle in that
 * order. The three unmanaged pointer fields carry the state between these calls and are nulled
 * whenever they are freed. Registry helpers read the license mode, the serial number and the
 * license file path from the product's HKLM keys.
 */
using System;
using System.Linq;
using System.Text;
using System.Runtime.InteropServices;
using System.IO;
using System.Windows.Forms;
using System.Security;
using System.Security.Permissions;

namespace DRADATOR.ADLM.Interop
{
	public unsafe partial class Licensing
    {
        /// <summary>
        /// Set by initializeAdlmAPI when the API reports ADLM_MVP_OPENMP_WITH_MULTIPLE_APPDOMAINS,
        /// a status that still fails initialization.
        /// </summary>
        public static bool CrossedStreams;
        /// <summary>
        /// Raw status of the latest adlmapi.matocetnysrpatdne call. It is stored before any success
        /// check, so it also holds failure codes.
        /// </summary>
        public static int LastError;

        /// <summary>
        /// Each points at an HGlobal block that the API fills. Callers read only its first int, as
        /// the id passed to later adlmapi calls. Null means the block is not allocated or was
        /// already freed.
        /// </summary>
        private void** m_pAdlmHandle;
        private void** m_pAdlmLicense;
        /// <summary>
        /// Only terminateAdlmAPI frees this block. getLicenseType reads it without a null test, so
        /// the block must be filled first.
        /// </summary>
        private adlmLICENSEINFO* m_pAdlmLicInfoCache;

		#region public interface
        /// <summary>
        /// Returns the instance created once by the static initializer of mLicense.
        /// </summary>
        public static Licensing Instance()
        {
            return mLicense;
        }

        /// <summary>
        /// Succeeds only if initialization returns ADLM_OK or ADLM_LAUNCH_LAST_EXE and
        /// configureAdlm then returns ADLM_OK. A failure at either step yields ADLM_WAIT, not the
        /// real status.
        /// </summary>
        public int initLicense(ValueType hwnd, string appPath)
        {
            int retval = (int)initializeAdlmAPI();

            if (retval == (int)adlmSTATUS.ADLM_OK || retval == (int)adlmSTATUS.ADLM_LAUNCH_LAST_EXE)
            {
                retval = (int)(configureAdlm(hwnd));
                if (retval != (int)adlmSTATUS.ADLM_OK)
                {
                    return (int)adlmSTATUS.ADLM_WAIT;
                }
               

                 unsafe
                {
                    // Pointer-sized slot that the license call fills; the handle id passed with it
                    // is the first int of m_pAdlmHandle.
                    m_pAdlmLicense = (void**)Marshal.AllocHGlobal(sizeof(IntPtr));
                    retval = (int)adlmapi.iclmbavddenantethacourt(*(int*)m_pAdlmHandle, m_pAdlmLicense);
                    if (((int)adlmSTATUS.ADLM_OK) != retval)
                    {
                        // terminateAdlmAPI(false, false) frees the license slot but leaves the API
                        // handle open. The caller gets the fixed code 16320 instead of the API
                        // status.
                        terminateAdlmAPI(false, false);
                        retval = 16320;
                    }
                    return (retval);
                }
            }
            return (int)adlmSTATUS.ADLM_WAIT;
        }

        /// <summary>
        /// Same sequence as initLicense, except that initialization goes through
        /// initializeAdlmAPIOpen instead of picking a method from the registry mode.
        /// </summary>
        public int initLicenseStandalone(ValueType hwnd, string appPath)
        {
            int retval = (int)initializeAdlmAPIOpen();

            if (retval == (int)adlmSTATUS.ADLM_OK || retval == (int)adlmSTATUS.ADLM_LAUNCH_LAST_EXE)
            {
                retval = (int)(configureAdlm(hwnd));
                if (retval != (int)adlmSTATUS.ADLM_OK)
                {
                    return (int)adlmSTATUS.ADLM_WAIT;
                }


                 unsafe
                {
                    m_pAdlmLicense = (void**)Marshal.AllocHGlobal(sizeof(IntPtr));
                    retval = (int)adlmapi.iclmbavddenantethacourt(*(int*)m_pAdlmHandle, m_pAdlmLicense);
                    if (((int)adlmSTATUS.ADLM_OK) != retval)
                    {
                        terminateAdlmAPI(false, false);
                        retval = 16320;
                    }
                    return (retval);
                }
            }
     
            return (int)adlmSTATUS.ADLM_WAIT;
        }

        /// <summary>
        /// isCrash matters only when closeAPI is true. With closeAPI false, just the info cache and
        /// the license slot are released.
        /// </summary>
        public void closeLicense([MarshalAs(UnmanagedType.U1)] bool isCrash, [MarshalAs(UnmanagedType.U1)] bool closeAPI)
        {
            terminateAdlmAPI(isCrash, closeAPI);
        }

        public String getErrorInfo()
        {
			return "License could not be retrieved.";
        }

        public LicenseType getLicenseType()
        {
			unsafe
            {
                // NOT_APPLICABLE and Evaluation both map to Unknown. Any value not listed here
                // maps to Error.
                switch (m_pAdlmLicInfoCache->eLicenseType)
                {
                    default:
						return LicenseType.Error;
                    case adlmLICENSETYPE.adlmLICENSETYPE_NOT_APPLICABLE:
                    case adlmLICENSETYPE.adlmLICENSETYPE_Evaluation:
                        return LicenseType.Unknown;
                    case adlmLICENSETYPE.adlmLICENSETYPE_COMMERCIAL:
						return LicenseType.Commercial;
                    case adlmLICENSETYPE.adlmLICENSETYPE_EDUCATIONAL:
						return LicenseType.Educational;
                    case adlmLICENSETYPE.adlmLICENSETYPE_STUDENT:
						return LicenseType.Student;
                    case adlmLICENSETYPE.adlmLICENSETYPE_NOT_FOR_RESALE:
						return LicenseType.NotForResale;
                    case adlmLICENSETYPE.adlmLICENSETYPE_TRIAL:
                        return LicenseType.Trial;
                }
            }
        }

        public void logLicenseInfo()
        {
        }

	    // This is used to determine how the product says it is licensed
		// based on what it has placed in the registry.

        public int getLicenseMode()
        {
			int iRetVal = (int) LicenseMode.STANDALONE_LICENSE;
			String pCADPath = Licensing.Instance().getProductRegKey();

            // Reads the integer Config under the Adlm key, and only 0 is remapped. For example, a
            // stored 59 returns 59 (MSSA_LICENSE) and a stored 0 returns 42 (STANDALONE_LICENSE).
            // Other numbers pass through unchecked.
            iRetVal = JalreTec.RegistryUtils.GetInt(JalreTec.RegistryUtils.Hive.LocalMachine, pCADPath, "Config");

            return (iRetVal == 0) ? (int)LicenseMode.STANDALONE_LICENSE : iRetVal;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public Boolean checkLicenseStatus()
        {
			// A missing license slot counts as not licensed. Otherwise only a zero result from
			// oslllicovtelheckwsanys counts, the same test terminateAdlmAPI applies before
			// releasing the license.
			if ((m_pAdlmLicense != null) && ((int)adlmapi.oslllicovtelheckwsanys(*(int*)m_pAdlmLicense) == 0))
			{
				return true;
			}

			return false;
		}

        public String getProductRegKey()
        {
            // Product key under HKLM plus Adlm. getAdlmLicensePath builds the same string on its
            // own, so the two must change together.
            return @"Software\Autodesk\Autodesk Point Layout\2021" + "\\" + "Adlm";
		}

        public event EventHandler<EventArgs> ResetLicensing;
        /// <summary>
        /// The handler is copied to a local first, so an unsubscribe between the null test and the
        /// call cannot cause a null invocation.
        /// </summary>
        protected void raise_ResetLicensing(Object value0, EventArgs value1) { EventHandler<System.EventArgs> evnt = ResetLicensing; if (evnt != null) evnt(value0, value1); }

        #endregion public interface

		#region private members
         public UInt32 validateSerialNumber(String prefix, String serial)
        {
			UInt32 retval = (UInt32)(adlmSTATUS.ADLM_INVALID_SERIAL_NUM);

            // Every check must pass, or the result stays ADLM_INVALID_SERIAL_NUM: the prefix must
            // be exactly 3 digits and the serial exactly 8. For example, "123" and "45678901"
            // reach validateNumber(123, 45678901). Eight digits stay below Int32.MaxValue, so the
            // parse cannot overflow.
            if (prefix != null && serial != null)
                if (prefix.Length == 3 && serial.Length == 8)
                    if ((new System.Text.RegularExpressions.Regex(@"^\d+$")).IsMatch(prefix))
                        if ((new System.Text.RegularExpressions.Regex(@"^\d+$")).IsMatch(serial))
                        {
                            Int32 iPrefix, iSerial = 0;
                            iPrefix = Int32.Parse(prefix);
                            iSerial = Int32.Parse(serial);
                            // A failed numeric check reports ADLM_INTERNAL_ERROR, which keeps it
                            // distinct from the format error above.
                            retval = (UInt32)(validateNumber(iPrefix, iSerial) ? adlmSTATUS.ADLM_OK : adlmSTATUS.ADLM_INTERNAL_ERROR);
                        }
			return retval;
		}

        public Int32 SetSerialNumberToReg(String prefix, String serial)
        {
			Microsoft.Win32.RegistryKey pKeyProductConfig = null;
            String sSubKey;

            try
            {
                sSubKey = @"Software\Autodesk\Autodesk Point Layout\2021";
                sSubKey += "\\" + "ProductInfo";
                // The key is opened writable, or created when it is absent. Writing under HKLM
                // usually needs elevated rights, and any exception in this block becomes
                // ADLM_INTERNAL_ERROR.
                pKeyProductConfig = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(sSubKey, true); //Open Subkey with write access
                if (pKeyProductConfig == null)
                    pKeyProductConfig = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(sSubKey); //create subkey with write access

                // Both values are stored as strings exactly as given, without the format checks of
                // validateSerialNumber.
                pKeyProductConfig.SetValue("SerialPrefix", prefix);
                pKeyProductConfig.SetValue("SerialNumber", serial);
            }
            catch (Exception)
            {
                return (Int32)(adlmSTATUS.ADLM_INTERNAL_ERROR);
            }
            return (Int32)(adlmSTATUS.ADLM_OK);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public Boolean adlmFlexServerQuit()
		{
			// Raises ResetLicensing on the shared instance, not on this one, with a null sender.
			// The result is always true.
			Licensing adlm = Licensing.mLicense;
            EventHandler<System.EventArgs> evnt = adlm.ResetLicensing;
            if (evnt != null)
            {
                evnt(null, EventArgs.Empty);
            }
            return true;
		}

        public event EventHandler LicenseServerQuit;

        protected void raise_LicenseServerQuit(Object value0, EventArgs value1) { EventHandler evnt = LicenseServerQuit; if (evnt != null) evnt(value0, value1); }

        /// <summary>
        /// All three pointers start null, so terminateAdlmAPI and checkLicenseStatus skip anything
        /// that was never allocated.
        /// </summary>
        protected Licensing()
        {
            m_pAdlmHandle = null;
            m_pAdlmLicense = null;
            m_pAdlmLicInfoCache = null;
		}

        protected adlmSTATUS initializeAdlmAPI()
        {
			adlmSTATUS status = 0;
			adlmLICENSE_METHOD nOption = adlmLICENSE_METHOD.adlmLICENSE_METHOD_NETWORK;
            // Mode 42 selects standalone and 59 selects MSSA. Any other value, such as 25, 195 or
            // 200, keeps the network default. getLicenseMode runs up to twice, once for each
            // comparison.
            if ((int)LicenseMode.STANDALONE_LICENSE == getLicenseMode())
            {
                nOption = adlmLICENSE_METHOD.adlmLICENSE_METHOD_STANDALONE;
            }
            else
            {
                if ((int)LicenseMode.MSSA_LICENSE == getLicenseMode())
                {
                	nOption = adlmLICENSE_METHOD.adlmLICENSE_METHOD_MSSA;
                }
            }
            unsafe
            {
                m_pAdlmHandle = (void**)Marshal.AllocHGlobal(sizeof(IntPtr));
                // The API writes its handle into the new pointer-sized block, and the status is
                // recorded in LastError before any branch.
                status = adlmapi.matocetnysrpatdne(m_pAdlmHandle, nOption);
                
                LastError = (int)status;
                // This status only sets CrossedStreams and then falls into the failure path below,
                // which frees the handle block.
                if (status == adlmSTATUS.ADLM_MVP_OPENMP_WITH_MULTIPLE_APPDOMAINS)
                {
                    CrossedStreams = true;
                }
                else
                    if (status == adlmSTATUS.ADLM_ALL_LICENSES_BORROWED)
                    {
                        // When all licenses are borrowed, the result comes entirely from
                        // initializeAdlmAPIOpen, and the cleanup below is not reached.
                        return initializeAdlmAPIOpen();
                    }
                if (status != adlmSTATUS.ADLM_OK)
                {

                    // Freeing and nulling the block on failure keeps terminateAdlmAPI from closing
                    // a handle the API never opened.
                    Marshal.FreeHGlobal((IntPtr)m_pAdlmHandle);
                    m_pAdlmHandle = null;

                    return status;
                }
            }
            return adlmSTATUS.ADLM_OK;
        }

        protected void terminateAdlmAPI([MarshalAs(UnmanagedType.U1)] bool isCrash, [MarshalAs(UnmanagedType.U1)] bool closeAPI)
        {
            unsafe
            {
                // Releases in order: the info cache, then the license slot, then the API handle
                // only when closeAPI is true. Each pointer is nulled after it is freed, so a
                // repeated call skips the parts already released.
                if (m_pAdlmLicInfoCache != null)
                {
                    {
                        // The string fields at byte offsets 32, 40 and 48 go to
                        // osthlikimsitittumsirtefne only when their first int is nonzero. These
                        // offsets must match the native adlmLICENSEINFO layout.
                        adlmLICENSEINFO* p = (adlmLICENSEINFO*)((byte*)m_pAdlmLicInfoCache + 32);
                        if (*(int*)p != 0)
                        {
                            adlmapi.osthlikimsitittumsirtefne((adlmSTRING*)p);
                        }
                        p = (adlmLICENSEINFO*)((byte*)m_pAdlmLicInfoCache + 40);
                        if (*(int*)p != 0)
                        {
                            adlmapi.osthlikimsitittumsirtefne((adlmSTRING*)p);
                        }
                        p = (adlmLICENSEINFO*)((byte*)m_pAdlmLicInfoCache + 48);
                        if (*(int*)p != 0)
                        {
                            adlmapi.osthlikimsitittumsirtefne((adlmSTRING*)p);
                        }
                    }

                    Marshal.FreeHGlobal((IntPtr)m_pAdlmLicInfoCache);
                    m_pAdlmLicInfoCache = null;
                }

                if (m_pAdlmLicense != null)
                {
                    // Only a license that passes the zero-status check is released through
                    // ydlllicyndidonete and ofllligitserhachout. The slot itself is freed either
                    // way.
                    if ((int)adlmapi.oslllicovtelheckwsanys(*(int*)m_pAdlmLicense) == 0)
                    {
                        adlmapi.ydlllicyndidonete(*(int*)m_pAdlmLicense);
                        adlmapi.ofllligitserhachout(*(int*)m_pAdlmLicense);
                    }
                    Marshal.FreeHGlobal((IntPtr)m_pAdlmLicense);
                    m_pAdlmLicense = null;
                }

                if (m_pAdlmHandle != null && closeAPI == true)
                {
					adlmapi.jkndsandrenlose(*(int*)m_pAdlmHandle);

                    // isCrash adds euwmvmkwkkqozxafwpje between jkndsandrenlose and ecknslaysep.
                    // All three run only on the closeAPI path.
                    if (isCrash)
                    {
                        adlmapi.euwmvmkwkkqozxafwpje();
                    }

					adlmapi.ecknslaysep();
                    Marshal.FreeHGlobal((IntPtr)m_pAdlmHandle);
                    m_pAdlmHandle = null;
                }
            }
		}

        protected String getAdlmResourcePath()
        {
			String localValue = String.Empty;
            unsafe
            {
                // 520 bytes hold 260 UTF-16 chars, which matches the size passed to
                // GetModuleFileNameW.
                char* buffer = (char*)Marshal.AllocHGlobal(520);

				NativeMethods.GetModuleFileNameW(NativeMethods.GetCurrentModule(), buffer, 260);

				// Writing a zero at the last backslash cuts off the file name. new String(char*)
				// reads only up to that zero, which gives the module's folder.
				char* p = NativeMethods.wcsrchr(buffer, '\\');
				if (p != null)
				{
					*p = (char)0;
				}
				String module = new String(buffer);
				// Standard (install) path
                localValue = module + @"\" + "AdlmRes\\en-US";
				if (Directory.Exists(localValue))
					return localValue;

				//Quickstart build?
                localValue = module + @"\" + "en-US";
				if (Directory.Exists(localValue))
					return localValue;

				// Go up a level to try the "expanded" location.
				p = NativeMethods.wcsrchr(buffer, '\\');
				// A second cut moves up to the parent folder. For example, with D:\a\b\m.dll the
				// probes are D:\a\b\AdlmRes\en-US, D:\a\b\en-US, D:\a\AdlmRes\en-US, then
				// D:\a\en-US.
				if (p != null)
				{
					*p = (char)0;
				}
				module = new String(buffer);
				// Standard (install) path
                localValue = module + @"\" + "AdlmRes\\en-US";
				if (Directory.Exists(localValue))
					return localValue;
				// Quickstart build?
                localValue = module + @"\" + "en-US";
				if (Directory.Exists(localValue))
					return localValue;

                Marshal.FreeHGlobal((IntPtr)buffer);
            }

			// Empty when none of the four folders exists.
			return String.Empty ;
		}

        protected String getAdlmErrorLogFilename()
        {
			String localValue = System.Environment.GetFolderPath( System.Environment.SpecialFolder.CommonApplicationData);
            localValue += @"\";
			localValue += @"Autodesk";
            localValue += @"\Adlm\" + "CALVETO2021";
            // No separator precedes Adlm.log, so the file name is the product tag followed by
            // Adlm.log, inside the Adlm folder under CommonApplicationData.
            localValue += "Adlm.log";
            return localValue;
		}

        private IntPtr getResourceInstance()
		{
            return (IntPtr)0;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        private Boolean isNumeric(String lpcode)
        {
			// True only for a non-empty run of digits. Regex.IsMatch throws ArgumentNullException
			// for null.
			return (new System.Text.RegularExpressions.Regex(@"^\d+$")).IsMatch(lpcode) ? true : false ;
		}

        private String GetSerialNumberFromReg()
        {
            String SerialNumber;
			Microsoft.Win32.RegistryKey reg;
			String sSubKey;
            String defaultValue = "000-00000000";

			sSubKey = @"Software\Autodesk\Autodesk Point Layout\2021";
			sSubKey += "\\" + "ProductInfo";
			reg = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(sSubKey);
			if(reg!=null)
			{
				// Each missing value is replaced by the full default on its own. For example,
				// prefix 123 with no SerialNumber gives 123-000-00000000, and a missing key gives
				// 000-00000000.
				SerialNumber = reg.GetValue("SerialPrefix",defaultValue).ToString();
				SerialNumber += "-";
				SerialNumber += reg.GetValue("SerialNumber",defaultValue).ToString();
				
				return SerialNumber;
            }
            return defaultValue;
        }

        private String getAdlmLicensePath()
        {
            // if environmental variable, ignore the registry setting. adlmapi will find
            // then environmental variable itself - if keep setting from the registry here it will overwrite
            // user explicitly set environmental variable
            String strTmp = JalreTec.RegistryUtils.CheckEnvironVar();

			if (!String.IsNullOrEmpty(strTmp))
				return "";

			//First check whether an explicit license path was set in the product's configuration.
            String strRegLoc = @"Software\Autodesk\Autodesk Point Layout\2021";
			strRegLoc += "\\" + "Adlm";
			String pLicensePath;
            pLicensePath = JalreTec.RegistryUtils.GetString(JalreTec.RegistryUtils.Hive.LocalMachine, strRegLoc, "LicFilePath");
			// A LicFilePath equal to the literal ADSKFLEX_LICENSE_FILE also yields an empty
			// result, which leaves the lookup to adlmapi.
			if (!String.IsNullOrEmpty(pLicensePath))
			{
                // check if not set to ADSKFLEX_LICENSE_FILE
                if (pLicensePath == @"ADSKFLEX_LICENSE_FILE")
					return "";
			}

            String vKey = "LicFilePath";
            // The registry value, possibly empty, goes through VerifyLicPathfile with false. The
            // shipped-file check below passes true, with the same key and value name.
            pLicensePath = JalreTec.RegistryUtils.VerifyLicPathfile(pLicensePath, false, strRegLoc, vKey);
			//Return only a non-empty value that has been verified.
			if (!String.IsNullOrEmpty(pLicensePath))
				return pLicensePath;

			//Second, check for the hardcoded location of a LICPATH.LIC file shipped alongside binaries.
			unsafe
			{
                char* buffer = (char*)Marshal.AllocHGlobal(520);

				NativeMethods.GetModuleFileNameW(NativeMethods.GetCurrentModule(), buffer, 260);

				char* p = NativeMethods.wcsrchr(buffer, '\\');
				if (p != null)
				{
					*p = (char)0;
				}
				String module = new String(buffer);
				// Uses the same folder cut as getAdlmResourcePath, so the candidate is LICPATH.LIC
				// beside the module. Whatever VerifyLicPathfile returns is the final result.
				module += "\\" + "LICPATH.LIC";

                return JalreTec.RegistryUtils.VerifyLicPathfile(module, true, strRegLoc, vKey);
			}
        }


        /// <summary>
        /// Created during type initialization. Instance and adlmFlexServerQuit both use this one
        /// object.
        /// </summary>
        private static Licensing mLicense = new Licensing();

        #endregion private members
    }
}
