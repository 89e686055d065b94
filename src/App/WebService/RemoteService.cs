/*
 * Lazily creates one RemoteService and returns a cached response string that a JSON POST to the
 * assigned endpoint produces; assigning a different endpoint clears the cache.
 */
using Autodesk.AutoCAD.Internal;

namespace App.WebService
{
	public sealed partial class RemoteService : ServiceBase
	{
		private RemoteService()
		{
			responseCache = string.Empty;
		}

		static RemoteService()
		{
			initialized = true;
		}

		public static ServiceBase Instance
		{
			get
			{
				// The first access creates the object, and later calls return that same object.
				if (instance == null)
				{
					instance = new RemoteService();
				}
				return instance;
			}
		}

		public string Host
		{
			get
			{
				return ew.hmx();
			}
		}

		public bool IsAvailable
		{
			get
			{
				return byt.nec();
			}
		}

		public string Token
		{
			get
			{
				return null;
			}
		}

		public string Endpoint
		{
			set
			{
				// Only a changed URL clears the cached response; assigning the same value keeps
				// it.
				if (endpointUrl != value)
					responseCache = string.Empty;
				endpointUrl = value;
			}
		}

		public string Response
		{
			get
			{
				// The POST runs only when IsAvailable holds and cbc.njd accepts the cached value;
				// otherwise the stored string is returned unchanged.
				if (this.IsAvailable && cbc.njd(responseCache))
				{
					responseCache = pp.iin(endpointUrl, null, HttpMethod.Post, WebServiceRequestParsingMode.Json, "", "");
				}
				return responseCache;
			}
		}
	}
}
