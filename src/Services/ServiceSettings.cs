/*
 * Lazily creates one shared settings object whose endpoint and availability come from helper
 * calls, and fetches a remote response by posting to the base address. The response is cached
 * until the base address changes.
 */
namespace Services
{
  using System.Runtime.CompilerServices;
  using Autodesk.AutoCAD.Internal;

  public sealed partial class ServiceSettings : IServiceSettings
  {
    private ServiceSettings()
    {
      this.cachedResponse = string.Empty;
    }

    static ServiceSettings()
    {
      isReady = true;
    }

    public static IServiceSettings Instance
    {
      get
      {
        if (sharedInstance == null)
        {
          sharedInstance = new ServiceSettings();
        }
        return sharedInstance;
      }
    }

    public string Endpoint =>
      ConfigReader.GetEndpoint();

    public bool IsAvailable =>
      NetworkProbe.IsConnected();

    public string ApiKey =>
      null;

    public string BaseAddress
    {
      set
      {
        // Only a different address clears the cache, so the next RemoteResponse read sends a new
        // request, while setting the same value keeps it.
        if (this.baseAddress != value)
            this.cachedResponse = string.Empty;
        this.baseAddress = value;
      }
    }

    public string RemoteResponse
    {
      get
      {
        // A request goes out only while the probe reports a connection and the cached string
        // passes the emptiness check. Otherwise the cached value is returned, and the constructor
        // starts it as empty.
        if (this.IsAvailable && StringChecker.IsNullOrEmpty(this.cachedResponse))
        {
          this.cachedResponse = WebRequester.Send(this.baseAddress, (string) null, HttpMethod.Post, WebServiceRequestParsingMode.Json, "", "");
        }
        return this.cachedResponse;
      }
    }
  }
}
