using Autodesk.AutoCAD.Internal;

namespace App.RemoteSettings
{
    public sealed class ServiceSettings : SettingsBase
    {
        private string cachedResponse;
        private string serviceUrl;

        private ServiceSettings()
        {
            cachedResponse = string.Empty;
        }

        internal static SettingsBase instance = null;
        public static SettingsBase Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new ServiceSettings();
                }
                return instance;
            }
        }

        public string DisplayName
        {
            get
            {
                return ProductInfo.GetDisplayName();
            }
        }

        public bool IsAvailable
        {
            get
            {
                return ServiceAvailability.Check();
            }
        }

        public string Credential
        {
            get
            {
                return null;
            }
        }

        public string ServiceUrl
        {
            set
            {
                if (serviceUrl != value)
                    cachedResponse = string.Empty;
                serviceUrl = value;
            }
        }

        public string CachedResponse
        {
            get
            {
                // When unavailable, no request is made and the stored value, empty at first, is
                // returned.
                if (IsAvailable)
                {
                    // A blank value counts as not yet fetched, so an empty reply is requested
                    // again on the next read.
                    if (TextUtil.IsBlank(cachedResponse))
                    {
                        // Sends to the address last given through ServiceUrl, so set it before the
                        // first read.
                        cachedResponse = WebServiceClient.Request(serviceUrl, (string)null, HttpMethod.POST, WebServiceRequestParsingMode.JSON, "", "");
                    }
                }
                return cachedResponse;
            }
        }
    }
}
