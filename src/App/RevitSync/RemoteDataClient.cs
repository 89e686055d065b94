/*
 * Caches one response string per request path. Reading Response issues a GET through bcp.krj,
 * using the credential held in dnr and the path in dnt, and stores the result in dnp for later
 * reads.
 */
using System;
using Autodesk.Revit;

namespace App.RevitSync
{
    public sealed class RemoteDataClient : __n16fdec6a5a7d083d56c1b1c8, IDisposable
    {
        static RemoteDataClient()
        {
            dns = true;
        }
        public RemoteDataClient()
        {
            dnp = string.Empty;
            dnq = oe.hmz();
            dnr = vw.icl();
        }
        public string AccessToken
        {
            get { return tz.hyp(dnr) ? qe.hqz(dnr) : null; }
        }
        public bool IsAuthenticated
        {
            get { return tz.hyp(dnr); }
        }
        public string LastError
        {
            get { return null; }
        }
        public string RequestPath
        {
            // Assigning the same path keeps the cached response. A different path clears the
            // cache, so the next Response read fetches again.
            set { if (dnt != value) dnp = string.Empty; dnt = value; }
        }

        public void Dispose()
        {

        }
        public string Response
        {
            get
            {
                // The fetch runs only when authenticated and cdy.mvx accepts dnp. Otherwise the
                // stored value is returned unchanged, and it may be empty.
                if (IsAuthenticated && cdy.mvx(dnp))
                    dnp = bcp.krj(dnr, dnt,
                        ahl.jaa(), HttpMethod.GET,
                        ParsingMode.INDENT, "", "");
                return dnp;
            }
        }
    }
}
