/*
 * Produces a response string for a request path and caches it. Response calls Holder290.mvx with
 * dxx, the path in dxz and fixed GET and AUTO settings, and stores the result in dxv. Setting
 * RequestPath to a different value empties dxv. IsReady, Content and Response all depend on
 * cml.nxx(dxx).
 */
using System;
using System.CodeDom.Compiler;
using Autodesk.Revit;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.Exceptions;

namespace App.Singletons
{
    public sealed partial class RevitWebClient : __n5d3d321750d18db9f9ca66e7, global::System.IDisposable
    {
        #region Constructors and destructors

        public RevitWebClient()
        {
            // dxv serves as the cached response that Response returns.
            this.dxv = string.Empty;

            this.dxw = axb.kql();

            this.dxx = bbw.lan();
        }

        static RevitWebClient()
        {
            dxy = true;
        }

        #endregion

        #region Public members

        public string Content
        {
            get
            {
                // When cml.nxx(dxx) is false, Content gives null.
                if (cml.nxx(this.dxx))
                {
                    return crf.oho(this.dxx);
                }

                return null;
            }
        }

        public bool IsReady
        {
            get
            {
                return cml.nxx(this.dxx);
            }
        }

        public string LastError { get {
                return null;
            }
        }

        public string RequestPath
        {
            set
            {
                // Only a changed path clears the cache, so assigning the same path again keeps the
                // cached response.
                if (this.dxz != value)
                    this.dxv = string.Empty;
                this.dxz = value;
            }
        }

        public void Dispose()
        {
        }

        public string Response
        {
            get
            {
                if (this.IsReady)
                {
                    // The fetch runs only when InstanceHolder12.hxx accepts the current cached
                    // value.
                    if (InstanceHolder12.hxx(this.dxv))
                    {
                        this.dxv = 
                            Holder290.mvx(
                                this.dxx, 
                                this.dxz, Holder400.nep(), 
                                HttpMethod.GET, 
                                ParsingMode.AUTO, 
                                "", 
                                "");
                    }
                }

                // When not ready, this returns dxv unchanged without fetching.
                return this.dxv;
            }
        }

        #endregion
    }
}
