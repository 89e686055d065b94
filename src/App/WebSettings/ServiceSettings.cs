namespace App.WebSettings
{
    public sealed class ServiceSettings : SettingsBase
    {
        public static SettingsBase Instance
        {
            get
            {
                if (ServiceSettings.cnr == null)
                    ServiceSettings.cnr = new ServiceSettings();
                return ServiceSettings.cnr;
            }
        }

        static ServiceSettings()
        {
            ServiceSettings.cnp = true;
        }

        private ServiceSettings()
        {
            this.cnq = string.Empty;
        }

        public string ServerAddress
        {
            get
            {
                return ajk.juo();
            }
        }

        public bool IsServiceAvailable
        {
            get
            {
                return ajm.jus();
            }
        }

        public string AccessToken
        {
            get
            {
                return (string) null;
            }
        }

        public string Payload
        {
            set
            {
                if (ServiceSettings.cns != value)
                    this.cnq = string.Empty;
                ServiceSettings.cns = value;
            }
        }

        public string Response
        {
            get
            {
                if (this.IsServiceAvailable && agg.joe(this.cnq))
                    this.cnq = aje.juc(ServiceSettings.cns, (string) null, Autodesk.AutoCAD.Internal.HttpMethod.GET, Autodesk.AutoCAD.Internal.WebServiceRequestParsingMode.STRING_AND_BINARY, "", "");
                return this.cnq;
            }
        }
    }
}
