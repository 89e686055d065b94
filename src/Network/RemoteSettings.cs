namespace Network {
    using System;
    using System.Security.Cryptography;
    using System.Windows.Forms;
    
    public sealed partial class RemoteSettings : ISettingsProvider {

        // Private Constructor
        private RemoteSettings() {
            response = String.Empty;
        }

        public static ISettingsProvider Instance {
            get {
                if (instance == null) {
                    instance = new RemoteSettings();
                }
                return instance;
            }
        }

        public String ConfigPath { get { return ConfigReader.GetConfigPath(); } }
        public Boolean IsOnline { get { return NetworkStatus.IsConnected(); } }
        public String DefaultValue { get { return null; } }
        public String SourceUrl { set { if (sourceUrl != value) response = String.Empty; sourceUrl = value; } }
        public String Response {
            get {
                if (IsOnline) {
                    if (StringHelper.IsNullOrEmpty(response)) {
                        response = WebServiceClient.Send(sourceUrl, null, Autodesk.AutoCAD.Internal.HttpMethod.@get, Autodesk.AutoCAD.Internal.WebServiceRequestParsingMode.standard, string.Empty, string.Empty);
                    }
                }
                return response;
            }
        }
        
        static RemoteSettings() {
            initialized = true;
        }

    }

}
