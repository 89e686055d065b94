/*
 * Exposes configuration through one lazily created instance: Version and IsLicensed forward to
 * outside calls, Token yields null, and Response posts to the endpoint when licensed, storing the
 * result for later reads. Endpoint should be set before Response is first read, since the request
 * uses whatever the field holds.
 */
using Autodesk.AutoCAD.Internal;

namespace App.Registry
{
    public sealed class RemoteConfig : IConfigSource
    {
        private static RemoteConfig instance;
        private static bool initialized;

        private string response;
        private string endpoint;

        static RemoteConfig()
        {
            initialized = true;
        }

        private RemoteConfig()
        {
            // Response starts as an empty string rather than null.
            response = string.Empty;
        }

        public static IConfigSource Instance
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

        public string Version
        {
            get
            {
                return EnvironmentInfo.kju();
            }
        }

        public bool IsLicensed
        {
            get
            {
                return LicenseCheck.jqf();
            }
        }

        public string Token
        {
            get
            {
                return null;
            }
        }

        public string Endpoint
        {
            set
            {
                endpoint = value;
            }
        }

        public string Response
        {
            get
            {
                if (IsLicensed)
                {
                    if (StringUtil.jtb(response))
                    {
                        // Posts to the stored endpoint with JSON parsing mode and overwrites the
                        // stored response.
                        response = WebRequester.ibs(endpoint, null, HttpMethod.Post, WebServiceRequestParsingMode.Json, "", "");
                    }
                }
                // When unlicensed no request is made, so this stays empty unless an earlier
                // licensed read replaced it.
                return response;
            }
        }
    }
}
