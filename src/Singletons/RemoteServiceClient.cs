using Autodesk.AutoCAD.Internal;

namespace Singletons;

public sealed partial class RemoteServiceClient : RemoteServiceBase
{
	public static RemoteServiceBase Instance
	{
		get
		{
			if (instance == null)
			{
				instance = new RemoteServiceClient();
			}
			return instance;
		}
	}

	public string ClientVersion => ProductInfo.GetClientVersion();

	public bool IsAvailable => NetworkStatus.IsOnline();

	public string AccessToken => null;

	public string Endpoint
	{
		set
		{
			if (endpoint != value)
				cachedResponse = string.Empty;
			endpoint = value;
		}
	}

	public string CachedResponse
	{
		get
		{
			// Offline reads skip the request and return the stored value, which starts empty.
			if (IsAvailable && StringHelper.IsNullOrEmpty(cachedResponse))
			{
				// Uses the last value assigned to Endpoint, so set it before the first online
				// read.
				cachedResponse = WebServiceHelper.SendRequest(endpoint, null, HttpMethod.Get, WebServiceRequestParsingMode.Json, "", "");
			}
			return cachedResponse;
		}
	}

	private RemoteServiceClient()
	{
		cachedResponse = string.Empty;
	}

	static RemoteServiceClient()
	{
		initialized = true;
	}
}
