namespace WebServices
{
    /// <summary>
    /// Provides access to the web service used by the add-in.
    /// </summary>
    public sealed class WebServiceClient : WebServiceClientBase
    {
        static WebServiceClient()
        {
            initialized = true;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="WebServiceClient"/> class.
        /// </summary>
        private WebServiceClient()
        {
            securityToken = string.Empty;
        }

        /// <summary>
        /// Gets a singleton instance of the <see cref="WebServiceClientBase"/> class.
        /// </summary>
        public static WebServiceClientBase Instance
        {
            get
            {
                if (instance == null)
                    instance = new WebServiceClient();

                return instance;
            }
        }

        /// <summary>
        ///  Gets user email address.
        /// </summary>
        public string Description
        {
            get { return UserInfo.GetUserEmail(); }
        }

        /// <summary>
        /// Gets a value specifying whether authentication succeeded.
        /// </summary>
        public bool IsAvailable
        {
            get { return AuthenticationHelper.IsAuthenticated(); }
        }

        /// <summary>
        /// Gets the authentication failed reason.
        /// </summary>
        public string AuthToken
        {
            get { return null; }
        }

        /// <summary>
        /// Sets the service URL.
        /// </summary>
        public string ServiceUrl
        {
            set { if (serviceUrl != value) securityToken = string.Empty; serviceUrl = value; }
        }

        /// <summary>
        /// Gets the security token.
        /// </summary>
        public string Response
        {
            get
            {
                if (IsAvailable)
                {
                    if (StringUtils.IsNullOrEmpty(securityToken))
                    {
                        securityToken = WebRequestHelper.SendRequest(serviceUrl, null, Autodesk.AutoCAD.Internal.HttpMethod.Get, Autodesk.AutoCAD.Internal.WebServiceRequestParsingMode.ToJson, string.Empty, string.Empty);
                    }
                }
                return securityToken;
            }
        }
    }
}
