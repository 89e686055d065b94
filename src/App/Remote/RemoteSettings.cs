/*
 * Keeps one lazily created RemoteSettings and caches a response fetched from the address in cqj.
 * Assigning a different Url empties the cache, and a later Response read may then request again
 * through ajr.jxz.
 */
namespace App.Remote
{
    public sealed class RemoteSettings : SettingsBase
    {
        public static SettingsBase Instance
        {
            get
            {
                if ((object)cqi == null)
                {
                    cqi = new RemoteSettings();
                }

                return cqi;
            }
        }
        public string Host
        {
            get
            {
                return ago.jrn();
            }
        }
        public bool IsAvailable
        {
            get
            {
                return afu.jpv();
            }
        }
        public string ProxyAddress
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
                // Only a changed value clears cqh, so reassigning the same Url keeps the cached
                // response. Setting "a", then "a" again, keeps it; setting "b" empties it.
                if (cqj != value)
                    cqh = string.Empty;
                cqj = value;
            }
        }
        public string Response
        {
            get
            {
                // When IsAvailable is false, no request is made and the current cqh, empty at
                // first, is returned.
                if (IsAvailable)
                {
                    if (bsg.mrh(cqh))
                    {
                        // The request goes to the address last assigned to Url, and its result
                        // replaces the cached cqh.
                        cqh = ajr.jxz(cqj, null, (Autodesk.AutoCAD.Internal.HttpMethod)1,
#pragma warning disable CS0612
                            (Autodesk.AutoCAD.Internal.WebServiceRequestParsingMode)1,
#pragma warning restore CS0612
                            "", "");
                    }
                }

                return cqh;
            }
        }

        static RemoteSettings()
        {
            cqg = true;
        }

        private RemoteSettings()
        {
            cqh = string.Empty;
        }
    }
}
