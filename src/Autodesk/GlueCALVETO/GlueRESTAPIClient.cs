/*
 * Wraps a family of signed REST endpoints (actions, analytics, models and attachments, plus a
 * generic operation that moves binary data) as methods of one partial client class. Every method
 * follows the same path: ValidRESTConfig is checked, then the method's own required arguments. It
 * then builds a URL-encoded parameter string that starts with the API key, a Unix timestamp, a
 * signature over that timestamp, the auth token and the company id, and passes it to MakeAPICall
 * with an endpoint path, an HTTP method and the expected response format. The outcome is read back
 * from shared instance fields (mHttpStatusCode, mHttpResponseBody or mHttpResponseBodyBinary) and
 * reported through mAPISuccess and mLastError. Each call overwrites what the previous one left, so
 * callers must read those fields before starting another request. JSON endpoints deserialize the
 * body into a typed response object and return null on any failure; the two binary endpoints
 * return a stream or write a file instead.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Web;
using System.Text;

using System.Security.Cryptography;

using Autodesk.Bim360.GlueCALVETO.Entities;
using Properties = GlueAPLRESTAPIClient.Properties;

namespace Autodesk.GlueCALVETO
{
    public partial class GlueRESTAPI
    {
        //----------------------------------------

        /// <summary>
        /// Allows direct access to the generic DOD service.
        /// </summary>
        /// <param name="projectId">Identifies the project where the dod operation will be performed</param>
        /// <param name="queryString">a list of name value pairs that will be converted into query string parameters in the request</param>
        /// <param name="requestBody">Stream from which to read body of the request in case the service requires a body</param>
        /// <returns>Stream over the binary response, or null if the call failed</returns>
        public Stream abusrest_dod_operation(
                                        string projectId,
                                        IEnumerable<Tuple<string, string>> queryString,
                                        Stream requestBody
                                        )
        {

            // Holds the fixed authentication parameters. It is later copied into a StringBuilder
            // so the caller's open-ended list of pairs can be appended after them.
            String parameters = "";

            // Check to see if we are have API Key, etc etc.
            if (ValidRESTConfig(true, true) == false)
            {
                // A failed configuration check returns null before any timestamp, signature or
                // request is produced; nothing is written to mLastError or mAPISuccess at this
                // point.
                return null;
            }

            // Get Unix timestamp.
            String strTimestamp = GetUNIXEpochTimestamp().ToString();

            // The timestamp is read once, and that same string is both sent as the timestamp
            // parameter and passed to GenerateAPISignature. The sig value therefore matches the
            // timestamp the request carries; reading the clock a second time could cross a second
            // boundary and make the two differ.
            parameters += "api_key=" + HttpUtility.UrlEncode(mAPIKey);
            parameters += "&timestamp=" + HttpUtility.UrlEncode(strTimestamp);
            parameters += "&sig=" + HttpUtility.UrlEncode(GenerateAPISignature(strTimestamp));
            // Unlike the JSON endpoints in this file, no pretty parameter is added here; the
            // response is requested as binary.
            parameters += "&auth_token=" + HttpUtility.UrlEncode(mAuthToken).ToString();
            parameters += "&company_id=" + HttpUtility.UrlEncode(mCompanyID).ToString();
            parameters += "&project_id=" + HttpUtility.UrlEncode(projectId).ToString();

            // The fixed part so far ends without a trailing '&', which is why every appended
            // caller pair below starts with one.
            StringBuilder sb = new StringBuilder(parameters);
            // queryString must be a non-null sequence, because foreach over null throws
            // NullReferenceException. An empty sequence appends nothing, so the request carries
            // only the fixed parameters.
            foreach (var q in queryString)
            {
                // Name and value are encoded separately, so an '&' or '=' inside either cannot
                // split the pair. For example, ("filter", "a&b c") appends "&filter=a%26b+c".
                // Duplicate names are neither merged nor rejected; each is sent as given.
                sb.Append("&").Append(HttpUtility.UrlEncode(q.Item1)).Append("=").Append(HttpUtility.UrlEncode(q.Item2));
            }

            // POSTs to the generic dod endpoint and passes the caller's stream as the request
            // body; the other methods in this file pass null there. Because the binary response
            // format is requested, the result is read from mHttpResponseBodyBinary below, not from
            // the text body.
            MakeAPICall("abusrest/v1/dod_op", sb.ToString(), GlueHTTPConstants.HTTP_POST, GlueHTTPConstants.HTTP_BINARY, false, requestBody);

            // Only 200 OK counts as success, so other 2xx codes such as 201 or 204 also return
            // null. This branch writes mAPISuccess but not mLastError.
            if (mHttpStatusCode != HttpStatusCode.OK)
            {
                mAPISuccess = false;
                return null;
            }

            // A 200 response with no binary buffer is reported through mLastError. This path
            // writes only mLastError, so mAPISuccess keeps whatever value it already held.
            if (mHttpResponseBodyBinary == null)
            {
                mLastError = Properties.Resources.ERROR_EMPTY_RESPONSE;
                return null;
            }

            try
            {
                // mAPISuccess is set before the stream is built; if construction threw, the catch
                // below would reset it to false.
                mAPISuccess = true;
                // Wraps the whole response buffer in a MemoryStream positioned at 0. The method
                // keeps no reference to the stream, so disposing it is up to the caller.
                return new MemoryStream(mHttpResponseBodyBinary);
            }
            catch (Exception ex)
            {
                mAPISuccess = false;
                // The parse resource text is followed directly by the exception message, with no
                // separator in between.
                mLastError = Properties.Resources.ERROR_PARSE + ex.Message;
            }

            // Reached only when the catch block above has run.
            return null;
        }

        //----------------------------------------

        /// <summary>
        /// Adds an action to a project.
        /// </summary>
        /// <param name="subject">Subject of the action.</param>
        /// <param name="project_id">Project ID.</param>
        /// <param name="model_id">Model ID (optional).</param>
        /// <param name="model_version_id">Model Version ID (optional).</param>
        /// <param name="object_id">ID for the model object this information is associated with (optional).</param>
        /// <returns>The parsed response, or null if the call failed.</returns>
        public action_add_response_v1 action_add(String subject, String project_id, String model_id = "", String model_version_id = "", String object_id = "")
        {
            String parameters = "";
            // Stays null unless deserialization succeeds, so every early return below yields null
            // to the caller.
            action_add_response_v1 response = null;

            // Check to see if we are have API Key, etc etc.
            if (ValidRESTConfig(true, true) == false)
            {
                // Configuration failure returns before the argument check, so an invalid
                // configuration is reported even when the arguments are also invalid.
                return response;
            }

            // subject and project_id are required. model_id, model_version_id and object_id
            // default to empty and are still sent when the caller leaves them out.
            if ((String.IsNullOrEmpty(subject) == true) || (String.IsNullOrEmpty(project_id) == true))
            {
                // Argument errors set mLastError from the resource strings before any request is
                // built, so no timestamp or signature is generated for a call that cannot be made.
                mLastError = Properties.Resources.ERROR_INVALID_CALL_PARAMETERS;
                return response;
            }

            // Get Unix timestamp.
            String strTimestamp = GetUNIXEpochTimestamp().ToString();

            parameters += "api_key=" + HttpUtility.UrlEncode(mAPIKey);
            parameters += "&timestamp=" + HttpUtility.UrlEncode(strTimestamp);
            parameters += "&sig=" + HttpUtility.UrlEncode(GenerateAPISignature(strTimestamp));
            // pretty is the integer form of mPrettyResponse, appended without URL encoding because
            // Convert.ToInt32 produces only digits and possibly a minus sign.
            parameters += "&pretty=" + Convert.ToInt32(mPrettyResponse);
            parameters += "&auth_token=" + HttpUtility.UrlEncode(mAuthToken);
            parameters += "&company_id=" + HttpUtility.UrlEncode(mCompanyID);
            parameters += "&subject=" + HttpUtility.UrlEncode(subject);
            parameters += "&project_id=" + HttpUtility.UrlEncode(project_id);
            // Optional ids are appended even when empty. For example, model_id = "" produces
            // "&model_id=" with no value, so the server receives the key with an empty value
            // rather than no key at all.
            parameters += "&model_id=" + HttpUtility.UrlEncode(model_id);
            parameters += "&model_version_id=" + HttpUtility.UrlEncode(model_version_id);
            parameters += "&object_id=" + HttpUtility.UrlEncode(object_id);

            // POSTs to action/v1/add with no request body and expects JSON, which MakeAPICall
            // leaves in mHttpResponseBody for the checks below.
            MakeAPICall("action/v1/add", parameters, GlueHTTPConstants.HTTP_POST, GlueHTTPConstants.JSON, false, null);

            // Any non-200 status makes the method return null with mAPISuccess set to false.
            if (mHttpStatusCode != HttpStatusCode.OK)
            {
                mAPISuccess = false;
                return response;
            }

            // A 200 reply with a null or empty body is treated as failure because there is nothing
            // to deserialize.
            if (String.IsNullOrEmpty(mHttpResponseBody) == true)
            {
                mLastError = Properties.Resources.ERROR_EMPTY_RESPONSE;
                return response;
            }

            try
            {
                // A new serializer is created on each call. Deserialize maps JSON members onto
                // properties of the target type by name, and malformed JSON makes it throw; the
                // catch turns that into an ERROR_PARSE message.
                System.Web.Script.Serialization.JavaScriptSerializer oJS = new System.Web.Script.Serialization.JavaScriptSerializer();
                response = oJS.Deserialize<action_add_response_v1>(mHttpResponseBody);
                // Set only after Deserialize returns, so a parse failure never reports success.
                mAPISuccess = true;
            }
            catch (Exception ex)
            {
                mAPISuccess = false;
                mLastError = Properties.Resources.ERROR_PARSE + ex.Message;
            }

            return response;
        }

        //----------------------------------------

        public action_info_response_v1 action_info(String action_id)
        {
            String parameters = "";
            action_info_response_v1 response = null;

            // Check to see if we are have API Key, etc etc.
            if (ValidRESTConfig(true, true) == false)
            {
                return response;
            }

            // action_id is the only argument and is required; null or empty stops the call before
            // any request is made.
            if (String.IsNullOrEmpty(action_id) == true)
            {
                mLastError = Properties.Resources.ERROR_INVALID_CALL_PARAMETERS;
                return response;
            }

            // Get Unix timestamp.
            String strTimestamp = GetUNIXEpochTimestamp().ToString();

            parameters += "api_key=" + HttpUtility.UrlEncode(mAPIKey);
            parameters += "&timestamp=" + HttpUtility.UrlEncode(strTimestamp);
            // This is the same signing sequence as in the other methods. The timestamp is captured
            // once just above, so the signature and the timestamp parameter agree.
            parameters += "&sig=" + HttpUtility.UrlEncode(GenerateAPISignature(strTimestamp));
            parameters += "&pretty=" + Convert.ToInt32(mPrettyResponse).ToString();
            parameters += "&auth_token=" + HttpUtility.UrlEncode(mAuthToken).ToString();
            parameters += "&company_id=" + HttpUtility.UrlEncode(mCompanyID).ToString();
            parameters += "&action_id=" + HttpUtility.UrlEncode(action_id);

            // The lookup is sent as a GET, whereas action_add uses POST.
            MakeAPICall("action/v1/info", parameters, GlueHTTPConstants.HTTP_GET, GlueHTTPConstants.JSON, false, null);

            if (mHttpStatusCode != HttpStatusCode.OK)
            {
                mAPISuccess = false;
                return response;
            }

            // An empty body after a 200 returns null with mLastError set to ERROR_EMPTY_RESPONSE.
            if (String.IsNullOrEmpty(mHttpResponseBody) == true)
            {
                mLastError = Properties.Resources.ERROR_EMPTY_RESPONSE;
                return response;
            }

            try
            {
                System.Web.Script.Serialization.JavaScriptSerializer oJS = new System.Web.Script.Serialization.JavaScriptSerializer();
                // Throws on JSON that does not match action_info_response_v1; the catch below
                // records the parse error and returns null.
                response = oJS.Deserialize<action_info_response_v1>(mHttpResponseBody);
                mAPISuccess = true;
            }
            catch (Exception ex)
            {
                mAPISuccess = false;
                mLastError = Properties.Resources.ERROR_PARSE + ex.Message;
            }

            return response;
        }

        //----------------------------------------

        public action_search_response_v1 action_search(String project_id = "",
                                                        String model_id = "",
                                                        String user_id = "",
                                                        String login_name = "",
                                                        String type = "",
                                                        String created_after = "",
                                                        int page = -1,
                                                        int page_size = -1,
                                                        String subjects = "")
        {
            // Every filter has a default, so the method can run with no arguments at all.
            String parameters = "";
            action_search_response_v1 response = null;

            // Check to see if we are have API Key, etc etc.
            if (ValidRESTConfig(true, true) == false)
            {
                // Because nothing is required, the configuration check is the only early exit
                // before the request is built.
                return response;
            }

            // Get Unix timestamp.
            String strTimestamp = GetUNIXEpochTimestamp().ToString();

            parameters += "api_key=" + HttpUtility.UrlEncode(mAPIKey);
            parameters += "&timestamp=" + HttpUtility.UrlEncode(strTimestamp);
            parameters += "&sig=" + HttpUtility.UrlEncode(GenerateAPISignature(strTimestamp));
            parameters += "&pretty=" + Convert.ToInt32(mPrettyResponse).ToString();
            parameters += "&auth_token=" + HttpUtility.UrlEncode(mAuthToken).ToString();
            parameters += "&company_id=" + HttpUtility.UrlEncode(mCompanyID).ToString();
            // The text filters are always appended, empty or not. A call with all defaults sends
            // "project_id=", "model_id=" and the other text filters with empty values.
            parameters += "&project_id=" + HttpUtility.UrlEncode(project_id);
            parameters += "&model_id=" + HttpUtility.UrlEncode(model_id);
            parameters += "&user_id=" + HttpUtility.UrlEncode(user_id);
            parameters += "&login_name=" + HttpUtility.UrlEncode(login_name);
            parameters += "&type=" + HttpUtility.UrlEncode(type);
            // The subjects argument is sent under the singular key "subject".
            parameters += "&subject=" + HttpUtility.UrlEncode(subjects);
            parameters += "&created_after=" + HttpUtility.UrlEncode(created_after);
            // Paging is opt-in: the default -1, and also 0, leave the key out entirely. For
            // example, page = 2 and page_size = 50 append "&page=2&page_size=50", while page = 0
            // adds nothing.
            if (page > 0)
            {
                parameters += "&page=" + HttpUtility.UrlEncode(page.ToString());
            }
            if (page_size > 0)
            {
                parameters += "&page_size=" + HttpUtility.UrlEncode(page_size.ToString());
            }

            // The search is sent as a GET with the complete filter string built above.
            MakeAPICall("action/v1/search", parameters, GlueHTTPConstants.HTTP_GET, GlueHTTPConstants.JSON, false, null);

            if (mHttpStatusCode != HttpStatusCode.OK)
            {
                mAPISuccess = false;
                return response;
            }

            if (String.IsNullOrEmpty(mHttpResponseBody) == true)
            {
                mLastError = Properties.Resources.ERROR_EMPTY_RESPONSE;
                return response;
            }

            try
            {
                System.Web.Script.Serialization.JavaScriptSerializer oJS = new System.Web.Script.Serialization.JavaScriptSerializer();
                // Deserialize throws on JSON that does not match action_search_response_v1; the
                // catch records the error and the method returns null.
                response = oJS.Deserialize<action_search_response_v1>(mHttpResponseBody);
                mAPISuccess = true;
            }
            catch (Exception ex)
            {
                mAPISuccess = false;
                mLastError = Properties.Resources.ERROR_PARSE + ex.Message;
            }

            return response;
        }
        //----------------------------------------

        /// <summary>
        /// Queries an analytics metric for the company or its users.
        /// </summary>
        /// <param name="metric">Name of the metric to query.</param>
        /// <param name="metric_company">Company for whom to query (optional).</param>
        /// <param name="scope">Scope of the query (optional).</param>
        /// <param name="start_date">Starting date (optional).</param>
        /// <param name="end_date">Ending date (optional).</param>
        /// <returns>The parsed response, or null if the call failed.</returns>
        public analytics_metric_response_v1 analytics_metric(String metric,
                                                             String metric_company = "",
                                                             String scope = "",
                                                             String start_date = "",
                                                             String end_date = "")
        {
            String parameters = "";
            analytics_metric_response_v1 response = null;

            // Check to see if we are have API Key, etc etc.
            if (ValidRESTConfig(true, true) == false)
            {
                return response;
            }

            // metric is required. The four other filters default to empty and are always sent,
            // even when empty.
            if (String.IsNullOrEmpty(metric) == true)
            {
                mLastError = Properties.Resources.ERROR_INVALID_CALL_PARAMETERS;
                return response;
            }

            // Get Unix timestamp.
            String strTimestamp = GetUNIXEpochTimestamp().ToString();

            parameters += "api_key=" + HttpUtility.UrlEncode(mAPIKey);
            parameters += "&timestamp=" + HttpUtility.UrlEncode(strTimestamp);
            parameters += "&sig=" + HttpUtility.UrlEncode(GenerateAPISignature(strTimestamp));
            parameters += "&pretty=" + Convert.ToInt32(mPrettyResponse).ToString();
            parameters += "&auth_token=" + HttpUtility.UrlEncode(mAuthToken).ToString();
            parameters += "&company_id=" + HttpUtility.UrlEncode(mCompanyID).ToString();
            // The metric name is URL-encoded like every other value, so spaces or reserved
            // characters in it reach the server intact.
            parameters += "&metric=" + HttpUtility.UrlEncode(metric);
            parameters += "&metric_company=" + HttpUtility.UrlEncode(metric_company);
            parameters += "&scope=" + HttpUtility.UrlEncode(scope);
            // Dates are passed through as the caller's strings with URL encoding only; no date
            // format is checked or converted here.
            parameters += "&start_date=" + HttpUtility.UrlEncode(start_date);
            parameters += "&end_date=" + HttpUtility.UrlEncode(end_date);

            // The metric query is a GET against analytics/v1/metric.
            MakeAPICall("analytics/v1/metric", parameters, GlueHTTPConstants.HTTP_GET, GlueHTTPConstants.JSON, false, null);

            if (mHttpStatusCode != HttpStatusCode.OK)
            {
                mAPISuccess = false;
                return response;
            }

            if (String.IsNullOrEmpty(mHttpResponseBody) == true)
            {
                mLastError = Properties.Resources.ERROR_EMPTY_RESPONSE;
                return response;
            }

            try
            {
                System.Web.Script.Serialization.JavaScriptSerializer oJS = new System.Web.Script.Serialization.JavaScriptSerializer();
                // The JSON is mapped onto analytics_metric_response_v1; a mismatch or malformed
                // body lands in the catch below.
                response = oJS.Deserialize<analytics_metric_response_v1>(mHttpResponseBody);
                mAPISuccess = true;
            }
            catch (Exception ex)
            {
                mAPISuccess = false;
                mLastError = Properties.Resources.ERROR_PARSE + ex.Message;
            }

            return response;

        }

        //----------------------------------------

        /// <summary>
        /// This service allows users to get basic project metrics
        /// </summary>
        /// <param name="metrics">A comma delimited list of metrics (optional).</param>
        /// <param name="metric_company">Company for whom the metrics are being requested (optional).</param>
        /// <param name="start_date">Starting date (optional).</param>
        /// <param name="end_date">Ending date (optional).</param>
        /// <returns>The parsed response, or null if the call failed.</returns>
        public analytics_project_response_v1 analytics_project(String metrics = "",
                                                               String metric_company = "",
                                                               String start_date = "",
                                                               String end_date = "")
        {
            // All four arguments are optional, so there is no argument check after the
            // configuration check.
            String parameters = "";
            analytics_project_response_v1 response = null;

            // Check to see if we are have API Key, etc etc.
            if (ValidRESTConfig(true, true) == false)
            {
                return response;
            }

            // Get Unix timestamp.
            String strTimestamp = GetUNIXEpochTimestamp().ToString();

            parameters += "api_key=" + HttpUtility.UrlEncode(mAPIKey);
            parameters += "&timestamp=" + HttpUtility.UrlEncode(strTimestamp);
            parameters += "&sig=" + HttpUtility.UrlEncode(GenerateAPISignature(strTimestamp));
            parameters += "&pretty=" + Convert.ToInt32(mPrettyResponse).ToString();
            parameters += "&auth_token=" + HttpUtility.UrlEncode(mAuthToken).ToString();
            parameters += "&company_id=" + HttpUtility.UrlEncode(mCompanyID).ToString();
            // metrics is sent as one value, so the commas of a comma-separated list such as "a,b"
            // are percent-encoded with the rest of the string rather than split into separate
            // keys.
            parameters += "&metrics=" + HttpUtility.UrlEncode(metrics);
            parameters += "&metric_company=" + HttpUtility.UrlEncode(metric_company);
            parameters += "&start_date=" + HttpUtility.UrlEncode(start_date);
            parameters += "&end_date=" + HttpUtility.UrlEncode(end_date);

            // GET against analytics/v1/project.
            MakeAPICall("analytics/v1/project", parameters, GlueHTTPConstants.HTTP_GET, GlueHTTPConstants.JSON, false, null);

            if (mHttpStatusCode != HttpStatusCode.OK)
            {
                mAPISuccess = false;
                return response;
            }

            if (String.IsNullOrEmpty(mHttpResponseBody) == true)
            {
                mLastError = Properties.Resources.ERROR_EMPTY_RESPONSE;
                return response;
            }

            try
            {
                System.Web.Script.Serialization.JavaScriptSerializer oJS = new System.Web.Script.Serialization.JavaScriptSerializer();
                // Same deserialization step as the other JSON calls, typed to
                // analytics_project_response_v1.
                response = oJS.Deserialize<analytics_project_response_v1>(mHttpResponseBody);
                mAPISuccess = true;
            }
            catch (Exception ex)
            {
                mAPISuccess = false;
                mLastError = Properties.Resources.ERROR_PARSE + ex.Message;
            }

            return response;

        }

        //----------------------------------------

        /// <summary>
        /// This service allows users to get basic tenant metrics
        /// </summary>
        /// <param name="metric_company">Company for whom the metrics are being requested (optional).</param>
        /// <returns>The parsed response, or null if the call failed.</returns>
        public analytics_tenant_response_v1 analytics_tenant(String metric_company = "")
        {
            // Tenant metrics take a single optional company, so the configuration check is the
            // only early exit.
            String parameters = "";
            analytics_tenant_response_v1 response = null;

            // Check to see if we are have API Key, etc etc.
            if (ValidRESTConfig(true, true) == false)
            {
                return response;
            }

            // Get Unix timestamp.
            String strTimestamp = GetUNIXEpochTimestamp().ToString();

            parameters += "api_key=" + HttpUtility.UrlEncode(mAPIKey);
            parameters += "&timestamp=" + HttpUtility.UrlEncode(strTimestamp);
            parameters += "&sig=" + HttpUtility.UrlEncode(GenerateAPISignature(strTimestamp));
            parameters += "&pretty=" + Convert.ToInt32(mPrettyResponse).ToString();
            parameters += "&auth_token=" + HttpUtility.UrlEncode(mAuthToken).ToString();
            parameters += "&company_id=" + HttpUtility.UrlEncode(mCompanyID).ToString();
            // metric_company defaults to empty and is sent as "&metric_company=" when omitted.
            parameters += "&metric_company=" + HttpUtility.UrlEncode(metric_company);

            // GET against analytics/v1/tenant.
            MakeAPICall("analytics/v1/tenant", parameters, GlueHTTPConstants.HTTP_GET, GlueHTTPConstants.JSON, false, null);

            if (mHttpStatusCode != HttpStatusCode.OK)
            {
                mAPISuccess = false;
                return response;
            }

            if (String.IsNullOrEmpty(mHttpResponseBody) == true)
            {
                mLastError = Properties.Resources.ERROR_EMPTY_RESPONSE;
                return response;
            }

            try
            {
                System.Web.Script.Serialization.JavaScriptSerializer oJS = new System.Web.Script.Serialization.JavaScriptSerializer();
                // Parsed into analytics_tenant_response_v1; on a parse failure the method returns
                // null and mLastError carries the exception message.
                response = oJS.Deserialize<analytics_tenant_response_v1>(mHttpResponseBody);
                mAPISuccess = true;
            }
            catch (Exception ex)
            {
                mAPISuccess = false;
                mLastError = Properties.Resources.ERROR_PARSE + ex.Message;
            }

            return response;

        }

        //----------------------------------------

        /// <summary>
        /// This service allows for aggregate model information to be retrieved.
        /// </summary>
        /// <param name="model_id">model to be queried</param>
        /// <returns>The parsed response, or null if the call failed.</returns>
        public model_aggregate_response_v1 model_aggregate(String model_id)
        {
            String parameters = "";
            model_aggregate_response_v1 response = null;

            // Check to see if we are have API Key, etc etc.
            if (ValidRESTConfig(true, true) == false)
            {
                return response;
            }

            // model_id is required; null or empty returns null with ERROR_INVALID_CALL_PARAMETERS
            // before anything is signed.
            if (String.IsNullOrEmpty(model_id) == true)
            {
                mLastError = Properties.Resources.ERROR_INVALID_CALL_PARAMETERS;
                return response;
            }

            // Get Unix timestamp.
            String strTimestamp = GetUNIXEpochTimestamp().ToString();

            parameters += "api_key=" + HttpUtility.UrlEncode(mAPIKey);
            parameters += "&timestamp=" + HttpUtility.UrlEncode(strTimestamp);
            parameters += "&sig=" + HttpUtility.UrlEncode(GenerateAPISignature(strTimestamp));
            parameters += "&pretty=" + Convert.ToInt32(mPrettyResponse).ToString();
            parameters += "&auth_token=" + HttpUtility.UrlEncode(mAuthToken).ToString();
            parameters += "&company_id=" + HttpUtility.UrlEncode(mCompanyID).ToString();
            parameters += "&model_id=" + HttpUtility.UrlEncode(model_id);

            // This model lookup is sent as a POST, whereas model_animation and model_attachments
            // use GET.
            MakeAPICall("model/v1/aggregate", parameters, GlueHTTPConstants.HTTP_POST, GlueHTTPConstants.JSON, false, null);

            if (mHttpStatusCode != HttpStatusCode.OK)
            {
                mAPISuccess = false;
                return response;
            }

            if (String.IsNullOrEmpty(mHttpResponseBody) == true)
            {
                mLastError = Properties.Resources.ERROR_EMPTY_RESPONSE;
                return response;
            }

            try
            {
                System.Web.Script.Serialization.JavaScriptSerializer oJS = new System.Web.Script.Serialization.JavaScriptSerializer();
                // Parsed into model_aggregate_response_v1; a mismatched body throws and is caught
                // below.
                response = oJS.Deserialize<model_aggregate_response_v1>(mHttpResponseBody);
                mAPISuccess = true;
            }
            catch (Exception ex)
            {
                mAPISuccess = false;
                mLastError = Properties.Resources.ERROR_PARSE + ex.Message;
            }

            return response;

        }

        //----------------------------------------

        /// <summary>
        /// This service allows for animation information for a model to be retrieved.
        /// </summary>
        /// <param name="model_id">model to be queried</param>
        /// <param name="version_id">(optional) version id the animations are to come from</param>
        /// <returns>animation details</returns>
        public model_animation_response_v1 model_animation(String model_id, String version_id = "")
        {
            String parameters = "";
            model_animation_response_v1 response = null;

            // Check to see if we are have API Key, etc etc.
            if (ValidRESTConfig(true, true) == false)
            {
                return response;
            }

            // model_id is required, but version_id is not checked.
            if (String.IsNullOrEmpty(model_id) == true)
            {
                mLastError = Properties.Resources.ERROR_INVALID_CALL_PARAMETERS;
                return response;
            }

            // Get Unix timestamp.
            String strTimestamp = GetUNIXEpochTimestamp().ToString();

            parameters += "api_key=" + HttpUtility.UrlEncode(mAPIKey);
            parameters += "&timestamp=" + HttpUtility.UrlEncode(strTimestamp);
            parameters += "&sig=" + HttpUtility.UrlEncode(GenerateAPISignature(strTimestamp));
            parameters += "&pretty=" + Convert.ToInt32(mPrettyResponse).ToString();
            parameters += "&auth_token=" + HttpUtility.UrlEncode(mAuthToken).ToString();
            parameters += "&company_id=" + HttpUtility.UrlEncode(mCompanyID).ToString();
            parameters += "&model_id=" + HttpUtility.UrlEncode(model_id);
            // version_id is always sent; when omitted it goes as an empty value.
            parameters += "&version_id=" + HttpUtility.UrlEncode(version_id);

            // GET against model/v1/animation, expecting JSON.
            MakeAPICall("model/v1/animation", parameters, GlueHTTPConstants.HTTP_GET, GlueHTTPConstants.JSON, false, null);

            if (mHttpStatusCode != HttpStatusCode.OK)
            {
                mAPISuccess = false;
                return response;
            }

            if (String.IsNullOrEmpty(mHttpResponseBody) == true)
            {
                mLastError = Properties.Resources.ERROR_EMPTY_RESPONSE;
                return response;
            }

            try
            {
                System.Web.Script.Serialization.JavaScriptSerializer oJS = new System.Web.Script.Serialization.JavaScriptSerializer();
                // Parsed into model_animation_response_v1.
                response = oJS.Deserialize<model_animation_response_v1>(mHttpResponseBody);
                mAPISuccess = true;
            }
            catch (Exception ex)
            {
                mAPISuccess = false;
                mLastError = Properties.Resources.ERROR_PARSE + ex.Message;
            }

            return response;

        }

        //----------------------------------------

        /// <summary>
        /// This service allows for attachment information of models
        /// </summary>
        /// <param name="model_id">model to be queried</param>
        /// <param name="version_id">(optional) version id of the model to be queried</param>
        /// <returns>list of attachment details</returns>
        public model_attachments_response_v1 model_attachments(String model_id, String version_id = "")
        {
            String parameters = "";
            model_attachments_response_v1 response = null;

            // Check to see if we are have API Key, etc etc.
            if (ValidRESTConfig(true, true) == false)
            {
                return response;
            }

            // As in model_animation, only model_id is required.
            if (String.IsNullOrEmpty(model_id) == true)
            {
                mLastError = Properties.Resources.ERROR_INVALID_CALL_PARAMETERS;
                return response;
            }

            // Get Unix timestamp.
            String strTimestamp = GetUNIXEpochTimestamp().ToString();

            parameters += "api_key=" + HttpUtility.UrlEncode(mAPIKey);
            parameters += "&timestamp=" + HttpUtility.UrlEncode(strTimestamp);
            parameters += "&sig=" + HttpUtility.UrlEncode(GenerateAPISignature(strTimestamp));
            parameters += "&pretty=" + Convert.ToInt32(mPrettyResponse).ToString();
            parameters += "&auth_token=" + HttpUtility.UrlEncode(mAuthToken).ToString();
            parameters += "&company_id=" + HttpUtility.UrlEncode(mCompanyID).ToString();
            parameters += "&model_id=" + HttpUtility.UrlEncode(model_id);
            // An omitted version_id is sent as "&version_id=" with an empty value.
            parameters += "&version_id=" + HttpUtility.UrlEncode(version_id);

            // GET against model/v1/attachments.
            MakeAPICall("model/v1/attachments", parameters, GlueHTTPConstants.HTTP_GET, GlueHTTPConstants.JSON, false, null);

            if (mHttpStatusCode != HttpStatusCode.OK)
            {
                mAPISuccess = false;
                return response;
            }

            if (String.IsNullOrEmpty(mHttpResponseBody) == true)
            {
                mLastError = Properties.Resources.ERROR_EMPTY_RESPONSE;
                return response;
            }

            try
            {
                System.Web.Script.Serialization.JavaScriptSerializer oJS = new System.Web.Script.Serialization.JavaScriptSerializer();
                // Parsed into model_attachments_response_v1; the attachment ids it returns are
                // what attachment_delete and model_attachment_download expect as attachment_id.
                response = oJS.Deserialize<model_attachments_response_v1>(mHttpResponseBody);
                mAPISuccess = true;
            }
            catch (Exception ex)
            {
                mAPISuccess = false;
                mLastError = Properties.Resources.ERROR_PARSE + ex.Message;
            }

            return response;

        }

        //----------------------------------------

        /// <summary>
        /// Removes an attachment from a given model.
        /// </summary>
        /// <param name="model_id">model id which attachment is associated with</param>
        /// <param name="attachment_id">specific attachment ID (obtained by a model/v1/attachments call)</param>
        /// <param name="attachment_version_id">(optional) specific version of the attachment</param>
        /// <param name="object_path_id">(optional) specific object instance path</param>
        /// <returns>The parsed response, or null if the call failed.</returns>
        public model_attachment_delete_response_v1 attachment_delete(String model_id, String attachment_id, String attachment_version_id = "", String object_path_id = "")
        {
            String parameters = "";
            model_attachment_delete_response_v1 response = null;

            // Check to see if we are have API Key, etc etc.
            if (ValidRESTConfig(true, true) == false)
            {
                return response;
            }

            // Both model_id and attachment_id are required; if either is null or empty, the call
            // stops here.
            if ((String.IsNullOrEmpty(model_id) == true) || (String.IsNullOrEmpty(attachment_id) == true))
            {
                mLastError = Properties.Resources.ERROR_INVALID_CALL_PARAMETERS;
                return response;
            }

            // Get Unix timestamp.
            String strTimestamp = GetUNIXEpochTimestamp().ToString();

            parameters += "api_key=" + HttpUtility.UrlEncode(mAPIKey);
            parameters += "&timestamp=" + HttpUtility.UrlEncode(strTimestamp);
            parameters += "&sig=" + HttpUtility.UrlEncode(GenerateAPISignature(strTimestamp));
            // pretty is appended as a bare integer, the same as in the other JSON calls.
            parameters += "&pretty=" + Convert.ToInt32(mPrettyResponse);
            parameters += "&auth_token=" + HttpUtility.UrlEncode(mAuthToken);
            parameters += "&company_id=" + HttpUtility.UrlEncode(mCompanyID);
            parameters += "&model_id=" + HttpUtility.UrlEncode(model_id);
            parameters += "&attachment_id=" + HttpUtility.UrlEncode(attachment_id);
            // Optional ids here are left out when empty, not sent with an empty value as in
            // action_add. For example, attachment_version_id = "" adds nothing, while "7" adds
            // "&attachment_version_id=7".
            if (!string.IsNullOrEmpty(attachment_version_id))
            {
                parameters += "&attachment_version_id=" + HttpUtility.UrlEncode(attachment_version_id);
            }
            // object_path_id follows the same rule: it is appended only when it is non-empty.
            if (!string.IsNullOrEmpty(object_path_id))
            {
                parameters += "&object_path_id=" + HttpUtility.UrlEncode(object_path_id);
            }

            // POST to model/v1/attachment_delete with no request body; the reply is JSON.
            MakeAPICall("model/v1/attachment_delete", parameters, GlueHTTPConstants.HTTP_POST, GlueHTTPConstants.JSON, false, null);

            if (mHttpStatusCode != HttpStatusCode.OK)
            {
                mAPISuccess = false;
                return response;
            }

            if (String.IsNullOrEmpty(mHttpResponseBody) == true)
            {
                mLastError = Properties.Resources.ERROR_EMPTY_RESPONSE;
                return response;
            }

            try
            {
                System.Web.Script.Serialization.JavaScriptSerializer oJS = new System.Web.Script.Serialization.JavaScriptSerializer();
                // Parsed into model_attachment_delete_response_v1; a parse failure returns null
                // even though the server already answered 200.
                response = oJS.Deserialize<model_attachment_delete_response_v1>(mHttpResponseBody);
                mAPISuccess = true;
            }
            catch (Exception ex)
            {
                mAPISuccess = false;
                mLastError = Properties.Resources.ERROR_PARSE + ex.Message;
            }

            return response;
        }

        /// <summary>
        /// Downloads the binary data of an attachment and writes it to a file.
        /// If attachment_version_id isn't provided the latest version of the attachment will be downloaded.
        /// </summary>
        /// <param name="model_id">id of the model to which the attachment belongs</param>
        /// <param name="output_file">File to which to save the attachment to.</param>
        /// <param name="attachment_id">id of the attachment</param>
        /// <param name="attachment_version_id">(optional) version of the attachment</param>
        /// <returns>true if binary data was fetched and written to disk, false if the call failed (see mLastError)</returns>
        public bool model_attachment_download(String model_id, String output_file, String attachment_id, String attachment_version_id = "")
        {
            // This method reports only a boolean, so callers read mLastError for details when it
            // returns false.
            String parameters = "";

            // Check to see if we are have API Key, etc etc.
            if (ValidRESTConfig(true, true) == false)
            {
                return false;
            }

            // Only output_file is checked; model_id and attachment_id are sent as given.
            if (String.IsNullOrEmpty(output_file) == true)
            {
                mLastError = Properties.Resources.ERROR_INVALID_CALL_PARAMETERS;
                return false;
            }

            // Get Unix timestamp.
            String strTimestamp = GetUNIXEpochTimestamp().ToString();

            parameters += "api_key=" + HttpUtility.UrlEncode(mAPIKey);
            parameters += "&timestamp=" + HttpUtility.UrlEncode(strTimestamp);
            parameters += "&sig=" + HttpUtility.UrlEncode(GenerateAPISignature(strTimestamp));
            // pretty is still appended here, although the response is requested as binary.
            parameters += "&pretty=" + Convert.ToInt32(mPrettyResponse);
            parameters += "&auth_token=" + HttpUtility.UrlEncode(mAuthToken);
            parameters += "&company_id=" + HttpUtility.UrlEncode(mCompanyID);
            parameters += "&model_id=" + HttpUtility.UrlEncode(model_id);
            parameters += "&attachment_id=" + HttpUtility.UrlEncode(attachment_id);
            // An empty attachment_version_id leaves the key out of the request.
            if (!string.IsNullOrEmpty(attachment_version_id))
            {
                parameters += "&attachment_version_id=" + HttpUtility.UrlEncode(attachment_version_id);
            }

            // GET expecting binary, so the file bytes arrive in mHttpResponseBodyBinary and
            // mHttpResponseBody is not read.
            MakeAPICall("model/v1/attachment", parameters, GlueHTTPConstants.HTTP_GET, GlueHTTPConstants.HTTP_BINARY, false, null);

            // A non-200 status returns false before any file is touched, so an existing
            // output_file is left unchanged.
            if (mHttpStatusCode != HttpStatusCode.OK)
            {
                mAPISuccess = false;
                return false;
            }

            // No empty-body check comes before this point, so after a 200 whatever
            // mHttpResponseBodyBinary holds is handed straight to WriteBufferToDisk.
            try
            {
                // WriteBufferToDisk's own boolean result becomes mAPISuccess and therefore the
                // method's return value.
                mAPISuccess = WriteBufferToDisk(output_file, mHttpResponseBodyBinary, true);
            }
            catch (Exception ex)
            {
                mAPISuccess = false;
                // An exception from the write is caught rather than passed on; its message is
                // appended after " - " to the file-write resource text.
                mLastError = Properties.Resources.ERROR_UNABLE_TO_WRITE_FILE + " - " + ex.Message;
            }

            // Returns the shared flag, so true means both a 200 response and a successful write to
            // output_file.
            return mAPISuccess;
        }
    }
}
