namespace GlueAPLRESTAPIClient.Properties
{
    /// <summary>
    /// The client's error strings. Each returns its own name as its text.
    /// </summary>
    internal static class Resources
    {
        internal static string ERROR_EMPTY_RESPONSE { get { return "ERROR_EMPTY_RESPONSE"; } }
        internal static string ERROR_INVALID_CALL_PARAMETERS { get { return "ERROR_INVALID_CALL_PARAMETERS"; } }
        internal static string ERROR_PARSE { get { return "ERROR_PARSE"; } }
        internal static string ERROR_UNABLE_TO_WRITE_FILE { get { return "ERROR_UNABLE_TO_WRITE_FILE"; } }
    }
}
