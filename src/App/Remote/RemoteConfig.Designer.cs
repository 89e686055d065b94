namespace App.Remote
{
    public sealed partial class RemoteConfig
    {
        public static IRemoteConfig Instance
        {
            get
            {
                if ((object)cnm == null)
                {
                    cnm = new RemoteConfig();
                }
                return cnm;
            }
        }

        public string ProductVersion
        {
            get
            {
                return bjq.lwe();
            }
        }

        public bool IsReachable
        {
            get
            {
                return bju.lwm();
            }
        }

        public string LegacyKey
        {
            get
            {
                return null;
            }
        }

        public string ServiceUrl
        {
            set
            {
                if (cnn != value)
                    cnl = string.Empty;
                cnn = value;
            }
        }

        public string RemoteContent
        {
            get
            {
                if (IsReachable)
                {
                    if (cfr.nqg(cnl))
                    {
                        cnl = bla.lza(cnn, null, ((global::System.Nullable<global::Autodesk.AutoCAD.Internal.HttpMethod>)(global::Autodesk.AutoCAD.Internal.HttpMethod.Get)), ((global::System.Nullable<global::Autodesk.AutoCAD.Internal.WebServiceRequestParsingMode>)(global::Autodesk.AutoCAD.Internal.WebServiceRequestParsingMode.Text)), "", "");
                    }
                }

                return cnl;
            }
        }
    }

    public sealed partial class RemoteConfig : IRemoteConfig
    {
        private RemoteConfig()
        {
            cnl = string.Empty;
        }

        static RemoteConfig()
        {
            cnk = true;
        }
    }
}
