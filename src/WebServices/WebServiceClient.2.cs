using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;
using System;
using System.Security.Cryptography;
using GTPS.FabricationAPI;
using JalreTec;
using System.Xml.Serialization;
using System.Xml.XPath;
using Excel = Microsoft.Office.Interop.Excel;
using GTP_Entity;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Effects;

namespace WebServices
{
    public sealed partial class WebServiceClient : IWebServiceClient
    {
        private WebServiceClient()
        {
            cachedResponse = String.Empty;
        }
        static WebServiceClient()
        {
            initialized = true;
        }

        public static IWebServiceClient Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new WebServiceClient();
                }
                return instance;
            }
        }
        public string HostName
        {
            get
            {
                return ServerSettings.GetHostName();
            }
        }
        public bool IsAvailable
        {
            get
            {
                return NetworkStatus.IsOnline();
            }
        }


        public string ProxyAddress
        {
            get
            {
                return null;
            }
        }

        public string RequestPath
        {
            set
            {
                if (requestPath != value)
                    cachedResponse = String.Empty;
                requestPath = value;
            }
        }


        public string CachedResponse
        {
            get
            {
                if (IsAvailable)
                {
                    if (StringUtil.IsBlank(cachedResponse))
                    {

                        cachedResponse = HttpRequestHelper.Send(requestPath, null, (Autodesk.AutoCAD.Internal.HttpMethod)1, (Autodesk.AutoCAD.Internal.WebServiceRequestParsingMode)1, "", "");
                    }
                }
                return cachedResponse;
            }
        }

    }
}
