namespace RemoteContent
{
    public sealed class RemoteTextCache : TextSourceBase
    {
        /// <summary>
        /// Private, so instances are created only through Instance.
        /// </summary>
        private RemoteTextCache()
        {
            cum = string.Empty;
        }

        static RemoteTextCache()
        {
            cul = true;
        }

        public static TextSourceBase Instance
        {
            get
            {
                // Creates the single instance on first read and returns that same object on every
                // later read.
                return cun ?? (cun = new RemoteTextCache());
            }
        }

        public string SourceName
        {
            get
            {
                return rd.iqo();
            }
        }

        public bool IsAvailable
        {
            get
            {
                return td.iuq();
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
                // A different URL clears the cached text so that the old address's text is not
                // returned for the new one; setting the same URL keeps the cache.
                if (cuo != value)
                    cum = string.Empty;
                cuo = value;
            }
        }

        public string Text
        {
            get
            {
                // Text is fetched only when IsAvailable is true and the check on the cached text
                // passes; otherwise the current cached value is returned unchanged.
                if (IsAvailable && afw.juy(cum))
                {
                    // The result replaces the cache for the current Url.
                    cum = ld.ieb(cuo, null, (Autodesk.AutoCAD.Internal.HttpMethod)1, (Autodesk.AutoCAD.Internal.WebServiceRequestParsingMode)1, "", "");
                }

                return cum;
            }
        }
    }
}
