using Autodesk.AutoCAD.Internal;
namespace App.Remote
{
    public sealed partial class ServiceSession : SessionBase
    {
        public static SessionBase Instance
        {
            get
            {
                bool flag = ServiceSession.instance == null;
                if (flag)
                {
                    ServiceSession.instance = new ServiceSession();
                }
                return ServiceSession.instance;
            }
        }
        private ServiceSession()
        {
			ServiceSession.responseCache = string.Empty;
		}
		public string Endpoint
		{
			get
			{
				return ServiceSettings.GetEndpoint();
			}
		}
		public bool IsAvailable
		{
			get
			{
				return ConnectionState.IsOnline();
			}
		}
		public string DefaultProfile
		{
			get
			{
				return null;
			}
		}
		public string RequestUri
		{
			set
			{
				if (ServiceSession.requestUri != value)
					ServiceSession.responseCache = string.Empty;
				ServiceSession.requestUri = value;
			}
		}
		public string ResponseText
		{
			get
			{
				bool isAvailable = this.IsAvailable;
				if (isAvailable)
				{
					bool flag = TextUtils.IsNullOrEmpty(ServiceSession.responseCache);
					if (flag)
					{
						ServiceSession.responseCache = WebRequestHelper.SendRequest(ServiceSession.requestUri, null, (HttpMethod)1, (WebServiceRequestParsingMode)1, "", "");
					}
				}
				return ServiceSession.responseCache;
			}
		}
		static ServiceSession()
		{
			ServiceSession.initialized = true;
		}
    }
}
