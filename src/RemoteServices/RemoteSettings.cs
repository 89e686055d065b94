/*
 * Fetches text from a configurable service URL with an HTTP GET and caches it, through one lazily
 * created instance. Setting a different URL empties the cache, and reading the content sends a
 * request only while the network reports available and the cache is empty.
 */
namespace RemoteServices
{
    public sealed partial class RemoteSettings : IRemoteSettings
    {
        private RemoteSettings()
        {
            cachedResponse = string.Empty;
        }
        static RemoteSettings()
        {
            initialized = true;
        }
        public static IRemoteSettings Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new RemoteSettings();
                }
                return instance;
            }
        }
        public string HostName
        {
            get
            {
                return HostInfo.GetHostName();
            }
        }
        public bool IsAvailable
        {
            get
            {
                return NetworkStatus.IsNetworkAvailable();
            }
        }
        public string DefaultToken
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
                // Comparing first keeps the cache when the same URL is assigned again.
                if (serviceUrl != value)
                    cachedResponse = string.Empty;
                serviceUrl = value;
            }
        }

        public string RemoteContent
        {
            get
            {
                // When offline, the last cached text is returned, or an empty string if nothing
                // was fetched yet.
                if (this.IsAvailable)
                {
                    // An empty response leaves the cache empty, so the next read requests again.
                    if (StringHelper.IsNullOrEmpty(cachedResponse))
                    {
                        cachedResponse = WebRequester.SendRequest(this.serviceUrl, null, global::Autodesk.AutoCAD.Internal.HttpMethod.Get, global::Autodesk.AutoCAD.Internal.WebServiceRequestParsingMode.Text, "", "");
                    }
                }
                return cachedResponse;
            }
        }
    }
}
