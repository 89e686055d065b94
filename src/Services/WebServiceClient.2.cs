/*
 * Provides one shared client that reports the product name and internet availability, and fetches
 * data from a settable endpoint by a POST request parsed as JSON. It caches the response until the
 * endpoint changes. Callers set EndpointUrl before reading RemoteData.
 */
using System.Windows.Forms;
using Autodesk.AutoCAD.Internal;

namespace Services
{
    public sealed class WebServiceClient : IRemoteService
    {
        // Fields
        private static bool isInitialized;
        private static IRemoteService instance;
        private string cachedResult;
        private string endpointUrl;

        // Methods
        private WebServiceClient()
        {
            cachedResult = string.Empty;
        }
        static WebServiceClient()
{
    isInitialized = true;
}
        // Properties
        public static IRemoteService Instance
        {
            // The client is created on the first read, and later reads return that same object.
            get => instance ?? (instance = new WebServiceClient());
        }

        public string ProductName
        {
            get
            {
                return AppInfo.GetProductName();
            }
        }

        public bool IsOnline
        {
            get
            {
                return Connectivity.IsInternetAvailable();
            }
        }

        public string Label
        {
            get
            {
                return null;
            }
        }

        public string EndpointUrl
        {
            set
            {
                // Setting a different URL clears the cache so the next RemoteData read fetches
                // again. Setting the same URL keeps the cached result.
                if (endpointUrl != value)
                    cachedResult = string.Empty;
                endpointUrl = value;
            }
        }

        public string RemoteData
        {
            get
            {
                // When offline, no request is made and the cached value is returned as is, which
                // is an empty string before any fetch.
                if (IsOnline)
                {
                    // A fetch happens only when the cache is null or empty, so an empty response
                    // is requested again on the next read.
                    if (StringUtil.IsNullOrEmpty(cachedResult))
                    {
                        cachedResult = WebRequestHelper.SendRequest(endpointUrl, null, HttpMethod.Post, WebServiceRequestParsingMode.Json, "", "");
                    }
                }
                return cachedResult;
            }
        }
    }
}
