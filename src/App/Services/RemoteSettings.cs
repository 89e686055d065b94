/*
 * Keeps one lazily created settings object that passes a query to ft.hss and caches the reply;
 * setting a different Query clears that cache, and reading Response fills it again.
 */
using Autodesk.AutoCAD.Internal;

namespace App.Services
{
    public sealed partial class RemoteSettings : SettingsBase
    {
        #region Constructors

        private RemoteSettings()
        {
            cachedResponse = string.Empty;
        }

        static RemoteSettings()
        {
            isReady = true;
        }

        #endregion

        #region Properties

        public static SettingsBase Instance
        {
            get
            {
                // The instance is built on the first read of Instance and then reused.
                if ((object)instance == null)
                {
                    instance = new RemoteSettings();
                }

                return instance;
            }
        }

        public string DefaultEndpoint { get { return arc.krg(); } }

        public bool IsAvailable { get { return abs.jlp(); } }

        public string Token { get { return null; } }

        /// <summary>
        /// Clearing only on a changed value means setting the same query again keeps the stored
        /// reply.
        /// </summary>
        public string Query { set { if (query != value) cachedResponse = string.Empty; query = value; } }

        public string Response
        {
            get
            {
                // When IsAvailable is false, whatever is cached is returned without a new call.
                if (IsAvailable)
                {
                    if (byb.ngq(cachedResponse))
                    {
                        // The result is stored so later reads reuse it until Query changes.
                        cachedResponse = ft.hss(query, null, (HttpMethod)1, (WebServiceRequestParsingMode)1, "", "");
                    }
                }

                return cachedResponse;
            }
        }

        #endregion
    }
}
