/*
 * Keeps one lazily created settings object that reports an endpoint and connection state and
 * caches a response; changing Source clears the cache, and reading Response posts to that source
 * only when connected and nothing is cached.
 */
using Autodesk.AutoCAD.Internal;

namespace Singletons
{
  public sealed partial class AppSettings : IAppSettings
  {
    private AppSettings()
    {
      this.cachedResponse = string.Empty;
    }

    static AppSettings()
    {
      AppSettings.typeInitialized = true;
    }

    public static IAppSettings Instance
    {
      get
      {
        // Created on the first read of Instance and reused afterwards.
        if (AppSettings.instance == null)
          AppSettings.instance = new AppSettings();
        return AppSettings.instance;
      }
    }

    public string Endpoint
    {
      get
      {
        return ConfigReader.ReadEndpoint();
      }
    }

    public bool IsAvailable
    {
      get
      {
        return ConnectionChecker.IsConnected();
      }
    }

    public string Credential
    {
      get
      {
        return null;
      }
    }

    public string Source
    {
      set
      {
        // A different source empties the cache, so the next Response read requests again.
        if (this.source != value)
            this.cachedResponse = string.Empty;
        this.source = value;
      }
    }

    public string Response
    {
      get
      {
        // An empty cached value counts as missing, so an empty reply is re-requested on each read;
        // while unavailable, whatever is cached is returned unchanged.
        if (this.IsAvailable && string.IsNullOrEmpty(this.cachedResponse))
          this.cachedResponse = WebClient.Send(this.source, null, HttpMethod.Post, WebServiceRequestParsingMode.ParseQueryString, "", "");
        return this.cachedResponse;
      }
    }
  }
}
