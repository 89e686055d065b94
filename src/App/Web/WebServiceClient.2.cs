/*
 * Fetches a web service response once and reuses it until the URL changes. Instance creates the
 * single object on first access. Setting ServiceUrl to a different value empties the stored
 * response. Reading CachedResponse while the connection check reports online and the stored text
 * is empty posts to the URL as JSON and stores the result.
 */
using System.Collections.Generic;
using Autodesk.AutoCAD.Internal;

namespace App.Web
{
    public sealed class WebServiceClient : IWebServiceClient
    {
        private static bool initialized;

        private static IWebServiceClient instance;

        private string cachedResponse;

        private string serviceUrl;

        private WebServiceClient()
        {
            cachedResponse = string.Empty;
        }

        static WebServiceClient()
        {
            initialized = true;
        }

        public static IWebServiceClient Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new WebServiceClient();
                }
                return instance;
            }
        }

        public string AuthToken
        {
            get
            {
                return TokenStore.GetToken();
            }
        }

        public bool IsAvailable
        {
            get
            {
                return ConnectionState.IsOnline();
            }
        }

        public string LastError => null;

        public string ServiceUrl
        {
            set
            {
                // Only a changed URL clears the cache, so assigning the same value keeps the
                // stored response.
                if (serviceUrl != value)
                    cachedResponse = string.Empty;
                serviceUrl = value;
            }
        }

        public string CachedResponse
        {
            get
            {
                if (IsAvailable)
                {
                    bool num = ResponseCache.IsEmpty(cachedResponse);
                    if (num)
                    {
                        // The result is kept, so later reads skip the call until ServiceUrl
                        // changes again.
                        cachedResponse = WebServiceInvoker.Invoke(serviceUrl, default(Dictionary<string, string>), HttpMethod.Post, WebServiceRequestParsingMode.Json, "", "");
                    }
                }
                // When offline, this returns whatever is stored, which is empty after construction
                // or a URL change.
                return cachedResponse;
            }
        }
    }
}
