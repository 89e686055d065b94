using Autodesk.AutoCAD.Internal;

namespace Services
{
    public sealed class RemoteSettings : SettingsBase
    {
        #region Singleton implementation

        #region Singleton instance

        // Singleton instance
        public static SettingsBase Instance
        {
            get
            {
                if (null == cpm)
                    cpm = new RemoteSettings();
                return cpm;
            }
        }


        #endregion Singleton instance

        #endregion


        // Default constructor
        private RemoteSettings()
        {
            cpl = string.Empty;
        }

        static RemoteSettings()
        {
            cpk = true;
        }

        public string SessionToken => bjx.mak();
        public bool IsAvailable => bcq.llc();
        public string FallbackValue => null;
        public string ServiceUrl { set { if (cpn != value) cpl = string.Empty; cpn = value; } }

        public string ServiceResponse 
        { 
            get 
            { 
                if (IsAvailable) 
                {
                    if (chu.nyk(cpl)) cpl = bes.lps(cpn, null, HttpMethod.Post, WebServiceRequestParsingMode.Json, "", ""); 
                }
                return cpl;
            } 
        }
    }
}
