/*
 * Keeps one shared instance that posts a stored source text as a JSON request and holds the reply
 * until the source text changes. Callers set SourceText first and then read ResponseText. Setting
 * a different text resets the held reply to an empty string, so the next read may send the request
 * again.
 */
using Autodesk.AutoCAD.Internal;

namespace Caching
{
    public sealed class RemoteCache : RemoteCacheBase
    {
        private RemoteCache()
        {
            cum = string.Empty;
        }

        static RemoteCache()
        {
            cul = true;
        }

        public static RemoteCacheBase Instance
        {
            get
            {
                if (cun == null)
                {
                    cun = new RemoteCache();
                }

                return cun;
            }
        }

        public string ServerAddress
        {
            get
            {
                return ob.ikf();
            }
        }

        public bool IsAvailable
        {
            get
            {
                return att.kwx();
            }
        }

        public string LastError
        {
            get
            {
                return null;
            }
        }

        public string SourceText
        {
            set
            {
                if (cuo != value)
                    cum = string.Empty;
                cuo = value;
            }
        }


        public string ResponseText
        {
            get
            {
                if (IsAvailable)
                {
                    // The request is sent only when IsAvailable is true and the adp.jpy check on
                    // the held reply passes. Otherwise the held reply is returned unchanged.
                    if (adp.jpy(this.cum))
                    {
                        cum = aik.jzs(cuo, null, HttpMethod.Post, WebServiceRequestParsingMode.Json, "", "");
                    }
                }
                return cum;
            }
        }
    }
}
