using System;
using System.Web;
using Autodesk.Bim360.GlueCALVETO.Entities;
using System.Net;
using System.Web.Script.Serialization;
using Properties = GlueAPLRESTAPIClient.Properties;

namespace Autodesk.GlueCALVETO {
   public partial class GlueRESTAPI {

      /// <summary>
      /// Submits a request to API v1 "model/v1/dependencies" endpoint, and returns the model objects
      /// Response is converted into a model_dependencies_response_v1 object graph
      /// </summary>
      /// <param name="model_id"></param>
      /// <returns></returns>
      public model_dependencies_response_v1 model_dependencies(string model_id) {
         string lcurl = "";
         model_dependencies_response_v1 response = null;

         //for call to succeed, we need all of the required configuration variables to be set
         if (!ValidRESTConfig(true, true))
            return response;

         //all of the required request parameters must be passed to the method for a successful responsse
         if (string.IsNullOrEmpty(model_id)) {
            mLastError = Properties.Resources.ERROR_INVALID_CALL_PARAMETERS;
            return response;
         }

         string timestamp = GetUNIXEpochTimestamp().ToString();

         lcurl += "api_key=" + HttpUtility.UrlEncode(mAPIKey);
         lcurl += "&timestamp=" + HttpUtility.UrlEncode(timestamp);
         lcurl += "&sig=" + HttpUtility.UrlEncode(GenerateAPISignature(timestamp));
         lcurl += "&pretty=" + Convert.ToInt32(mPrettyResponse).ToString();
         lcurl += "&auth_token=" + HttpUtility.UrlEncode(mAuthToken).ToString();
         lcurl += "&company_id=" + HttpUtility.UrlEncode(mCompanyID).ToString();

         lcurl += "&model_id=" + HttpUtility.UrlEncode(model_id);

         MakeAPICall("model/v1/dependencies", lcurl, GlueHTTPConstants.HTTP_GET, GlueHTTPConstants.JSON);

         //if the response was not valid, return immediately
         if (mHttpStatusCode != HttpStatusCode.OK) {
            mAPISuccess = false;
            return response;
         }

         if (string.IsNullOrEmpty(mHttpResponseBody)) {
            mLastError = Properties.Resources.ERROR_EMPTY_RESPONSE;
            return response;
         }

         //deserialize response to object graph
         try {
            JavaScriptSerializer serializer = new JavaScriptSerializer { MaxJsonLength = System.Int32.MaxValue };
            response = serializer.Deserialize<model_dependencies_response_v1>(mHttpResponseBody);

            mAPISuccess = true;
         }
         catch (Exception ex) {
            mAPISuccess = false;
            mLastError = Properties.Resources.ERROR_PARSE + ex.Message;
         }
         return response;
      }

      /// <summary>
      /// Submits a request to API v2 "model/v2/info" endpoint, and returns the model info object graph
      /// Response is converted into a model_info_response_v2 object graph
      /// </summary>
      /// <param name="model_id"></param>
      /// <param name="version_id"></param>
      /// <param name="lightweight"></param>
      /// <returns></returns>
      public model_info_response_v2 model_info(string model_id, string version_id = "", bool lightweight = false) {
         string lcurl = "";
         model_info_response_v2 response = null;

         //for call to succeed, we need all of the required configuration variables to be set
         if (!ValidRESTConfig(true, true))
            return response;

         //all of the required request parameters must be passed to the method for a successful responsse
         if (string.IsNullOrEmpty(model_id) && string.IsNullOrEmpty(version_id)) {
            mLastError = Properties.Resources.ERROR_INVALID_CALL_PARAMETERS;
            return response;
         }

         string timestamp = GetUNIXEpochTimestamp().ToString();

         lcurl += "api_key=" + HttpUtility.UrlEncode(mAPIKey);
         lcurl += "&timestamp=" + HttpUtility.UrlEncode(timestamp);
         lcurl += "&sig=" + HttpUtility.UrlEncode(GenerateAPISignature(timestamp));
         lcurl += "&pretty=" + Convert.ToInt32(mPrettyResponse).ToString();
         lcurl += "&auth_token=" + HttpUtility.UrlEncode(mAuthToken).ToString();
         lcurl += "&company_id=" + HttpUtility.UrlEncode(mCompanyID).ToString();

         lcurl += "&model_id=" + HttpUtility.UrlEncode(model_id);
         lcurl += "&version_id=" + HttpUtility.UrlEncode(version_id);

         if (lightweight)
            lcurl += "&lightweight=1";

         MakeAPICall("model/v2/info", lcurl, GlueHTTPConstants.HTTP_GET, GlueHTTPConstants.JSON);

         //if the response was not valid, return immediately
         if (mHttpStatusCode != HttpStatusCode.OK) {
            mAPISuccess = false;
            return response;
         }

         if (string.IsNullOrEmpty(mHttpResponseBody)) {
            mLastError = Properties.Resources.ERROR_EMPTY_RESPONSE;
            return response;
         }

         //deserialize response to object graph
         try {
            JavaScriptSerializer serializer = new JavaScriptSerializer { MaxJsonLength = System.Int32.MaxValue };
            response = serializer.Deserialize<model_info_response_v2>(mHttpResponseBody);

            mAPISuccess = true;
         }
         catch (Exception ex) {
            mAPISuccess = false;
            mLastError = Properties.Resources.ERROR_PARSE + ex.Message;
         }
         return response;
      }

      /// <summary>
      /// Submits a request to API v1 "model/v1/list" endpoint, and returns the model list object graph
      /// Response is converted into a model_list_response_v1 object graph
      /// </summary>
      /// <param name="project_id"></param>
      /// <param name="user_id"></param>
      /// <param name="login_name"></param>
      /// <param name="sort"></param>
      /// <param name="page"></param>
      /// <param name="page_size"></param>
      /// <param name="exclude_folder"></param>
      /// <param name="exclude_deleted"></param>
      /// <param name="is_latest"></param>
      /// <param name="recent4"></param>
      /// <param name="model_type"></param>
      /// <param name="model_name"></param>
      /// <param name="lightweight"></param>
      /// <returns></returns>
      public model_list_response_v1 model_list(string project_id, string user_id = "", string login_name = "", string sort = "", int page = -1, int page_size = -1, bool exclude_folder = false, bool exclude_deleted = true
         , bool is_latest = true, bool recent4 = false, string model_type = "", string model_name = "", bool lightweight = false) {
         string lcurl = "";
         model_list_response_v1 response = null;

         //for call to succeed, we need all of the required configuration variables to be set
         if (!ValidRESTConfig(true, true))
            return response;

         //all of the required request parameters must be passed to the method for a successful responsse
         if (string.IsNullOrEmpty(project_id)) {
            mLastError = Properties.Resources.ERROR_INVALID_CALL_PARAMETERS;
            return response;
         }

         string timestamp = GetUNIXEpochTimestamp().ToString();

         lcurl += "api_key=" + HttpUtility.UrlEncode(mAPIKey);
         lcurl += "&timestamp=" + HttpUtility.UrlEncode(timestamp);
         lcurl += "&sig=" + HttpUtility.UrlEncode(GenerateAPISignature(timestamp));
         lcurl += "&pretty=" + Convert.ToInt32(mPrettyResponse).ToString();
         lcurl += "&auth_token=" + HttpUtility.UrlEncode(mAuthToken).ToString();
         lcurl += "&company_id=" + HttpUtility.UrlEncode(mCompanyID).ToString();

         lcurl += "&user_id=" + HttpUtility.UrlEncode(user_id);
         lcurl += "&login_name=" + HttpUtility.UrlEncode(login_name);
         lcurl += "&project_id=" + HttpUtility.UrlEncode(project_id);
         lcurl += "&exclude_folder=" + HttpUtility.UrlEncode(Convert.ToInt16(exclude_folder).ToString());
         lcurl += "&exclude_deleted=" + HttpUtility.UrlEncode(Convert.ToInt16(exclude_deleted).ToString());

         lcurl += "&sort=" + HttpUtility.UrlEncode(sort);
         //only add pagination if page > 0
         if (page > 0) {
            lcurl += "&page=" + HttpUtility.UrlEncode(page.ToString());
            lcurl += "&page_size=" + HttpUtility.UrlEncode(page_size.ToString());
         }
         lcurl += "&is_latest=" + HttpUtility.UrlEncode(Convert.ToInt16(is_latest).ToString());
         lcurl += "&recent4=" + HttpUtility.UrlEncode(Convert.ToInt16(recent4).ToString());
         lcurl += "&model_type=" + HttpUtility.UrlEncode(model_type);
         lcurl += "&model_name=" + HttpUtility.UrlEncode(model_name);

         if (lightweight)
            lcurl += "&lightweight=1";

         MakeAPICall("model/v1/list", lcurl, GlueHTTPConstants.HTTP_GET, GlueHTTPConstants.JSON);

         //if the response was not valid, return immediately
         if (mHttpStatusCode != HttpStatusCode.OK) {
            mAPISuccess = false;
            return response;
         }

         if (string.IsNullOrEmpty(mHttpResponseBody)) {
            mLastError = Properties.Resources.ERROR_EMPTY_RESPONSE;
            return response;
         }

         //deserialize response to object graph
         try {
            JavaScriptSerializer serializer = new JavaScriptSerializer { MaxJsonLength = System.Int32.MaxValue };
            response = serializer.Deserialize<model_list_response_v1>(mHttpResponseBody);

            mAPISuccess = true;
         }
         catch (Exception ex) {
            mAPISuccess = false;
            mLastError = Properties.Resources.ERROR_PARSE + ex.Message;
         }
         return response;
      }

      /// <summary>
      /// Submits a request to API v2 "model/v2/markups" endpoint, and returns the model markup object graph
      /// Response is converted into a model_markups_response_v2 object graph
      /// </summary>
      /// <param name="model_id"></param>
      /// <returns></returns>
      public model_markups_response_v2 model_markups(string model_id) {
         string lcurl = "";
         model_markups_response_v2 response = null;

         //for call to succeed, we need all of the required configuration variables to be set
         if (!ValidRESTConfig(true, true))
            return response;

         //all of the required request parameters must be passed to the method for a successful responsse
         if (string.IsNullOrEmpty(model_id)) {
            mLastError = Properties.Resources.ERROR_INVALID_CALL_PARAMETERS;
            return response;
         }

         string timestamp = GetUNIXEpochTimestamp().ToString();

         lcurl += "api_key=" + HttpUtility.UrlEncode(mAPIKey);
         lcurl += "&timestamp=" + HttpUtility.UrlEncode(timestamp);
         lcurl += "&sig=" + HttpUtility.UrlEncode(GenerateAPISignature(timestamp));
         lcurl += "&pretty=" + Convert.ToInt32(mPrettyResponse).ToString();
         lcurl += "&auth_token=" + HttpUtility.UrlEncode(mAuthToken).ToString();
         lcurl += "&company_id=" + HttpUtility.UrlEncode(mCompanyID).ToString();

         lcurl += "&model_id=" + HttpUtility.UrlEncode(model_id);

         MakeAPICall("model/v2/markups", lcurl, GlueHTTPConstants.HTTP_GET, GlueHTTPConstants.JSON);

         //if the response was not valid, return immediately
         if (mHttpStatusCode != HttpStatusCode.OK) {
            mAPISuccess = false;
            return response;
         }

         if (string.IsNullOrEmpty(mHttpResponseBody)) {
            mLastError = Properties.Resources.ERROR_EMPTY_RESPONSE;
            return response;
         }

         //deserialize response to object graph
         try {
            JavaScriptSerializer serializer = new JavaScriptSerializer { MaxJsonLength = System.Int32.MaxValue };
            response = serializer.Deserialize<model_markups_response_v2>(mHttpResponseBody);
            mAPISuccess = true;
         }
         catch (Exception ex) {
            mAPISuccess = false;
            mLastError = Properties.Resources.ERROR_PARSE + ex.Message;
         }
         return response;
      }

      /// <summary>
      /// Submits a request to API v1 "model/v1/merge" endpoint, and returns the model info object graph
      /// Response is converted into a model_info_response_v2 object graph
      /// </summary>
      /// <param name="project_id"></param>
      /// <param name="model_name"></param>
      /// <param name="model_transformations"></param>
      /// <param name="dest_folder_id"></param>
      /// <returns></returns>
      public model_info_response_v2 model_merge(string project_id, string model_name, string model_transformations, string dest_folder_id = "") {
         string lcurl = "";
         model_info_response_v2 response = null;

         //for call to succeed, we need all of the required configuration variables to be set
         if (!ValidRESTConfig(true, true))
            return response;

         //all of the required request parameters must be passed to the method for a successful responsse
         if (string.IsNullOrEmpty(project_id) || string.IsNullOrEmpty(model_name) || string.IsNullOrEmpty(model_transformations)) {
            mLastError = Properties.Resources.ERROR_INVALID_CALL_PARAMETERS;
            return response;
         }

         string timestamp = GetUNIXEpochTimestamp().ToString();

         lcurl += "api_key=" + HttpUtility.UrlEncode(mAPIKey);
         lcurl += "&timestamp=" + HttpUtility.UrlEncode(timestamp);
         lcurl += "&sig=" + HttpUtility.UrlEncode(GenerateAPISignature(timestamp));
         lcurl += "&pretty=" + Convert.ToInt32(mPrettyResponse).ToString();
         lcurl += "&auth_token=" + HttpUtility.UrlEncode(mAuthToken).ToString();
         lcurl += "&company_id=" + HttpUtility.UrlEncode(mCompanyID).ToString();

         lcurl += "&project_id=" + HttpUtility.UrlEncode(project_id);
         lcurl += "&dest_folder_id=" + HttpUtility.UrlEncode(dest_folder_id);
         lcurl += "&model_name=" + HttpUtility.UrlEncode(model_name);
         lcurl += "&model_transformations=" + HttpUtility.UrlEncode(model_transformations);

         //this API is a POST method (unlike other REST methods), since we need to possibly POST a large JSON structure( model_transformations.json) 
         MakeAPICall("model/v1/merge", lcurl, GlueHTTPConstants.HTTP_POST, GlueHTTPConstants.JSON);

         //if the response was not valid, return immediately
         if (mHttpStatusCode != HttpStatusCode.OK) {
            mAPISuccess = false;
            return response;
         }

         if (string.IsNullOrEmpty(mHttpResponseBody)) {
            mLastError = Properties.Resources.ERROR_EMPTY_RESPONSE;
            return response;
         }

         //deserialize response to object graph
         try {
            JavaScriptSerializer serializer = new JavaScriptSerializer();
            response = serializer.Deserialize<model_info_response_v2>(mHttpResponseBody);
            mAPISuccess = true;
         }
         catch (Exception ex) {
            mAPISuccess = false;
            mLastError = Properties.Resources.ERROR_PARSE + ex.Message;
         }
         return response;
      }

      /// <summary>
      /// Submits a request to API v1 "model/v1/move" endpoint, and returns the model move object graph
      /// Response is converted into a model_move_response_v1 object graph
      /// </summary>
      /// <param name="model_id"></param>
      /// <param name="dest_folder_id"></param>
      /// <returns></returns>
      public model_move_response_v1 model_move(string model_id, string dest_folder_id) {
         string lcurl = "";
         model_move_response_v1 response = null;

         if (!ValidRESTConfig(true, true))
            return response;

         if (string.IsNullOrEmpty(model_id) || string.IsNullOrEmpty(dest_folder_id)) {
            mLastError = Properties.Resources.ERROR_INVALID_CALL_PARAMETERS;
            return response;
         }

         string timestamp = GetUNIXEpochTimestamp().ToString();

         lcurl += "api_key=" + HttpUtility.UrlEncode(mAPIKey);
         lcurl += "&timestamp=" + HttpUtility.UrlEncode(timestamp);
         lcurl += "&sig=" + HttpUtility.UrlEncode(GenerateAPISignature(timestamp));
         lcurl += "&pretty=" + Convert.ToInt32(mPrettyResponse).ToString();
         lcurl += "&auth_token=" + HttpUtility.UrlEncode(mAuthToken).ToString();
         lcurl += "&company_id=" + HttpUtility.UrlEncode(mCompanyID).ToString();

         lcurl += "&model_id=" + HttpUtility.UrlEncode(model_id);
         lcurl += "&dest_folder_id=" + HttpUtility.UrlEncode(dest_folder_id);

         MakeAPICall("model/v1/move", lcurl, GlueHTTPConstants.HTTP_POST, GlueHTTPConstants.JSON);

         //if the response was not valid, return immediately
         if (mHttpStatusCode != HttpStatusCode.OK) {
            mAPISuccess = false;
            return response;
         }

         if (string.IsNullOrEmpty(mHttpResponseBody)) {
            mLastError = Properties.Resources.ERROR_EMPTY_RESPONSE;
            return response;
         }

         //deserialize response to object graph
         try {
            JavaScriptSerializer serializer = new JavaScriptSerializer();
            response = serializer.Deserialize<model_move_response_v1>(mHttpResponseBody);
            mAPISuccess = true;
         }
         catch (Exception ex) {
            mAPISuccess = false;
            mLastError = Properties.Resources.ERROR_PARSE + ex.Message;
         }
         return response;
      }

      /// <summary>
      /// Submits a request to API v1 "model/v1/parse" endpoint, and returns the model parse object graph
      /// Response is converted into a model_parse_response_v1 object graph
      /// </summary>
      /// <param name="model_id"></param>
      /// <param name="version_id"></param>
      /// <param name="force"></param>
      /// <param name="diags"></param>
      /// <param name="dod_only"></param>
      /// <returns></returns>
      public model_parse_response_v1 model_parse(string model_id, string version_id = "", bool force = false, bool diags = false, bool dod_only = false) {
         string lcurl = "";
         model_parse_response_v1 response = null;

         //for call to succeed, we need all of the required configuration variables to be set
         if (!ValidRESTConfig(true, true))
            return response;

         //all of the required request parameters must be passed to the method for a successful responsse
         if (string.IsNullOrEmpty(model_id)) {
            mLastError = Properties.Resources.ERROR_INVALID_CALL_PARAMETERS;
            return response;
         }

         string timestamp = GetUNIXEpochTimestamp().ToString();

         lcurl += "api_key=" + HttpUtility.UrlEncode(mAPIKey);
         lcurl += "&timestamp=" + HttpUtility.UrlEncode(timestamp);
         lcurl += "&sig=" + HttpUtility.UrlEncode(GenerateAPISignature(timestamp));
         lcurl += "&pretty=" + Convert.ToInt32(mPrettyResponse).ToString();
         lcurl += "&auth_token=" + HttpUtility.UrlEncode(mAuthToken).ToString();
         lcurl += "&company_id=" + HttpUtility.UrlEncode(mCompanyID).ToString();

         lcurl += "&model_id=" + HttpUtility.UrlEncode(model_id);
         lcurl += "&version_id=" + HttpUtility.UrlEncode(version_id);

         if (force)
            lcurl += "&force=1";

         if (diags)
            lcurl += "&diags=1";

         if (dod_only)
            lcurl += "&dod_only=1";

         MakeAPICall("model/v1/parse", lcurl, GlueHTTPConstants.HTTP_POST, GlueHTTPConstants.JSON);

         //if the response was not valid, return immediately
         if (mHttpStatusCode != HttpStatusCode.OK) {
            mAPISuccess = false;
            return response;
         }

         if (string.IsNullOrEmpty(mHttpResponseBody)) {
            mLastError = Properties.Resources.ERROR_EMPTY_RESPONSE;
            return response;
         }

         //deserialize response to object graph
         try {
            JavaScriptSerializer serializer = new JavaScriptSerializer();
            response = serializer.Deserialize<model_parse_response_v1>(mHttpResponseBody);
            mAPISuccess = true;
         }
         catch (Exception ex) {
            mAPISuccess = false;
            mLastError = Properties.Resources.ERROR_PARSE + ex.Message;
         }
         return response;
      }

      /// <summary>
      /// Submits a request to API v1 "model/v1/sets" endpoint, and returns the model equipment set object graph
      /// Response is converted into a model_equipment_set_response object graph
      /// </summary>
      /// <param name="model_id"></param>
      /// <param name="version_id"></param>
      /// <returns></returns>
      public model_equipment_set_response model_sets(string model_id, string version_id = "") {
         string lcurl = "";
         model_equipment_set_response response = null;

         //for call to succeed, we need all of the required configuration variables to be set
         if (!ValidRESTConfig(true, true))
            return response;

         //all of the required request parameters must be passed to the method for a successful responsse
         if (string.IsNullOrEmpty(model_id)) {
            mLastError = Properties.Resources.ERROR_INVALID_CALL_PARAMETERS;
            return response;
         }

         string timestamp = GetUNIXEpochTimestamp().ToString();

         lcurl += "api_key=" + HttpUtility.UrlEncode(mAPIKey);
         lcurl += "&timestamp=" + HttpUtility.UrlEncode(timestamp);
         lcurl += "&sig=" + HttpUtility.UrlEncode(GenerateAPISignature(timestamp));
         lcurl += "&pretty=" + Convert.ToInt32(mPrettyResponse).ToString();
         lcurl += "&auth_token=" + HttpUtility.UrlEncode(mAuthToken).ToString();
         lcurl += "&company_id=" + HttpUtility.UrlEncode(mCompanyID).ToString();

         lcurl += "&model_id=" + HttpUtility.UrlEncode(model_id);
         lcurl += "&version_id=" + HttpUtility.UrlEncode(version_id);

         MakeAPICall("model/v1/sets", lcurl, GlueHTTPConstants.HTTP_GET, GlueHTTPConstants.JSON);

         //if the response was not valid, return immediately
         if (mHttpStatusCode != HttpStatusCode.OK) {
            mAPISuccess = false;
            return response;
         }

         if (string.IsNullOrEmpty(mHttpResponseBody)) {
            mLastError = Properties.Resources.ERROR_EMPTY_RESPONSE;
            return response;
         }

         //deserialize response to object graph
         try {
            JavaScriptSerializer serializer = new JavaScriptSerializer();
            response = serializer.Deserialize<model_equipment_set_response>(mHttpResponseBody);
            mAPISuccess = true;
         }
         catch (Exception ex) {
            mAPISuccess = false;
            mLastError = Properties.Resources.ERROR_PARSE + ex.Message;
         }
         return response;
      }

      /// <summary>
      /// Submits a request to API v1 "model/v1/set_objects" endpoint, and returns the model set objects object graph
      /// Response is returned as raw JSON. 
      /// 
      /// <paramref name="stream_compression"/> indicates if the response sream should be compressed.  Compression is useful for
      /// reducing network bandwidth if source of data is not localhost. Setting <paramref name="stream_compression"/> = <c>true</c> will
      /// compress the stream. 
      /// </summary>
      /// <param name="set_id"></param>
      /// <param name="model_id"></param>
      /// <param name="version_id"></param>
      /// <param name="stream_compression"></param>
      /// <returns></returns>
      public string model_set_objects(string set_id, string model_id, string version_id = "", bool stream_compression = false) {
         string lcurl = "";
         string responseString = null;

         //for call to succeed, we need all of the required configuration variables to be set
         if (!ValidRESTConfig(true, true))
            return responseString;

         //all of the required request parameters must be passed to the method for a successful responsse
         if (string.IsNullOrEmpty(set_id) || string.IsNullOrEmpty(model_id)) {
            mLastError = Properties.Resources.ERROR_INVALID_CALL_PARAMETERS;
            return responseString;
         }

         bool savedPrettyResponse = mPrettyResponse;
         mPrettyResponse = false; //override pretty response, since it is streaming large amount of data

         string timestamp = GetUNIXEpochTimestamp().ToString();

         lcurl += "api_key=" + HttpUtility.UrlEncode(mAPIKey);
         lcurl += "&timestamp=" + HttpUtility.UrlEncode(timestamp);
         lcurl += "&sig=" + HttpUtility.UrlEncode(GenerateAPISignature(timestamp));
         lcurl += "&pretty=" + Convert.ToInt32(mPrettyResponse).ToString();
         lcurl += "&auth_token=" + HttpUtility.UrlEncode(mAuthToken).ToString();
         lcurl += "&company_id=" + HttpUtility.UrlEncode(mCompanyID).ToString();

         lcurl += "&set_id=" + HttpUtility.UrlEncode(set_id);
         lcurl += "&model_id=" + HttpUtility.UrlEncode(model_id);
         lcurl += "&version_id=" + HttpUtility.UrlEncode(version_id);

         lcurl += "&stream_mode=1";

         if (stream_compression) {
            lcurl += "&stream_compression=1";
         }

         int savedRequestTimeout = mRequestTimeout;
         int timeOutMins = 300; //this request can take a while to process
         mRequestTimeout = 1000 * timeOutMins;

         // Make the API call
         if (stream_compression) {
            MakeAPICall("model/v1/set_objects.json", lcurl, GlueHTTPConstants.HTTP_GET, GlueHTTPConstants.HTTP_BINARY);
            DecompressResponse();
         }
         else {
            MakeAPICall("model/v1/set_objects", lcurl, GlueHTTPConstants.HTTP_GET, GlueHTTPConstants.JSON);
         }
         mPrettyResponse = savedPrettyResponse;
         mRequestTimeout = savedRequestTimeout;

         //if the response was not valid, return immediately
         if (mHttpStatusCode != HttpStatusCode.OK) {
            mAPISuccess = false;
            return responseString;
         }

         if (string.IsNullOrEmpty(mHttpResponseBody)) {
            mLastError = Properties.Resources.ERROR_EMPTY_RESPONSE;
            return responseString;
         }

         try {
            responseString = mHttpResponseBody;
            mAPISuccess = true;
         }
         catch (Exception ex) {
            mAPISuccess = false;
            mLastError = Properties.Resources.ERROR_PARSE + ex.Message;
         }
         return responseString;
      }

      /// <summary>
      /// Constructs a URL that can be passed in an HTML image tag to request a thumbnail for the model specified by <paramref name="model_id"/>
      /// </summary>
      /// <param name="model_id"></param>
      /// <param name="version_id"></param>
      /// <param name="size"></param>
      /// <returns></returns>
      public string model_thumbnail_url(string model_id, string version_id = "", string size = "") {
         string lcurl = "";

         if (!ValidRESTConfig(true, true))
            return "";

         string timestamp = GetUNIXEpochTimestamp().ToString();

         lcurl += "api_key=" + HttpUtility.UrlEncode(mAPIKey);
         lcurl += "&timestamp=" + HttpUtility.UrlEncode(timestamp);
         lcurl += "&sig=" + HttpUtility.UrlEncode(GenerateAPISignature(timestamp));
         lcurl += "&pretty=" + Convert.ToInt32(mPrettyResponse).ToString();
         lcurl += "&auth_token=" + HttpUtility.UrlEncode(mAuthToken).ToString();
         lcurl += "&company_id=" + HttpUtility.UrlEncode(mCompanyID).ToString();

         lcurl += "&model_id=" + HttpUtility.UrlEncode(model_id);
         lcurl += "&version_id=" + HttpUtility.UrlEncode(version_id);

         if (!string.IsNullOrEmpty(size))
            lcurl += "&size=" + HttpUtility.UrlEncode(size.ToString());

         string url = mURLBase;
         if (mURLBase.Substring(mURLBase.Length - 1) != "/")
            url += "/";
         return url + "model/v1/thumbnail?" + lcurl;
      }


      /// <summary>
      /// Submits a request to API v1 "model/v1/update" endpoint, and returns the model info object graph
      /// Response is converted into a model_info_response_v2 object graph
      /// </summary>
      /// <param name="projectId"></param>
      /// <param name="modelVersionId"></param>
      /// <param name="modelTransformations"></param>
      /// <returns></returns>
      public model_info_response_v2 model_update_merged(string projectId, string modelVersionId, string modelTransformations) {
         string lcurl = "";
         model_info_response_v2 response = null;

         //for call to succeed, we need all of the required configuration variables to be set
         if (!ValidRESTConfig(true, true))
            return response;

         //all of the required request parameters must be passed to the method for a successful responsse
         if (String.IsNullOrEmpty(projectId) || String.IsNullOrEmpty(modelVersionId) || String.IsNullOrEmpty(modelTransformations)) {
            mLastError = Properties.Resources.ERROR_INVALID_CALL_PARAMETERS;
            return response;
         }

         string timestamp = GetUNIXEpochTimestamp().ToString();

         lcurl += "api_key=" + HttpUtility.UrlEncode(mAPIKey);
         lcurl += "&timestamp=" + HttpUtility.UrlEncode(timestamp);
         lcurl += "&sig=" + HttpUtility.UrlEncode(GenerateAPISignature(timestamp));
         lcurl += "&pretty=" + Convert.ToInt32(mPrettyResponse).ToString();
         lcurl += "&auth_token=" + HttpUtility.UrlEncode(mAuthToken).ToString();
         lcurl += "&company_id=" + HttpUtility.UrlEncode(mCompanyID).ToString();

         lcurl += "&project_id=" + HttpUtility.UrlEncode(projectId);
         lcurl += "&model_version_id=" + HttpUtility.UrlEncode(modelVersionId);
         lcurl += "&model_transformations=" + HttpUtility.UrlEncode(modelTransformations);

         //this API is a POST method (unlike other REST methods), since we need to possibly POST a large JSON structure( model_transformations.json) 
         MakeAPICall("model/v1/update", lcurl, GlueHTTPConstants.HTTP_POST, GlueHTTPConstants.JSON);

         //if the response was not valid, return immediately
         if (mHttpStatusCode != HttpStatusCode.OK) {
            mAPISuccess = false;
            return response;
         }

         if (string.IsNullOrEmpty(mHttpResponseBody)) {
            mLastError = Properties.Resources.ERROR_EMPTY_RESPONSE;
            return response;
         }

         //deserialize response to object graph
         try {
            JavaScriptSerializer serializer = new JavaScriptSerializer();
            response = serializer.Deserialize<model_info_response_v2>(mHttpResponseBody);
            mAPISuccess = true;
         }
         catch (Exception ex) {
            mAPISuccess = false;
            mLastError = Properties.Resources.ERROR_PARSE + ex.Message;
         }
         return response;
      }

   }
}
