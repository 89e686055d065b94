/*
 * Keeps one lazily created settings object whose response text is fetched from a stored endpoint
 * and cached in static fields shared by every caller. Setting a different endpoint clears the
 * cache, so the next read of Response fetches again.
 */
using Autodesk.AutoCAD.Internal;

namespace App.WebService
{
    public sealed partial class RemoteSettings : IRemoteSettings
    {
        static RemoteSettings()
        {
            RemoteSettings.s_initialized = true;
        }

        /// <summary>
        /// Resets the shared cache, so the first Instance access starts with an empty response.
        /// </summary>
        private RemoteSettings()
        {
            RemoteSettings.s_response = string.Empty;
        }

        public static IRemoteSettings Instance
        {
            get
            {
                // The object cast compares references only.
                if((object)RemoteSettings.s_instance == null)
                {
                    RemoteSettings.s_instance = new RemoteSettings();
                }
                return RemoteSettings.s_instance;
            }
        }

        public string BaseAddress
        {
            get
            {
                return ji.htt();
            }
        }

        public bool IsAvailable
        {
            get
            {
                return aso.kod();
            }
        }

        public string Token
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
                // Setting the same endpoint again keeps the cached response.
                if (RemoteSettings.s_endpoint != value)
                    RemoteSettings.s_response = string.Empty;
                RemoteSettings.s_endpoint = value;
            }
        }

        public string Response
        {
            get
            {
                if(this.IsAvailable)
                {
                    // A GET to the stored endpoint runs only when this check on the cached text
                    // passes, and its result replaces the cache.
                    if(bsk.mpi(RemoteSettings.s_response))
                    {
                        RemoteSettings.s_response = biy.lwa(RemoteSettings.s_endpoint, null, HttpMethod.GET, WebServiceRequestParsingMode.REQ,"","");
                    }
                }
                return RemoteSettings.s_response;
            }
        }
    }
}
