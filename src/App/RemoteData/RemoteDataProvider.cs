/*
 * Caches one remote response per request body. Setting RequestBody clears the cached result when
 * the body changes. Reading Response then fills the cache with a JSON POST call, but only while
 * IsAvailable holds and jr.iam accepts the cached value. Instance lazily creates one shared
 * provider.
 */
using Autodesk.AutoCAD.Internal;

namespace App.RemoteData
{
    public sealed class RemoteDataProvider : RemoteDataSource
    {
        public string ConnectionName
        {
            get
            {
                return adc.jop();
            }
        }

        public bool IsAvailable
        {
            get
            {
                return bze.njg();
            }
        }

        public string FallbackValue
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
                // Setting the same body again keeps the cached response; a different body forces a
                // new request on the next Response read.
                if (cse != value)
                    csc = string.Empty;
                cse = value;
            }
        }

        public string Response
        {
            get
            {
                if (IsAvailable)
                {
                    if (jr.iam(csc))
                    {
                        // The POST sends the last body set, so RequestBody must be assigned before
                        // reading Response.
                        csc = aay.jkf(cse, null, HttpMethod.Post, WebServiceRequestParsingMode.Json, "", "");
                    }
                }
                // If the provider is unavailable, this returns whatever is cached, which starts as
                // the empty string.
                return csc;
            }
        }

        public static RemoteDataSource Instance
        {
            get
            {
                if (csd == null)
                {
                    csd = new RemoteDataProvider();
                }
                return csd;
            }
        }

        private RemoteDataProvider()
        {
            csc = string.Empty;
        }

        static RemoteDataProvider()
        {
            csb = true;
        }
    }
}
