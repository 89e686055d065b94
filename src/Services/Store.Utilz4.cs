namespace Services
{
    using System.Reflection.Emit;
    using System.IO.Compression;
    using System.Windows.Forms;
    using System.Xml.Serialization;
    
    using Autodesk.AutoCAD.Colors;
    using Autodesk.AutoCAD.Internal;
    using Autodesk.AutoCAD.Runtime;


    using JalreTec;
    using Autodesk.AutoCAD.Internal.Windows;

    using Autodesk.AutoCAD.ApplicationServices;

    using AcadApp = Autodesk.AutoCAD.ApplicationServices.Application;

    public sealed class DefaultServiceClient : ServiceClientBase
    {
        /// <summary>
        /// Private, so Instance is the only way to get a client. The stored answer starts as an
        /// empty string, not null, so Response returns an empty string when the service is
        /// unavailable.
        /// </summary>
        DefaultServiceClient()
        {
            cqh = string.Empty;
        }
        
        static DefaultServiceClient()
        {
            cqg = true;
        }

        public static ServiceClientBase Instance
        {
            get
            {
                // Created on the first read of Instance and shared by every later caller.
                if (cqi == null)
                {
                    cqi = new DefaultServiceClient();
                }
                return cqi;
            }
        }

        #region ClicToStoreConfig
        #region management

        public string ServerAddress
        {
            get
            {
                return cfm.nst();
            }
        }

        public bool IsAvailable
            {
                get
                {
                    return (cfo.nsx());
                }
            }

        public string Token
        {
            get
            {
                // Always null; this client sends no token.
                return (null);
            }
        }

            /// <summary>
            /// Write-only. Set it before reading Response; a new URL drops the stored answer.
            /// </summary>
            public string RequestUrl
            {
                set
                {
                    if (cqj != value)
                        cqh = string.Empty;
                    cqj = value;
                }

            }


            public string Response
            {

                get
                {
                    // When the service is unavailable, no request is sent and the stored value is
                    // returned unchanged.
                    if (IsAvailable == true)
                    {
                        if (auy.kve(cqh) == true)
                        {
                    
                            // Posts to the stored URL with JSON parsing and keeps the result.
                            // Later reads return it without a new request unless it passes the
                            // auy.kve check again.
                            cqh = cfk.nsp(cqj
                                                        , null
                                                        , HttpMethod.Post
                                                        , WebServiceRequestParsingMode.Json
                                                        , ""
                                                        , "");
                        }
                    }
                    return (cqh);
                }
            }

        #endregion
        #endregion
    }
}
