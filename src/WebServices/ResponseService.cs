using Autodesk.AutoCAD.Internal;
namespace WebServices
{
    public sealed class ResponseService : SettingsBase
    {
        private ResponseService()
        {
            cvf = string.Empty;
        }
        static ResponseService()
        {
            cve = true;
        }
        public static SettingsBase Instance
        {
            get
            {
                if (cvg == null)
                {
                    cvg = new ResponseService();
                }
                return cvg;
            }
        }
        public string ServiceVersion
        {
            get
            {
                return UrlBuilder.jql();
            }
        }
        public bool IsAvailable
        {
            get
            {
                return NetworkChecker.kqw();
            }
        }
        public string FallbackValue
        {
            get
            {
                return null;
            }
        }
        /// <summary>
        /// Set this before the first ResponseBody read, which posts to it.
        /// </summary>
        public string Endpoint
        {
            set
            {
                if (cvh != value)
                    cvf = string.Empty;
                cvh = value;
            }
        }
        public string ResponseBody
        {
            get
            {
                // When offline, the request is skipped and the cached value, initially empty, is
                // returned.
                if (IsAvailable)
                {
                    // The POST runs only while the cached body passes the nji check; after that,
                    // reads return the cached body without another request.
                    if (StringHelper.nji(cvf))
                    {
                        cvf = HttpRequester.kha(cvh, null, HttpMethod.Post,
                            WebServiceRequestParsingMode.NONE, "", "");
                    }
                }
                return cvf;
            }
        }
    }
}
