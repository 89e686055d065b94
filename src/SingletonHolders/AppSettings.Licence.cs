using System;
using DRADATOR.ADLM.Interop;

namespace SingletonHolders
{
    /// <summary>
    /// The edition and registration checks of the add-in. They ask the ADLM licence (Licensing) once and answer from it:
    /// an edition or the registration holds only while a licence is granted, valid and of a licensed type.
    /// </summary>
    public sealed partial class AppSettings
    {
        private bool licenseAsked;
        private bool licenseGranted;
        private LicenseType licenseType = LicenseType.Error;
        private int licenseMode;

        public bool duo() => Licensed();

        public bool duq() => Licensed();

        public bool GTPPro() => Licensed();

        public bool GTPMax() => Licensed();

        public bool IsRegistered() => Licensed();

        public bool dut() => Licensed();

        public bool ShowPanelsOnStartup() => Licensed();

        /// <summary>A network licence is the server's to give: nothing is registered on this machine.</summary>
        public bool IsLocked()
        {
            AskLicense();
            return licenseMode == (int)LicenseMode.NETWORK_LICENSE;
        }

        private bool Licensed()
        {
            AskLicense();
            return licenseGranted && licenseType >= LicenseType.Trial;
        }

        private void AskLicense()
        {
            if (licenseAsked)
            {
                return;
            }
            licenseAsked = true;
            Licensing licensing = Licensing.Instance();
            licensing.ResetLicensing -= OnResetLicensing;
            licensing.ResetLicensing += OnResetLicensing;
            licenseMode = licensing.getLicenseMode();
            licenseGranted = licensing.initLicense(IntPtr.Zero, PelviDex.RevitMainApp.AssemblyLocation) == (int)adlmSTATUS.ADLM_OK && licensing.checkLicenseStatus();
            licenseType = licenseGranted ? licensing.getLicenseType() : LicenseType.Error;
        }

        /// <summary>The licence server quit: the licence is asked again and the settings tell their change.</summary>
        private void OnResetLicensing(object sender, EventArgs e)
        {
            licenseAsked = false;
            Changed?.Invoke(this, e);
        }
    }
}
