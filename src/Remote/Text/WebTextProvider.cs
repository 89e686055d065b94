/*
 * Supplies text fetched from a URL through one instance that is created on first use, and caches
 * the fetched text until the URL changes. Callers set Url, then read Content. The fetch runs only
 * while IsOnline is true; otherwise the last cached value, an empty string at first, is returned.
 */
using Autodesk.AutoCAD.Internal;

namespace Remote.Text
{
    public sealed class WebTextProvider : ITextProvider
    {
        private static bool initialized;
        private static ITextProvider instance;
        private string cachedContent;
        private string url;

        /// <summary>
        /// The instance is created on first read and reused afterwards; the constructor is private,
        /// so this is the only way to get one.
        /// </summary>
        public static ITextProvider Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new WebTextProvider();
                }

                return instance;
            }
        }

        public string Address
        {
            get
            {
                return alv.kfp();
            }
        }

        public bool IsOnline
        {
            get
            {
                return adi.jnq();
            }
        }

        public string DefaultText
        {
            get
            {
                return null;
            }
        }

        public string Url
        {
            set
            {
                // Setting the same URL keeps the cache, while a different URL empties it so the
                // next online Content read fetches again.
                if (url != value)
                    cachedContent = string.Empty;
                url = value;
            }
        }

        public string Content
        {
            get
            {
                if (IsOnline)
                {
                    if (cai.nlb(cachedContent))
                    {
                        cachedContent = byf.ngp(url, null, HttpMethod.Get, WebServiceRequestParsingMode.Text, "", "");
                    }
                }

                return cachedContent;
            }
        }

        static WebTextProvider()
        {
            initialized = true;
        }

        private WebTextProvider()
        {
            cachedContent = string.Empty;
        }
    }
}
