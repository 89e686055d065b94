namespace Remote.Services {
    public sealed class RemoteResponseProvider : RemoteServiceBase {
        RemoteResponseProvider() : base() {
            // Marked as Singleton
            cpq = string.Empty;
        }
        static RemoteResponseProvider() {
            cpp = true;
        }
        public static RemoteServiceBase Instance {
            get {
                if (cpr == null)
                    cpr = new RemoteResponseProvider();
                return cpr;
            }
        }
        public string DefaultLocale {
            get {
                return SettingsSource.nda();
            }
        }
        public bool IsSupported {
            get {
                return AvailabilityChecker.kgv();
            }
        }
        public string LastError {
            get {
                return null;
            }
        }
        public string BaseUrl { set { if (cps != value) cpq = string.Empty; cps = value; } }

        public string Response {
            get {
                if (IsSupported)
                    if (StringValidator.ifl(cpq))
                        cpq = HttpRequester.hnh(cps, null, Autodesk.AutoCAD.Internal.HttpMethod.POST, Autodesk.AutoCAD.Internal.WebServiceRequestParsingMode.NORMAL, "", "");
                return cpq;
            }
        }
    }
}
