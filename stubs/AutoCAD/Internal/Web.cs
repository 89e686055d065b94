// Stand-in for AutoCAD's internal web-service helper (Autodesk.AutoCAD.Internal): the request's method and parsing mode,
// with every member name the code uses, the host's online state, and the helper that sends the request over HTTP and
// returns the answer's text.
using System.Collections.Generic;
using System.Net;
using System.Net.NetworkInformation;

namespace Autodesk.AutoCAD.Internal
{
    public enum HttpMethod
    {
        Get,
        Post,
        GET = Get,
        get = Get,
        POST = Post,
        HttpPost = Post
    }

    /// <summary>How the host reads the answer; the stand-in gives the answer's text in every mode.</summary>
    public enum WebServiceRequestParsingMode
    {
        NONE,
        Json,
        JSON = Json,
        ToJson,
        JavaScript,
        Xml,
        XML = Xml,
        Text,
        String,
        Binary,
        STRING_AND_BINARY,
        Standard,
        standard = Standard,
        NORMAL,
        Strict,
        Old,
        REQ,
        ParseQueryString,
        UrlEncodedFromString,
        Unknown
    }

    public static class WebService
    {
        /// <summary>Whether the host is online: the machine's network state at start; the host program (or a test) may set it.</summary>
        public static bool IsOnline { get; set; } = NetworkInterface.GetIsNetworkAvailable();

        /// <summary>Sends the request (GET, or POST with the body) and returns the answer's text; the code gives no headers or content type.</summary>
        public static string Send(string url, Dictionary<string, string> headers, HttpMethod method, WebServiceRequestParsingMode parsingMode, string contentType, string body)
        {
            using (WebClient client = new WebClient())
            {
                return method == HttpMethod.Get ? client.DownloadString(url) : client.UploadString(url, "POST", body ?? "");
            }
        }
    }
}
