/*
 * Lazily creates one shared client and caches the result of a GET request to a settable URL.
 * Setting RequestUrl to a different value clears the cached response, so the next Response read
 * may fetch again.
 */
using System.Windows.Forms;

using Autodesk.AutoCAD.Internal;

namespace App.Connectivity
{
    public sealed partial class RequestClient : ClientBase
    {
        private RequestClient()
        {
            // Starts as an empty string, the same value RequestUrl writes when the URL changes.
            cachedResponse = string.Empty;
        }
        static RequestClient()
        {
            initialized = true;
        }
        public static ClientBase Instance
        {
            get
            {
                // Created on first read; later reads return the same object.
                if ((object)instance == null)
                {
                    instance = new RequestClient();
                }
                return instance;
            }
        }
        public string Endpoint
        {
            get
            {
                return clx.ojl(); ;
            }
        }
        public bool IsAvailable
        {
            get
            {
                return cnv.onn();
            }
        }
        public string DefaultKey
        {
            get
            {
                return null;
            }
        }
        public string RequestUrl
        {
            set
            {
                // Setting the same URL again keeps the cache; only a different URL clears it.
                if (requestUrl != value)
                    cachedResponse = string.Empty;
                requestUrl = value;
            }
        }
        public string Response
        {
            get
            {
                // When IsAvailable is false no request is made and the current cache, possibly an
                // empty string, is returned.
                if (IsAvailable == true)
                {
                    if (alu.kgl(cachedResponse))
                    {
                        // Sends a GET to requestUrl with standard parsing and keeps the result, so
                        // later reads reuse it until the URL changes.
                        cachedResponse = cml.okp(requestUrl, null,
                           HttpMethod.Get, WebServiceRequestParsingMode.Standard, "", "");
                    }
                }
                //return result string  
                return cachedResponse;
            }
        }
    }
}
