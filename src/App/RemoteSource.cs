using Autodesk.Navisworks.OdViewDll.AppFrameBridge;

namespace App
{
    public sealed partial class RemoteSource : IRemoteSource
    {
        private RemoteSource()
        {
            bvx = string.Empty;
        }

        static RemoteSource()
        {
            bvw = true;
        }

        public static IRemoteSource Instance
        {
            get
            {
                if (bvy == null)
                {
                    bvy = new RemoteSource();
                }
                return bvy;
            }
        }

        public string Title
        {
            get
            {
                return PrayerToken.inh(HarborToken.icf());
            }
        }

        public string Details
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
                if (bvz != value)
                    bvx = string.Empty;
                bvz = value;
            }
        }

        public bool IsUpToDate
        {
            get
            {
                if (HarborToken.icf() != null)
                {
                    return bat.jks(HarborToken.icf());
                }
                return false;
            }
        }

        public string Content
        {
            get
            {
                if (IsUpToDate)
                {
                    if (bej.jse(bvx))
                    {
                        bvx = bdz.jrk(bvz, "", null, null, HttpMethod.GET);
                    }
                }
                return bvx;
            }
        }
    }
}
