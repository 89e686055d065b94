namespace RemoteData {
    public sealed class RemoteTextSource : ITextSource {
        /// <summary>
        /// Single shared instance, created on first read of Instance because the constructor is
        /// private.
        /// </summary>
        static ITextSource instance;
        string content;
        string query;

        RemoteTextSource() {
            content = string.Empty;
        }

        public static ITextSource Instance {
            get {
                if (instance == null) {
                    instance = new RemoteTextSource();
                }

                return instance;
            }
        }

        public string Endpoint { get { return EndpointConfig.ndh(); } }

        public bool IsAvailable { get { return ConnectionState.ndx(); } }

        public string Placeholder { get { return null; } }

        /// <summary>
        /// Assigning a different query clears the cached content, while reassigning the same query
        /// keeps it.
        /// </summary>
        public string Query { set { if (query != value) content = string.Empty; query = value; } }

        public string Content {
            get {
                if (IsAvailable) {
                    // Content is fetched only when IsAvailable is true and jpx accepts the current
                    // cached content; otherwise the cached value is returned unchanged.
                    if (TextValidator.jpx(content)) {
                        // Posts the query with XML parsing and caches the response.
                        content = WebRequestClient.ncr(query, null, Autodesk.AutoCAD.Internal.HttpMethod.Post, Autodesk.AutoCAD.Internal.WebServiceRequestParsingMode.XML, "", "");
                    }
                }

                return content;
            }
        }
    }
}
