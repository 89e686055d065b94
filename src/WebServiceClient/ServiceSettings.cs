/*
 * Provides one lazily created shared settings object that reports session and network state and
 * POSTs to a settable URL, caching the reply until the URL changes.
 */
namespace WebServiceClient
{
    public sealed partial class ServiceSettings : IServiceSettings
    {
        private ServiceSettings()
        {
            // Starting empty makes the first ResponseText read send a request.
            cachedResponse = string.Empty;
        }

        static ServiceSettings()
        {
            isInitialized = true;
        }

        public static IServiceSettings Instance
        {
            get
            {
                // Created on first access, then the same instance is returned.
                if (null == sharedInstance)
                    sharedInstance = new ServiceSettings();
                return sharedInstance;
            }
        }

        public string SessionKey
        {
            get
            {
                return SessionProvider.GetSessionKey();
            }
        }

        public bool IsAvailable
        {
            get
            {
                return NetworkStatus.IsAvailable();
            }
        }

        public string FallbackAddress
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
                // Only a different URL clears the cache, so setting the same value keeps the
                // stored reply.
                if (requestedUrl != value)
                    cachedResponse = string.Empty;
                requestedUrl = value;
            }
        }

        public string ResponseText
        {
            get
            {
                // While the network is unavailable, nothing is requested and the cached text,
                // possibly empty, is returned.
                if (IsAvailable)
                {
                    // An empty cache, after a URL change or an empty reply, makes the next read
                    // request again.
                    if (TextUtil.IsEmpty(cachedResponse))
                    {
                        cachedResponse = WebRequestUtil.Request(requestedUrl, null, 
                            Autodesk.AutoCAD.Internal.HttpMethod.HttpPost,
                            Autodesk.AutoCAD.Internal.WebServiceRequestParsingMode.JavaScript, "", "");
                    }
                }
                return cachedResponse;
            }
        }
    }
}
