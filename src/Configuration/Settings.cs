/*
 * Lazily creates one shared settings instance that fetches text from the URL set through
 * RequestUrl and caches the response. Reading RemoteContent only makes a request when IsAvailable
 * is true and StringHelper.myj accepts the cached text; changing the URL clears that cache.
 */
using System.Windows.Forms;
using System.IO.Compression;
using Configuration;

namespace Configuration
{
  public sealed class Settings : SettingsProviderBase
  {
    private Settings()
    {
      cqc = string.Empty;
    }

    static Settings()
    {
      cqb = true;
    }

    public static SettingsProviderBase Instance
    {
      get
      {
        if (cqd == null)
        {
          cqd = new Settings();
        }
        return cqd;
      }
    }

    public string SourceName
    {
      get
      {
        return ProductInfo.lsh();
      }
    }

    public bool IsAvailable
    {
      get
      {
        return NetworkStatus.kru();
      }
    }

    public string FallbackText
    {
      get
      {
        return null;
      }
    }

    public string RequestUrl
    {
      set
      {
        // Setting the same URL again keeps the cached response.
        if (cqe != value)
            cqc = string.Empty;
        cqe = value;
      }
    }

    public string RemoteContent
    {
      get
      {
        if (IsAvailable)
        {
          if (StringHelper.myj(cqc))
          {
            cqc = WebRequestService.mjx(cqe, null, (Autodesk.AutoCAD.Internal.HttpMethod)1, (Autodesk.AutoCAD.Internal.WebServiceRequestParsingMode)1, "", "");
          }
        }
        // When IsAvailable is false, the cached text is returned without any request.
        return cqc;
      }
    }
  }
}
