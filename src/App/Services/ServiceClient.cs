using Autodesk.AutoCAD.Internal;
namespace App.Services
{
    public sealed class ServiceClient : __na278fcf5fb0aa30f8eaff61b
    {
        private static ServiceClient instance;
        private static bool initialized;
        private string responseCache;
        private string requestUrl;

        public static __na278fcf5fb0aa30f8eaff61b Instance
        {
            get
            {
                if (ServiceClient.instance == null)
                    ServiceClient.instance = new ServiceClient();
                return ServiceClient.instance;
            }
        }

        public string Identifier
        {
            get
            {
                return this.requestUrl;
            } 
        }

        public bool IsAvailable
        {
            get
            {
                if (ServiceClient.initialized)
                    return ow.ipn();
                else
                    return false;
            }
        }

        public string Placeholder
        {
            get
            {
                return this.requestUrl;
            }
        }

        public string RequestUrl
        {
            set
            {
                if (this.requestUrl != value)
                    this.responseCache = string.Empty;
                this.requestUrl = value;
            }
        }

        public string ResponseBody
        {
            get
            {
                if (this.IsAvailable && ahw.kcn(this.responseCache))
                    this.responseCache = afi.jxj(this.requestUrl, (string)null, HttpMethod.Get, WebServiceRequestParsingMode.Json,"","");
                return this.responseCache;
            }
        }

        private ServiceClient()
        {
            this.responseCache = string.Empty;
        }

        static ServiceClient()
        {
            ServiceClient.initialized = true;
        }
    }
}
