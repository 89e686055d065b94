using System;
using Autodesk.AutoCAD.Internal;
using GTP;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Windows;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.Ribbon;
using System.Windows;

namespace Services
{
    public sealed class WebServiceClient : WebServiceClientBase
    {
        private static bool _staticInitialized;
        private static WebServiceClientBase _licenseInstance;
        private string _customerCode;
        private string _license_Url;

        static WebServiceClient()
        {
            _staticInitialized = true;
        }

        private WebServiceClient()
        {
            _customerCode = String.Empty;
        }

        public static WebServiceClientBase Instance
        {
            get
            {
                if (_licenseInstance == null)
                {
                    _licenseInstance = new WebServiceClient();
                }

                return _licenseInstance;
            }
        }


        public string EnvironmentName
        {
            get
            {
                return Licence.GTP_OEM_PAK();
            }
        }

        public bool IsAvailable
        {
            get
            {
                return Licence.UserType_GTP_OEM();
            }
        }

        public string AuthToken
        {
            get
            {
                return null;
            }
        }

        public  string RequestUrl
        {
            set
            {
                _license_Url = value;
            }
        }

        public string Response
        {
            get
            {

                if (IsAvailable)
                {
                    if (StringUtil_Gtp.IsStrEmpty(_customerCode))
                    {
                        _customerCode = CryptoUtils_Gtp.GTP_GetUniqueValueANDCode(_license_Url, null, HttpMethod.Post, WebServiceRequestParsingMode.Json, "", "");
                    }
                }

                return _customerCode;
            }
        }
    }
}
