using System;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using Properties = GlueAPLRESTAPIClient.Properties;

namespace Autodesk.GlueCALVETO
{
    /// <summary>
    /// HTTP methods and response kinds passed to MakeAPICall.
    /// </summary>
    public static class GlueHTTPConstants
    {
        public const string HTTP_GET = "GET";
        public const string HTTP_POST = "POST";
        public const string JSON = "application/json";
        public const string HTTP_BINARY = "application/octet-stream";
    }

    public partial class GlueRESTAPI
    {
        private string mAPIKey;
        private string mAPISecret;
        private string mAuthToken;
        private string mCompanyID;
        private string mURLBase;
        private bool mPrettyResponse;
        private bool mAPISuccess;
        private string mLastError = "";
        private HttpStatusCode mHttpStatusCode;
        private string mHttpResponseBody;
        private byte[] mHttpResponseBodyBinary;
        private int mRequestTimeout = 100000;

        /// <summary>
        /// A client for the service at <paramref name="urlBase"/>, taken from the caller's settings.
        /// </summary>
        public GlueRESTAPI(string apiKey, string apiSecret, string companyID, string authToken, string urlBase)
        {
            mAPIKey = apiKey;
            mAPISecret = apiSecret;
            mCompanyID = companyID;
            mAuthToken = authToken;
            mURLBase = urlBase;
        }

        public bool PrettyResponse { get { return mPrettyResponse; } set { mPrettyResponse = value; } }
        public bool APISuccess { get { return mAPISuccess; } }
        public string LastError { get { return mLastError; } }
        public HttpStatusCode HttpStatusCode { get { return mHttpStatusCode; } }

        /// <summary>
        /// True when the key, secret and base URL are set, and the auth token and company ID where asked for.
        /// </summary>
        private bool ValidRESTConfig(bool needAuthToken, bool needCompanyID)
        {
            if (string.IsNullOrEmpty(mAPIKey) || string.IsNullOrEmpty(mAPISecret) || string.IsNullOrEmpty(mURLBase)
                || (needAuthToken && string.IsNullOrEmpty(mAuthToken)) || (needCompanyID && string.IsNullOrEmpty(mCompanyID)))
            {
                mAPISuccess = false;
                mLastError = Properties.Resources.ERROR_INVALID_CALL_PARAMETERS;
                return false;
            }
            return true;
        }

        private static long GetUNIXEpochTimestamp()
        {
            return (long)(DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds;
        }

        /// <summary>
        /// Lower-case hex MD5 of the API key, the API secret and the timestamp.
        /// </summary>
        private string GenerateAPISignature(string timestamp)
        {
            using (MD5 md5 = MD5.Create())
            {
                byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(mAPIKey + mAPISecret + timestamp));
                StringBuilder sb = new StringBuilder();
                foreach (byte b in hash)
                    sb.Append(b.ToString("x2"));
                return sb.ToString();
            }
        }

        private void MakeAPICall(string api, string parameters, string httpMethod, string responseType)
        {
            MakeAPICall(api, parameters, httpMethod, responseType, false, null);
        }

        /// <summary>
        /// Sends the request and keeps the status and the body (text for JSON, bytes for HTTP_BINARY).
        /// A GET, or a POST with a body stream or <paramref name="forceQueryString"/>, carries the parameters in the URL;
        /// another POST sends them as a form.
        /// </summary>
        private void MakeAPICall(string api, string parameters, string httpMethod, string responseType, bool forceQueryString, Stream requestBody)
        {
            mAPISuccess = false;
            mLastError = "";
            mHttpStatusCode = 0;
            mHttpResponseBody = null;
            mHttpResponseBodyBinary = null;

            string url = mURLBase.EndsWith("/") ? mURLBase + api : mURLBase + "/" + api;
            bool inQuery = httpMethod == GlueHTTPConstants.HTTP_GET || forceQueryString || requestBody != null;
            if (inQuery)
                url += "?" + parameters;

            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = httpMethod;
            request.Accept = responseType;
            request.Timeout = mRequestTimeout;
            request.ReadWriteTimeout = mRequestTimeout;
            try
            {
                if (httpMethod == GlueHTTPConstants.HTTP_POST)
                {
                    request.ContentType = inQuery ? "application/octet-stream" : "application/x-www-form-urlencoded";
                    using (Stream body = request.GetRequestStream())
                    {
                        if (requestBody != null)
                            requestBody.CopyTo(body);
                        else if (!inQuery)
                        {
                            byte[] form = Encoding.UTF8.GetBytes(parameters);
                            body.Write(form, 0, form.Length);
                        }
                    }
                }
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                    ReadResponse(response, responseType);
            }
            catch (WebException ex)
            {
                mLastError = ex.Message;
                HttpWebResponse response = ex.Response as HttpWebResponse;
                if (response != null)
                {
                    using (response)
                        ReadResponse(response, GlueHTTPConstants.JSON);
                    if (!string.IsNullOrEmpty(mHttpResponseBody))
                        mLastError = mHttpResponseBody;
                }
            }
        }

        private void ReadResponse(HttpWebResponse response, string responseType)
        {
            mHttpStatusCode = response.StatusCode;
            using (Stream stream = response.GetResponseStream())
            using (MemoryStream buffer = new MemoryStream())
            {
                stream.CopyTo(buffer);
                if (responseType == GlueHTTPConstants.HTTP_BINARY)
                    mHttpResponseBodyBinary = buffer.ToArray();
                else
                    mHttpResponseBody = Encoding.UTF8.GetString(buffer.ToArray());
            }
        }

        /// <summary>
        /// Unzips a gzip-compressed binary response into the text body.
        /// </summary>
        private void DecompressResponse()
        {
            if (mHttpResponseBodyBinary == null)
                return;
            using (GZipStream gzip = new GZipStream(new MemoryStream(mHttpResponseBodyBinary), CompressionMode.Decompress))
            using (StreamReader reader = new StreamReader(gzip, Encoding.UTF8))
                mHttpResponseBody = reader.ReadToEnd();
        }

        private bool WriteBufferToDisk(string fileName, byte[] buffer, bool overwrite)
        {
            using (FileStream file = new FileStream(fileName, overwrite ? FileMode.Create : FileMode.CreateNew, FileAccess.Write))
                file.Write(buffer, 0, buffer.Length);
            return true;
        }
    }
}
