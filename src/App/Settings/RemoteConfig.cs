namespace App.Settings
{
    public sealed class RemoteConfig : ConfigSourceBase
    {
        private RemoteConfig()
        {
            cachedResponse = string.Empty;
        }

        static RemoteConfig()
        {
            isLoaded = true;
        }

        public static ConfigSourceBase Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new RemoteConfig();
                }
                return instance;
            }
        }

        #region Connection and profile properties
        public string ProfileName
        {
            get
            {
                return ProfileStore.GetProfileName();
            }
        }

        public bool IsConnected
        {
            get
            {
                return ConnectionMonitor.IsConnected();
            }
        }

        public string FallbackUrl
        {
            get
            {
                return null;
            }
        }
        #endregion

        #region Request properties
        public string RequestBody
        {
            set
            {
                if (requestPayload != value)
                    cachedResponse = string.Empty;
                requestPayload = value;
            }
        }

        public string Response
        {
            get
            {
                if (IsConnected)
                {
                    if (StringChecks.IsNullOrEmpty(cachedResponse))
                    {
                        cachedResponse = WebRequestClient.Send(requestPayload, null, Autodesk.AutoCAD.Internal.HttpMethod.GET, Autodesk.AutoCAD.Internal.WebServiceRequestParsingMode.Unknown, "", "");
                    }
                }

                return cachedResponse;
            }
        }
        #endregion
    }
}
