using Autodesk.Navisworks.OdViewDll.AppFrameBridge;

namespace App.Remote
{
  public sealed class RemoteSettings : SettingsBase
  {
    private RemoteSettings()
    {
      response = string.Empty;
    }

    static RemoteSettings()
    {
      isRemote = true;
    }

    public static SettingsBase Instance
    {
      get
      {
        if (instance == null)
        {
          instance = new RemoteSettings();
        }
        return instance;
      }
    }

    public string ServiceName
    {
      get { return ServiceNames.Of(ServiceHost.Current()); }
    }

    public string DefaultValue
    {
      get { return null; }
    }

    public string Url { set { if (url != value) response = string.Empty; url = value; } }

    public bool IsAvailable
    {
      get
      {
        var host = ServiceHost.Current();
        return (host != null && Connectivity.IsReachable(host));
      }
    }

    public string Response
    {
      get
      {
        if (IsAvailable)
        {
          if (StringUtil.IsEmpty(response))
          {
            response = WebRequests.Send(url, "", null, null, HttpMethod.Get);
          }
        }
        return response;
      }
    }
  }
}
