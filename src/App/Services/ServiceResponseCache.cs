using System;

namespace App.Services {
    public sealed partial class ServiceResponseCache : ServiceProxy
	{
		private ServiceResponseCache()
		{
			cachedResponse = String.Empty;
		}

		static ServiceResponseCache()
		{
			isReady = true;
		}

		public static ServiceProxy Instance
		{
			get
			{
				if (sharedInstance == null)
				{
					sharedInstance = new ServiceResponseCache();
				}
				return sharedInstance;
			}
		}

		public String ServiceName
		{
			get
			{
				return ServiceIdentity.GetName();
			}
		}

		public bool IsAvailable
		{
			get
			{
				return ServiceAvailability.Check();
			}
		}

        public string PlaceholderText
		{
			get
			{
				return null;
			}
		}

		/// <summary>
		/// Set before the first Response read; a new URL drops the cached response.
		/// </summary>
		public string RequestUrl
		{
		    set { if (requestUrl != value) cachedResponse = String.Empty; requestUrl = value; }
		}

		public string Response
		{
            get {
                // When unavailable, the cached value is returned, which is empty before the first
                // fetch.
                if (IsAvailable) {
                    // An empty reply counts as not fetched, so the next read requests it again.
                    if (string.IsNullOrEmpty(cachedResponse)) {
                        cachedResponse = WebServiceClient.Request(this.requestUrl, null, Autodesk.AutoCAD.Internal.HttpMethod.Post, 
                            Autodesk.AutoCAD.Internal.WebServiceRequestParsingMode.String, "", ""); 
                    }
                }
                return cachedResponse;
            }
		}
	}
}
