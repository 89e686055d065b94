/*
 * Sets the add-in up at Revit startup: it resolves two UserData folders relative to the assembly,
 * hooks the file-export event, adds ribbon buttons and creates the external event with its request
 * handler. Static helpers switch ribbon panels and buttons on or off by their captions. Idle
 * handling batches RevitEventData items. StartIdleHandling must run, and currentLayout must be
 * assigned, before items go into pendingItems. After that, each idle tick that sees new items
 * hands the whole list to currentLayout inside its own transaction, until StopIdleHandling
 * unsubscribes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Media.Imaging;
using System.Drawing;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Events;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Events;
using App.Holders;

namespace PelviDex
{
  [Autodesk.Revit.Attributes.TransactionAttribute(Autodesk.Revit.Attributes.TransactionMode.Manual)]
  [Autodesk.Revit.Attributes.RegenerationAttribute(Autodesk.Revit.Attributes.RegenerationOption.Manual)]
  public partial class RevitMainApp : IExternalApplication
  {
    public static ExternalEvent LayoutEvent;
    public static ExternalRequestHandler LayoutCache;
    /// <summary>
    /// Kept from OnStartup so the static ribbon and idling helpers can reach Revit; they cannot
    /// work before startup.
    /// </summary>
    private static UIControlledApplication _application;
    private const string AppTitle = "Autodesk Point Layout";

    public static string scriptPath = Assembly.GetExecutingAssembly().Location;
    public static string LayoutDataPath = "";
    public static string ExportFolder = "";

    public static update2018 LayoutSettings = new update2018();
    public static List<LayoutPointData> PointItems = new List<LayoutPointData>();

    public Autodesk.Revit.UI.Result OnStartup(UIControlledApplication application)
    {
      _application = application;

      FileInfo fileInfo = new FileInfo(Assembly.GetExecutingAssembly().Location);
      // LayoutDataPath is the UserData folder beside the assembly; ExportFolder is the UserData
      // folder one directory above it.
      LayoutDataPath = Path.Combine(fileInfo.Directory.FullName, "UserData");
      ExportFolder = Path.Combine(fileInfo.Directory.Parent.FullName, "UserData");

      _application.ControlledApplication.FileExporting += new EventHandler<FileExportingEventArgs>(FileExportingEventHandler);

      LayoutSettings.ExportVerNum = 16383;
      LayoutSettings.scriptsDirectory = ExportFolder;      

      addButtons(application);

      LayoutCache = new ExternalRequestHandler();
      LayoutEvent = ExternalEvent.Create(LayoutCache);

      return Autodesk.Revit.UI.Result.Succeeded;
    }

    public Autodesk.Revit.UI.Result OnShutdown(UIControlledApplication application)
    {
      return Autodesk.Revit.UI.Result.Succeeded;
    }

    public static bool UpdateRibbonVisibility()
    {
      // Enables only the panel named "GTS" and disables every other panel in the tab. Inside that
      // panel, buttons are matched by caption, including the carriage return that splits the first
      // caption over two lines.
      foreach (RibbonPanel current in _application.GetRibbonPanels("CALVETO"))
      {
        current.Enabled = current.Name == "GTS";
        if (current.Name == "GTS")
        {
          foreach (RibbonItem current2 in current.GetItems())
          {
            if (current2.ItemText == "Create Elements from\rShared Parameter")
            {
              current2.Enabled = false;
            }

            if (current2.ItemText == "Create From Elements")
            {
              current2.Enabled = true;
            }
          }
        }
      }
      return true;
    }

    public static bool RefreshRibbonStates()
    {
      foreach (RibbonPanel current in _application.GetRibbonPanels("CALVETO"))
      {
        string panelName = current.Name;
        if (panelName == "GTS")
        {
          IList<RibbonItem> items = current.GetItems();
          // The shared-parameter button is enabled only when the settings report neither the lite
          // nor the full app.
          bool enableTools = !RevitMainApp.LayoutSettings.isLiteAPP() && !RevitMainApp.LayoutSettings.isFullAPP();

          foreach (RibbonItem current2 in items)
          {
            if (current2.ItemText == "Create Elements from\rShared Parameter")
            {
              current2.Enabled = enableTools;
            }
            if (current2.ItemText == "Create From Elements")
            {
              current2.Enabled = false;
            }
          }
          current.Enabled = true;
          continue;
        }
        // Every panel ends up enabled here, unlike in UpdateRibbonVisibility.
        current.Enabled = true;
      }
      return true;
    }

    [DllImport("gdi32.dll")]
    private static extern bool DeleteObject(IntPtr hObject);

    private BitmapSource bmp2bmpsrc(Bitmap bmp)
    {
      // GetHbitmap creates a GDI handle that the caller must release, so the finally block frees
      // it even when the conversion throws.
      IntPtr hBitmap = bmp.GetHbitmap();
      try
      {
        return System.Windows.Interop.Imaging.CreateBitmapSourceFromHBitmap(hBitmap, IntPtr.Zero, System.Windows.Int32Rect.Empty, BitmapSizeOptions.FromEmptyOptions());
      }
      finally
      {
        DeleteObject(hBitmap);
      }
    }

    public static List<RevitEventData> pendingItems;
    public static int processedCount;
    private static bool refreshTasksRegistered;
    public static RevitEventHandler currentLayout;

    public static void StartIdleHandling()
    {            
      pendingItems = new List<RevitEventData>();
      processedCount = 0;
      // The flag keeps repeated starts from subscribing OnIdling more than once; each start still
      // resets the list and the count.
      if (refreshTasksRegistered == false)
      {
        _application.Idling += new EventHandler<IdlingEventArgs>(OnIdling);
        refreshTasksRegistered = true;
      }
    }

    public static void StopIdleHandling()
    {
      pendingItems = null;
      currentLayout = null;
      if (refreshTasksRegistered)
      {
        // Removing a freshly created delegate works because delegates to the same static method
        // compare equal.
        _application.Idling -= new EventHandler<IdlingEventArgs>(OnIdling);
        refreshTasksRegistered = false;
      }
    }

    private static void OnIdling(object sender, IdlingEventArgs args)
    {
      if (pendingItems.Count <= 0)
      {
        return;
      }
      if (processedCount >= pendingItems.Count)
      {
        return;
      }
      UIApplication uiApp = sender as UIApplication;
      if (uiApp != null)
      {
        Document doc = uiApp.ActiveUIDocument.Document;
        // processedCount records how many items were handed over, so a later tick acts only once
        // the list has grown. With 3 items and a count of 0 it runs and sets the count to 3, then
        // skips until a fourth item arrives, and then passes all 4 again.
        processedCount = pendingItems.Count;
        currentLayout.revitEventDataList = pendingItems;
        // Any failure is swallowed; the using block disposes an uncommitted transaction, which
        // rolls it back.
        try
        {
          using (Transaction tr = new Transaction(doc))
          {
            TransactionStatus transStatus = tr.Start("VALRELIO_getAttributValues");

            currentLayout.VALRELIO_getAttributValues(doc);

            TransactionStatus transStatus2 = tr.Commit();
          }
        }
        catch
        {
        }
      }
    }

    private void FileExportingEventHandler(object sender, FileExportingEventArgs e)
    {
      Transaction transaction = new Transaction(e.Document);
      transaction.Start("VALRELIO_getAttributValuesPreEOF");

      try
      {
        // Exceptions here are ignored so the export goes ahead, and the transaction is still
        // committed afterwards.
        if (PointLayoutUtils.CalvetoGuidInUse(e.Document))
        {
          PointLayoutUtils.GTS_copySharedParaToSiteBasePoint(e.Document);
        }
      }
      catch (Exception)
      {
      }

      try
      {
        TransactionStatus transactionStatus = transaction.Commit();
      }
      catch
      {
      }
      finally
      {
        transaction.Dispose();
      }
    }
  }
}
