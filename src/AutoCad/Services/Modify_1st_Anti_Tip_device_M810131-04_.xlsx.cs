/*
 * Gives one shared ServiceClient that fetches a response by POST from the set endpoint and keeps
 * it until the endpoint changes. A fetch happens only when the network check reports available;
 * otherwise the kept text, possibly empty, is returned.
 */
using Autodesk.AutoCAD.Internal;

namespace AutoCad.Services
{
    public sealed class ServiceClient : ServiceClientBase
    {
        private static bool initialized;
        private static ServiceClient instance;
        private string cachedResponse;
        private string endpoint;

        private ServiceClient()
        {
            // Starting empty makes the first CachedResponse read trigger a fetch.
            cachedResponse = string.Empty;
        }

        static ServiceClient()
        {
            initialized = true;
        }

        public static ServiceClientBase Instance
        {
            get
            {
                if ((object)instance == null)
                {
                    instance = new ServiceClient();
                }
                return instance;
            }
        }

        public string ApiKey
        {
            get
            {
                return LicenseKeys.GetApiKey();
            }
        }

        public bool IsEnabled
        {
            get
            {
                return NetworkStatus.IsAvailable();
            }
        }

        public string LastError
        {
            get
            {
                return null;
            }
        }

        public string Endpoint
        {
            set
            {
                // Setting the same endpoint again keeps the kept response, while a new one clears
                // it so the next read refetches.
                if (endpoint != value)
                    cachedResponse = string.Empty;
                endpoint = value;
            }
        }

        public string CachedResponse
        {
            get
            {
                if (IsEnabled)
                {
                    // An empty result counts as not cached, so it is fetched again on every read.
                    if (StringUtils.IsNullOrEmpty(cachedResponse))
                    {
                        cachedResponse = WebRequests.Send(endpoint, null, HttpMethod.Post, WebServiceRequestParsingMode.Json, "", "");
                    }
                }
                // When the network is unavailable, this is the previous response or empty.
                return cachedResponse;
            }
        }
    }
}
