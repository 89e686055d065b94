/*
 * Holds one session whose Response is fetched by a POST through biw.lys and then cached. A fetch
 * runs only when HasSession is true and SingletonHolder330.jja accepts the cached body. Setting
 * Endpoint to a different value empties the cache, so the next read fetches again.
 */
using System;
namespace App.Holders
{
    public sealed class WebSession : ISessionHost, IDisposable
    {
        private string responseBody;
        private string sessionId;
        private string sessionHandle;
        private static bool isEnabled;
        private string endpointUrl;

        public WebSession()
        {
            responseBody = string.Empty;
            sessionId = InstanceHolder439.lbn();
            sessionHandle = bjp.mae();
        }

        static WebSession()
        {
            isEnabled = true;
        }

        public string FilePath =>
            bhm.lvy(sessionHandle) ? bjh.lzo(sessionHandle) : null;

        public bool HasSession => bhm.lvy(sessionHandle);

        public string LegacyToken => null;

        public string Endpoint
        {
            set
            {
                // Assigning the same URL again keeps the cached body.
                if (endpointUrl != value)
                    responseBody = string.Empty;
                endpointUrl = value;
            }
        }

        public void Dispose()
        {
        }

        public string Response
        {
            get
            {
                // Without a session, the cached body is returned as it is, which is empty until a
                // fetch has run.
                if (HasSession)
                {
                    if (SingletonHolder330.jja(responseBody))
                    {
                        // The result replaces the cache, so later reads reuse it while jja rejects
                        // it.
                        responseBody = biw.lys(sessionHandle, endpointUrl, biv.lyq(), Autodesk.Revit.HttpMethod.POST, Autodesk.Revit.ParsingMode.Default, "", "");
                    }
                }
                return responseBody;
            }
        }
    }
}
