namespace App.Web
{
    public sealed partial class WebServiceClient : WebServiceBase
    {
        private WebServiceClient()
        {
            cve = string.Empty;
        }

        static WebServiceClient()
        {
            cvd = true;
        }

        public static WebServiceBase Instance
        {
            get
            {
                if (cvf == null)
                {
                    cvf = new WebServiceClient();
                }
                return cvf;
            }
        }
        public string ClientVersion
        {
            get
            {
                return aas.jkk();
            }
        }

        public bool IsAvailable
        {
            get
            {
                return rq.iry();
            }
        }
        public string SessionToken
        {
            get
            {
                return null;
            }
        }
        public string RequestUrl
        {
            set
            {
                if (cvg != value)
                    cve = string.Empty;
                cvg = value;
            }
        }

        public string Response
        {
            get
            {
                if (IsAvailable)
                {
                    if (bbl.lne(cve))
                    {
                        cve = ga.hur(cvg, null,
                        Autodesk.AutoCAD.Internal.HttpMethod.Post,
                        Autodesk.AutoCAD.Internal.WebServiceRequestParsingMode.Binary,
                        string.Empty,
                        string.Empty);
                    }
                }
                return cve;
            }
        }
    }
}
