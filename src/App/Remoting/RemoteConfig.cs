using Autodesk.AutoCAD.Internal;


namespace App.Remoting
{
    public sealed partial class RemoteConfig : IRemoteConfig
    {
        private RemoteConfig()
        {
            cachedContent = string.Empty;
        }

        static RemoteConfig()
        {
            isInitialized = true;
        }

        public static IRemoteConfig Instance
        {
            get
            {
                // Created on first access and reused afterwards.
                if (instance == null)
                {
                    instance = new RemoteConfig();
                }
                return instance;
            }
        }

        public string Endpoint
        {
            get
            {
                return HostProvider.lxf();
            }
        }

        public bool IsAvailable
        {
            get
            {
                return NetworkStatus.kdr();
            }
        }

        public string ProxyAddress
        {
            get
            {
                // Callers always get null here.
                return null;
            }
        }

        public string ServiceUrl
        {
            set
            {
                if (serviceUrl != value)
                    cachedContent = string.Empty;
                serviceUrl = value;
            }
        }

        public string RemoteContent
        {
            get
            {
                // While offline, no request is made and the cached text is returned, which is
                // empty until a fetch succeeds.
                if (IsAvailable && TextValidator.lpj(cachedContent))
                {
                    // Uses the address given through ServiceUrl, so set it before the first read;
                    // the result replaces the cache.
                    cachedContent = WebServiceClient.mzd(serviceUrl, null, (HttpMethod)1, (WebServiceRequestParsingMode)1, "", "");
                }
                return cachedContent;
            }
        }
    }
}
