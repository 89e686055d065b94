/*
 * Keeps one shared settings object and returns remote text from a POST request to the stored
 * endpoint, keeping the reply in ctg. A request is made only while IsAvailable is true and
 * TextValidator.ldy accepts the cached value. Otherwise the cached value is returned.
 */
using Autodesk.AutoCAD.Internal;

namespace Configuration
{
    public sealed partial class ServiceSettings : IServiceSettings
    {
        #region singleton instance code

        private ServiceSettings() { ctg = string.Empty; }

        static ServiceSettings() { ctf = true; }

        public static IServiceSettings Instance
        {
            get
            {
                // The instance is created on first access, and later reads return that same
                // object.
                if (cth == null)
                {
                    cth = new ServiceSettings();
                }
                return cth;
            }
        }

        #endregion

        public string ServiceUrl => ServiceLocator.kwe();
        
        public bool IsAvailable => NetworkState.lai();
        
        public string FallbackText => null;

        public string Endpoint
        {
            // The cache is cleared only when the endpoint value changes, so assigning the same
            // value again keeps the cached reply.
            set { if (cti != value) ctg = string.Empty; cti = value; }
        }

        public string RemoteContent
        {
            get
            {
                // While unavailable, the cached value is returned unchanged, and it starts as an
                // empty string.
                if (IsAvailable)
                {
                    if (TextValidator.ldy(ctg))
                    {
                        ctg = WebRequestClient.kry(cti, null, HttpMethod.Post, WebServiceRequestParsingMode.Xml, "", "");
                    }
                }
                return ctg;
            }
        }

    }
}
