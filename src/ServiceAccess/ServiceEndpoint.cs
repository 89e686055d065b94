/*
 * Keeps one shared object that posts the stored request body as JSON through WebRequestHelper and
 * caches the reply. Callers set RequestBody, then read Response. A network check decides whether
 * the read actually sends.
 */
using Autodesk.AutoCAD.Internal;
using System.Windows;
using System.Windows.Controls;
using static System.Windows.MessageBox;


namespace ServiceAccess
{
    #region Patterns: Facade/Singleton
    public sealed partial class ServiceEndpoint : ServiceAccess.ServiceClientBase
    {
        /// <summary>
        /// Private, so Instance is the only way to get an object; the empty cache makes the first
        /// Response read send.
        /// </summary>
        private ServiceEndpoint()
        {
            cachedResponse = string.Empty;
        }

        #region Singleton instance
        /// <summary>
        /// Static instance of ServiceEndpoint implements the ‘singleton’ design pattern.
        /// </summary>
        public static ServiceAccess.ServiceClientBase Instance
        {
            get 
            {
                // Created on the first read; later reads return that same object.
                if (instance == null)
                {
                    instance = new ServiceEndpoint();
                }

                return instance;
            }
        }
        #endregion Singleton instance

        static ServiceEndpoint()
        {
            // Set to 'true' when the class is initialized. This only occurs once.
            isInitialized = true;
        }

        #region Public routines
        public string BaseUrl
        {
            get
            {
                return ServerSettings.GetBaseUrl();
            }
        }

        public bool IsAvailable
        {
            get
            {
                return NetworkStatus.IsConnected();
            }
        }

        public string ApiKey
        {
            get
            {
                return null;
            }
        }

        public string RequestBody
        {
            set
            {
                // Only a different body clears the cache, so assigning the same text again keeps
                // the earlier reply.
                if (requestBodyValue != value)
                    cachedResponse = string.Empty;
                requestBodyValue = value;
            }
        }

        public string Response
        {
            get
            {
                if (IsAvailable)
                {
                    // A blank cache triggers a send, so a blank reply is requested again on the
                    // next read.
                    if (TextUtils.IsBlank(cachedResponse))
                    {
                        cachedResponse = WebRequestHelper.Send(requestBodyValue, null, HttpMethod.Post, WebServiceRequestParsingMode.Json, "", "");
                    }
                }

                // While disconnected, no request is made and the cached text, possibly empty, is
                // returned.
                return cachedResponse;
            }
        }
        #endregion
    }
    #endregion Patterns: Facade/Singleton
}
