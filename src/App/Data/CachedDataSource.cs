using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Internal;

namespace App.Data
{
  public sealed class CachedDataSource : IDataSource
  {
    private static bool initialized;
    private static IDataSource instance;
    private string cachedResponse;
    private string query;

    private CachedDataSource()
    {
      cachedResponse = string.Empty;
    }
    static CachedDataSource()
    {
      initialized = true;
    }
    public static IDataSource Instance
    {
      get
      {
        if (instance == null)
        {
          instance = new CachedDataSource();
        }
        return instance;
      }
    }
    public string Name
    {
      get
      {
        return su.imw();
      }
    }
    public bool IsAvailable
    {
      get
      {
        return bvr.mwd();
      }
    }
    public string Label
    {
      get
      {
        return null;
      }
    }
    public string Query
    {
      set
      {
        if (query != value)
            cachedResponse = string.Empty;
        query = (value);
      }
    }
    public string Response
    {
      get
      {
        if (IsAvailable)
        {
          if (wx.ivd(cachedResponse))
          {
            cachedResponse = ef.hji(query, null, HttpMethod.Get, WebServiceRequestParsingMode.Strict, string.Empty, string.Empty);
          }
        }
        return cachedResponse;
      }
    }
  }
}
