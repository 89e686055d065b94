/*
 * Builds and caches a request result: the constructor fills the address field from chj.ndu, and
 * reading Response may send a POST request with JSON parsing and keep its result. Setting Body to
 * a different value clears that cache, so the next read of Response can send the request again.
 */
using System;

namespace App.Http
{
    public sealed partial class HttpResponseLoader : IHttpRequestSource, IDisposable
    {
        #region Constructors, Destructors


        public HttpResponseLoader()
        {
            // Starting with an empty cache lets the first Response read attempt a request.
            dou = string.Empty;
            dov = agi.izp();
            dow = chj.ndu();
        }


        static HttpResponseLoader()
        {
            dox = true;
        }


        public void Dispose()
        {
        }
        #endregion


        #region Properties


        public string Url
        {
            get
            {
                if (ada.isr(dow))
                {
                    return aff.ixh(dow);
                }
                return null;
            }
        }


        public bool HasUrl
        {
            get
            {
                return ada.isr(dow);
            }
        }


        public string ErrorMessage
        {
            get
            {
                return null;
            }
        }


        public string Body
        {
            set
            {
                // Only a changed body resets the cache; assigning the same text keeps the stored
                // result.
                if (doy != value)
                    dou = string.Empty;
                doy = value;
            }
        }


        public string Response
        {
            get
            {
                // With no address, Response just returns the cached value.
                if (HasUrl)
                {
                    if (ob.hoa(dou))
                    {
                        // The result is stored and returned on later reads until Body changes.
                        dou = oy.hpq(dow, doy, ayg.kke(), Autodesk.Revit.HttpMethod.POST, Autodesk.Revit.ParsingMode.JSON, "", "");
                    }
                }
                return dou;
            }
        }
        #endregion

    }
}
