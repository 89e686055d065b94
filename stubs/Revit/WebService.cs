// Stand-in for Revit's web request helper (Autodesk.Revit): sends a request over HTTP with the signed-in user's token and
// returns the answer's text.
using System.Collections.Generic;
using System.Net;

namespace Autodesk.Revit
{
    public static class WebService
    {
        /// <summary>Sends the request (GET, or POST with the body) with the token as its bearer authorization and returns the
        /// answer's text in every parsing mode; the code gives no other headers or content type.</summary>
        public static string Send(string token, string url, IDictionary<string, string> headers, HttpMethod method, ParsingMode parsingMode, string contentType, string body)
        {
            using (WebClient client = new WebClient())
            {
                client.Headers[HttpRequestHeader.Authorization] = "Bearer " + token;
                return method == HttpMethod.Get ? client.DownloadString(url) : client.UploadString(url, "POST", body ?? "");
            }
        }
    }
}
