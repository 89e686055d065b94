using Autodesk.AutoCAD.Internal;

namespace WebServices
{
    public sealed class WebServiceSettings : SettingsBase
    {
        private static bool isInitialized;

        /// <summary>
        /// Created on the first read of Instance and returned on every later read.
        /// </summary>
        private static SettingsBase instance;

        private string responseText;

        private string requestUrl;

        private WebServiceSettings()
        {
            // The cache starts empty; ResponseText refills it only when IsEnabled is true and
            // cca.njs accepts the current text.
            responseText = string.Empty;            
        }

        static WebServiceSettings()
        {
            isInitialized = true;
        }

        /// <summary>
        /// Instance of Remote class
        /// </summary>
        public static SettingsBase Instance
        {
            // Returns the same object on every read, typed as SettingsBase, so callers must cast
            // it to reach members such as ResponseText.
            get
            {
                if (instance == null)
                {
                    instance = new WebServiceSettings();
                }
                return instance;
            }
        }

        public string Endpoint
        {
            get
            {
                return blz.mbz();
            }
        }
        
        public bool IsEnabled
        {
            get
            {
                return bar.leg();
            }
        }

        public string DefaultText
        {
            get
            {
                // Always null; no fallback text is supplied.
                return null;
            }
        }

        public string RequestUrl
        {
            set
            {
                // A different URL clears the cached response, so ResponseText will not return text
                // fetched for the previous URL; setting the same URL keeps the cache.
                if (requestUrl != value)
                    responseText = string.Empty;
                requestUrl = value;
            }
        }

        public string ResponseText
        { 
            get
            {
                // When IsEnabled is false, the cached text is returned unchanged, possibly empty.
                if (IsEnabled && cca.njs(responseText))
                {
                    responseText = bko.lzd(requestUrl, null, (HttpMethod)1, (WebServiceRequestParsingMode)1, "", "");
                }
                return responseText;
            }
        }
    }
}
