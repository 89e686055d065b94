namespace App.Remote
{
    public sealed class DefaultRemoteSource : RemoteSourceBase
    {
        private static bool initialized;
        private static RemoteSourceBase instance;
        private string content;
        private string requestUrl;

        static DefaultRemoteSource()
        {
            initialized = true;
        }
        private DefaultRemoteSource()
        {
            content = string.Empty;
        }

        public static RemoteSourceBase Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new DefaultRemoteSource();
                }
                return instance;
            }
        }

        public string ServerAddress
        {
            get
            {
                return azl.lda();
            }
        }

        public bool IsAvailable
        {
            get
            {
                return bol.mjf();
            }
        }

        public string ProxyUrl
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
                if (requestUrl != value)
                    content = string.Empty;
                requestUrl = value;
            }
        }

        public string Content
        {
            get
            {
                if (IsAvailable && axn.kyw(content))
                {
                    content = bal.lfb(requestUrl, null, (Autodesk.AutoCAD.Internal.HttpMethod)1, (Autodesk.AutoCAD.Internal.WebServiceRequestParsingMode)1, "", "");
                }
                return content;
            }
        }
    }

}
