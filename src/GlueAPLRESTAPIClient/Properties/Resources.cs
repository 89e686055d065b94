namespace GlueAPLRESTAPIClient.Properties
{
    /// <summary>
    /// The client's error strings (their resource file is missing: the texts are worked out from where each is set).
    /// </summary>
    internal static class Resources
    {
        internal static string ERROR_EMPTY_RESPONSE { get { return "The service returned an empty response."; } }
        internal static string ERROR_INVALID_CALL_PARAMETERS { get { return "The call is missing required parameters."; } }
        internal static string ERROR_PARSE { get { return "The response could not be parsed: "; } }
        internal static string ERROR_UNABLE_TO_WRITE_FILE { get { return "Unable to write the file"; } }
    }
}
