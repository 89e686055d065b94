/*
 * Registers a Revit external application that builds a ribbon tab of ten panels of push buttons,
 * switches which panels and settings items are visible, and runs a queued parameter-update pass on
 * Revit's Idling event. OnStartup works out the settings and output folders from the add-in's own
 * DLL path and hooks the FileExporting event. It then builds the ribbon, and only after that
 * creates the external event around its handler. Shared state lives in public static fields.
 * BeginPendingWork allocates pendingItems and subscribes the idle handler, callers then fill
 * pendingItems and set pendingWriter, and EndPendingWork clears both and unsubscribes. Each idle
 * pass hands the whole list to pendingWriter inside a transaction, but only when the list has
 * grown since the previous pass.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Interop;
using System.Windows.Media.Imaging;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Events;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Events;
using SingletonHolders;

namespace PelviDex
{
    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    public partial class RevitMainApp : IExternalApplication
    {
        /// <summary>
        /// Created in OnStartup around RequestHandler; raising it lets that handler run later in a
        /// context where the Revit API may be used.
        /// </summary>
        public static ExternalEvent ExportEvent;
        /// <summary>
        /// Must exist before ExportEvent, because ExternalEvent.Create takes this instance.
        /// </summary>
        public static PointLayoutEventHandler RequestHandler;
        /// <summary>
        /// Kept from OnStartup so the static ribbon and idle methods can reach panels and the
        /// Idling event; it is null until OnStartup runs, so none of those static methods may be
        /// called earlier.
        /// </summary>
        static UIControlledApplication m_uiApp;
        const string m_tabName = "Autodesk Point Layout";
        /// <summary>
        /// True while UpdateExParameters is subscribed to Idling, so Begin/EndPendingWork add and
        /// remove the handler at most once each.
        /// </summary>
        static bool m_enablePanel = false;
        /// <summary>
        /// Receives the queued items and writes them to the document during the idle pass; it must
        /// be set before items are queued, because the idle handler dereferences it outside its try
        /// block. EndPendingWork resets it to null.
        /// </summary>
        public static PlacementOptions pendingWriter;

        /// <summary>
        /// Null outside a BeginPendingWork/EndPendingWork window; the idle handler reads Count on
        /// it without a null check, so it must stay non-null while the handler is subscribed.
        /// </summary>
        public static List<DevicePoint> pendingItems;

        /// <summary>
        /// Item count at the last idle pass. Example: after a pass over 3 items it is 3, and
        /// nothing runs until a 4th item appears; then all 4 items are handed over again, not only
        /// the new one.
        /// </summary>
        public static int processedCount;

        /// <summary>
        /// Path of this DLL; every PushButtonData below names it as the assembly holding the
        /// button's command class.
        /// </summary>
        public static string AssemblyLocation = Assembly.GetExecutingAssembly().Location;

        /// <summary>
        /// Stays empty until OnStartup fills it in.
        /// </summary>
        public static string SettingsFolder = "";
        public static string OutputFolder = "";

        /// <summary>
        /// Shared settings; its IsLocked, IsRegistered and ShowPanelsOnStartup results decide which
        /// ribbon items are shown.
        /// </summary>
        public static AppSettings ToolSettings = new AppSettings();

        /// <summary>
        /// OnStartup
        /// Sets up the folders, the export handler and the ribbon panels.
        /// </summary>
        /// <param name="application"></param>
        /// <returns></returns>
        public Result OnStartup(UIControlledApplication application)
        {
            // Stored first because createUIControls calls ResetRibbonStates and ApplyRibbonStates,
            // which read m_uiApp.
            m_uiApp = application;

            var fromUrl = new System.IO.FileInfo(Assembly.GetExecutingAssembly().Location);

            // Both folders use the same subfolder name: settings sits beside the DLL and output
            // one directory up. For a DLL in A\B, they are A\B\<name> and A\<name>.
            SettingsFolder = Path.Combine(fromUrl.Directory.FullName, StringLookup.Get(1394));
            OutputFolder = Path.Combine(fromUrl.Directory.Parent.FullName, StringLookup.Get(1394));

            // The handler runs on every export of any open document for the whole session.
            m_uiApp.ControlledApplication.FileExporting += new EventHandler<Autodesk.Revit.DB.Events.FileExportingEventArgs>(OnFileExportingEvent);

            ToolSettings.SelectedIndex = 16383;
            // OutputFolder must already be computed, which is why this follows the folder setup.
            ToolSettings.Caption = OutputFolder;

            createUIControls(application);

            RequestHandler = new PointLayoutEventHandler();

            // Created during OnStartup, where Revit allows ExternalEvent.Create to be called.
            ExportEvent = ExternalEvent.Create(RequestHandler);

            return Result.Succeeded;
        }

        /// <summary>
        /// OnShutdown
        /// do nothing
        /// </summary>
        /// <param name="application"></param>
        /// <returns></returns>
        public Result OnShutdown(UIControlledApplication application)
        {
            return Result.Succeeded;
        }

        /// <summary>
        /// Shows only the settings panel, hiding its preferences button.
        /// </summary>
        /// <returns></returns>
        public static bool ResetRibbonStates()
        {
            // Gets every panel on the add-in's tab; the tab name key is the one used by
            // createUIControls.
            var tabs = m_uiApp.GetRibbonPanels(StringLookup.Get(27110));

            foreach (var tab in tabs)
            {
                // Hides every panel except the settings panel.
                tab.Visible = tab.Name == StringLookup.Get(29366);

                if (tab.Name == StringLookup.Get(29366))
                {
                    foreach (var item in tab.GetItems())
                    {
                        // This name key belongs to preferencesButton and the one below to
                        // helpButton, as created in createUIControls; the help button is shown and
                        // preferences hidden.
                        if (item.Name == StringLookup.Get(29375))
                        {
                            item.Visible = false;
                        }

                        if (item.Name == StringLookup.Get(29412))
                        {
                            item.Visible = true;
                        }
                    }
                }
            }

            // Always returns true; callers get no failure signal.
            return true;
        }

        /// <summary>
        /// Undoes ResetRibbonStates: every panel becomes visible and the help button is hidden. The
        /// preferences button is shown only when ToolSettings is neither locked nor registered.
        /// </summary>
        public static bool ApplyRibbonStates()
        {
            var tabs = m_uiApp.GetRibbonPanels(StringLookup.Get(27110));

            foreach (var tab in tabs)
            {
                var tabName = tab.Name;

                if (tabName == StringLookup.Get(29366))
                {
                    var items = tab.GetItems();

                    // Example: when IsRegistered returns true, value is false and the preferences
                    // button stays hidden. It is recomputed for each pass over the settings panel.
                    bool value = !ToolSettings.IsLocked() && !ToolSettings.IsRegistered();

                    foreach (var item in items)
                    {
                        if (item.Name == StringLookup.Get(29375))
                        {
                            item.Visible = value;
                        }

                        if (item.Name == StringLookup.Get(29412))
                        {
                            item.Visible = false;
                        }
                    }

                    // Both branches set Visible to true, so after this method every panel on the
                    // tab is shown.
                    tab.Visible = true;
                }

                else
                {
                    tab.Visible = true;
                }
            }

            return true;
        }

        /// <summary>
        /// createUIControls
        /// </summary>
        /// <param name="e"></param>
        void createUIControls(UIControlledApplication e)
        {
            #region Ribbon Panel and Controls setup
            // The tab must exist before panels can be created on it, and the same lookup key gives
            // its name below.
            e.CreateRibbonTab(StringLookup.Get(27110));

            string firstTab = StringLookup.Get(27110);

            // Panels are created in this order, with the settings panel last.
            RibbonPanel panel1 = e.CreateRibbonPanel(firstTab, StringLookup.Get(29443));
            RibbonPanel panel2 = e.CreateRibbonPanel(firstTab, StringLookup.Get(29454));
            RibbonPanel panel3 = e.CreateRibbonPanel(firstTab, StringLookup.Get(29475));
            RibbonPanel panel4 = e.CreateRibbonPanel(firstTab, StringLookup.Get(29482));
            RibbonPanel panel5 = e.CreateRibbonPanel(firstTab, StringLookup.Get(29495));
            RibbonPanel panel6 = e.CreateRibbonPanel(firstTab, StringLookup.Get(29520));
            RibbonPanel panel7 = e.CreateRibbonPanel(firstTab, StringLookup.Get(29541));
            RibbonPanel panel8 = e.CreateRibbonPanel(firstTab, StringLookup.Get(29560));
            RibbonPanel panel9 = e.CreateRibbonPanel(firstTab, StringLookup.Get(29575));
            RibbonPanel settingsPanel = e.CreateRibbonPanel(firstTab, StringLookup.Get(29366));

            // Arguments are internal name, button text, assembly path and command class name. The
            // internal names of help and preferences are what the visibility methods match
            // against, so the keys must change in both places together.
            PushButtonData helpButton = new PushButtonData(StringLookup.Get(29412), StringLookup.Get(29590), AssemblyLocation, StringLookup.Get(29613));
            PushButtonData preferencesButton = new PushButtonData(StringLookup.Get(29375), StringLookup.Get(29624), AssemblyLocation, StringLookup.Get(29653));
            PushButtonData settingsButton2 = new PushButtonData(StringLookup.Get(29664), StringLookup.Get(29681), AssemblyLocation, StringLookup.Get(29706));
            // This button uses the same key for both its internal name and its text.
            PushButtonData settingsButton3 = new PushButtonData(StringLookup.Get(29717), StringLookup.Get(29717), AssemblyLocation, StringLookup.Get(29728));
            PushButtonData settingsButton1 = new PushButtonData(StringLookup.Get(29739), StringLookup.Get(29756), AssemblyLocation, StringLookup.Get(29777));
            PushButtonData panel2Button3 = new PushButtonData(StringLookup.Get(29788), StringLookup.Get(22234), AssemblyLocation, StringLookup.Get(29817));
            PushButtonData panel2Button4 = new PushButtonData(StringLookup.Get(29828), StringLookup.Get(29869), AssemblyLocation, StringLookup.Get(29894));
            panel2Button4.ToolTip = StringLookup.Get(29905);
            PushButtonData panel2Button7 = new PushButtonData(StringLookup.Get(30024), StringLookup.Get(30059), AssemblyLocation, StringLookup.Get(30074));
            PushButtonData panel2Button2 = new PushButtonData(StringLookup.Get(30085), StringLookup.Get(30114), AssemblyLocation, StringLookup.Get(30123));
            PushButtonData panel2Button5 = new PushButtonData(StringLookup.Get(30134), StringLookup.Get(30163), AssemblyLocation, StringLookup.Get(30172));
            PushButtonData panel2Button6 = new PushButtonData(StringLookup.Get(30183), StringLookup.Get(30222), AssemblyLocation, StringLookup.Get(30243));
            PushButtonData panel2Button8 = new PushButtonData(StringLookup.Get(30254), StringLookup.Get(30283), AssemblyLocation, StringLookup.Get(30294));
            PushButtonData panel2Button9 = new PushButtonData(StringLookup.Get(30305), StringLookup.Get(30336), AssemblyLocation, StringLookup.Get(30353));
            PushButtonData panel2Button10 = new PushButtonData(StringLookup.Get(30364), StringLookup.Get(30401), AssemblyLocation, StringLookup.Get(30418));
            PushButtonData panel1Button2 = new PushButtonData(StringLookup.Get(30429), StringLookup.Get(30464), AssemblyLocation, StringLookup.Get(30487));
            PushButtonData panel2Button1 = new PushButtonData(StringLookup.Get(30498), StringLookup.Get(1940), AssemblyLocation, StringLookup.Get(30531));
            PushButtonData panel9Button4 = new PushButtonData(StringLookup.Get(30542), StringLookup.Get(30567), AssemblyLocation, StringLookup.Get(30584));
            PushButtonData panel6Button3 = new PushButtonData(StringLookup.Get(30595), StringLookup.Get(30622), AssemblyLocation, StringLookup.Get(30635));
            PushButtonData panel6Button2 = new PushButtonData(StringLookup.Get(30646), StringLookup.Get(20629), AssemblyLocation, StringLookup.Get(30673));
            PushButtonData panel6Button1 = new PushButtonData(StringLookup.Get(30684), StringLookup.Get(30713), AssemblyLocation, StringLookup.Get(30728));
            PushButtonData panel7Button4 = new PushButtonData(StringLookup.Get(30739), StringLookup.Get(30766), AssemblyLocation, StringLookup.Get(30779));
            PushButtonData panel7Button2 = new PushButtonData(StringLookup.Get(30790), StringLookup.Get(30817), AssemblyLocation, StringLookup.Get(30846));
            PushButtonData panel4Button1 = new PushButtonData(StringLookup.Get(30857), StringLookup.Get(30880), AssemblyLocation, StringLookup.Get(30889));
            PushButtonData panel4Button2 = new PushButtonData(StringLookup.Get(30900), StringLookup.Get(26795), AssemblyLocation, StringLookup.Get(30925));
            PushButtonData panel7Button6 = new PushButtonData(StringLookup.Get(30936), StringLookup.Get(30959), AssemblyLocation, StringLookup.Get(30984));
            PushButtonData panel7Button7 = new PushButtonData(StringLookup.Get(30995), StringLookup.Get(31018), AssemblyLocation, StringLookup.Get(31043));
            PushButtonData panel7Button3 = new PushButtonData(StringLookup.Get(31054), StringLookup.Get(31073), AssemblyLocation, StringLookup.Get(31090));
            PushButtonData panel7Button1 = new PushButtonData(StringLookup.Get(31101), StringLookup.Get(26983), AssemblyLocation, StringLookup.Get(31126));
            PushButtonData panel7Button8 = new PushButtonData(StringLookup.Get(31137), StringLookup.Get(31156), AssemblyLocation, StringLookup.Get(31169));
            PushButtonData panel9Button3 = new PushButtonData(StringLookup.Get(31180), StringLookup.Get(31211), AssemblyLocation, StringLookup.Get(31248));
            PushButtonData panel3Button1 = new PushButtonData(StringLookup.Get(31259), StringLookup.Get(7089), AssemblyLocation, StringLookup.Get(31296));
            PushButtonData panel3Button2 = new PushButtonData(StringLookup.Get(31307), StringLookup.Get(7080), AssemblyLocation, StringLookup.Get(31338));
            PushButtonData panel5Button1 = new PushButtonData(StringLookup.Get(31763), StringLookup.Get(31794), AssemblyLocation, StringLookup.Get(31809));
            PushButtonData panel5Button3 = new PushButtonData(StringLookup.Get(31820), StringLookup.Get(31847), AssemblyLocation, StringLookup.Get(31874));
            PushButtonData panel5Button2 = new PushButtonData(StringLookup.Get(31885), StringLookup.Get(31924), AssemblyLocation, StringLookup.Get(31951));
            PushButtonData panel9Button2 = new PushButtonData(StringLookup.Get(31962), StringLookup.Get(13074), AssemblyLocation, StringLookup.Get(31995));
            PushButtonData panel9Button1 = new PushButtonData(StringLookup.Get(32006), StringLookup.Get(13202), AssemblyLocation, StringLookup.Get(32039));
            PushButtonData panel8Button1 = new PushButtonData(StringLookup.Get(32050), StringLookup.Get(32083), AssemblyLocation, StringLookup.Get(32110));
            PushButtonData panel1Button1 = new PushButtonData(StringLookup.Get(32121), StringLookup.Get(32158), AssemblyLocation, StringLookup.Get(32181));
            panel1Button1.ToolTip = StringLookup.Get(32192);
            PushButtonData panel6Button4 = new PushButtonData(StringLookup.Get(32301), StringLookup.Get(32328), AssemblyLocation, StringLookup.Get(32343));
            PushButtonData panel8Button3 = new PushButtonData(StringLookup.Get(32354), StringLookup.Get(32385), AssemblyLocation, StringLookup.Get(32422));
            panel8Button3.ToolTip = StringLookup.Get(32433);
            PushButtonData panel8Button4 = new PushButtonData(StringLookup.Get(32514), StringLookup.Get(32549), AssemblyLocation, StringLookup.Get(32572));
            PushButtonData panel7Button5 = new PushButtonData(StringLookup.Get(32731), StringLookup.Get(32764), AssemblyLocation, StringLookup.Get(32777));
            PushButtonData panel8Button2 = new PushButtonData(StringLookup.Get(32838), StringLookup.Get(32883), AssemblyLocation, StringLookup.Get(32912));

            // Each button gets a large and a small image converted from embedded bitmaps, all set
            // before the buttons are added to panels below.
            panel6Button1.LargeImage = NtoB(Properties.Resources.Panel6Button1Large);
            panel6Button1.Image = NtoB(Properties.Resources.Panel6Button1Small);
            panel7Button4.LargeImage = NtoB(Properties.Resources.Panel7Button4Large);
            panel7Button4.Image = NtoB(Properties.Resources.Panel7Button4Small);
            panel7Button1.LargeImage = NtoB(Properties.Resources.Panel7Button1Large);
            panel7Button1.Image = NtoB(Properties.Resources.Panel7Button1Small);
            panel3Button1.LargeImage = NtoB(Properties.Resources.Panel3Button1Large);
            panel3Button1.Image = NtoB(Properties.Resources.Panel3Button1Small);
            panel3Button2.LargeImage = NtoB(Properties.Resources.Panel3Button2Large);
            panel3Button2.Image = NtoB(Properties.Resources.Panel3Button2Small);
            panel5Button1.LargeImage = NtoB(Properties.Resources.Panel5Button1Large);
            panel5Button1.Image = NtoB(Properties.Resources.Panel5Button1Small);
            panel5Button3.LargeImage = NtoB(Properties.Resources.Panel5Button3Large);
            panel5Button3.Image = NtoB(Properties.Resources.Panel5Button3Small);
            panel5Button2.LargeImage = NtoB(Properties.Resources.Panel5Button2Large);
            panel5Button2.Image = NtoB(Properties.Resources.Panel5Button2Small);
            panel1Button1.LargeImage = NtoB(Properties.Resources.Panel1Button1Large);
            panel1Button1.Image = NtoB(Properties.Resources.Panel1Button1Small);
            panel8Button1.LargeImage = NtoB(Properties.Resources.Panel8Button1Large);
            panel8Button1.Image = NtoB(Properties.Resources.Panel8Button1Small);
            // SetupIcon is an Icon, so ToBitmap converts it first; the same image serves both
            // sizes, and each call makes a new bitmap.
            settingsButton2.LargeImage = NtoB(Properties.Resources.SetupIcon.ToBitmap());
            settingsButton2.Image = NtoB(Properties.Resources.SetupIcon.ToBitmap());
            settingsButton3.LargeImage = NtoB(Properties.Resources.SetupIcon.ToBitmap());
            settingsButton3.Image = NtoB(Properties.Resources.SetupIcon.ToBitmap());
            settingsButton1.LargeImage = NtoB(Properties.Resources.SettingsButton1Large);
            settingsButton1.Image = NtoB(Properties.Resources.SettingsButton1Small);
            panel2Button4.LargeImage = NtoB(Properties.Resources.Panel2Button4Large);
            panel2Button4.Image = NtoB(Properties.Resources.Panel2Button4Small);
            panel1Button2.LargeImage = NtoB(Properties.Resources.Panel1Button2Large);
            panel1Button2.Image = NtoB(Properties.Resources.Panel1Button2Small);
            panel2Button1.LargeImage = NtoB(Properties.Resources.Panel2Button1Large);
            panel2Button1.Image = NtoB(Properties.Resources.Panel2Button1Small);
            panel9Button4.LargeImage = NtoB(Properties.Resources.Panel9Button4Large);
            panel9Button4.Image = NtoB(Properties.Resources.Panel9Button4Small);
            panel6Button3.LargeImage = NtoB(Properties.Resources.Panel6Button3Large);
            panel6Button3.Image = NtoB(Properties.Resources.Panel6Button3Small);
            panel6Button2.LargeImage = NtoB(Properties.Resources.Panel6Button2Large);
            panel6Button2.Image = NtoB(Properties.Resources.Panel6Button2Small);
            panel4Button1.LargeImage = NtoB(Properties.Resources.Panel4Button1Large);
            panel4Button1.Image = NtoB(Properties.Resources.Panel4Button1Small);
            panel4Button2.LargeImage = NtoB(Properties.Resources.Panel4Button2Large);
            panel4Button2.Image = NtoB(Properties.Resources.Panel4Button2Small);
            panel7Button6.LargeImage = NtoB(Properties.Resources.Panel7Button6Large);
            panel7Button6.Image = NtoB(Properties.Resources.Panel7Button6Small);
            panel7Button7.LargeImage = NtoB(Properties.Resources.Panel7Button7Large);
            panel7Button7.Image = NtoB(Properties.Resources.Panel7Button7Small);
            panel9Button1.LargeImage = NtoB(Properties.Resources.Panel9Button1Large);
            panel9Button1.Image = NtoB(Properties.Resources.Panel9Button1Small);
            panel9Button2.LargeImage = NtoB(Properties.Resources.Panel9Button2Large);
            panel9Button2.Image = NtoB(Properties.Resources.Panel9Button2Small);
            panel7Button3.LargeImage = NtoB(Properties.Resources.Panel7Button3Large);
            panel7Button3.Image = NtoB(Properties.Resources.Panel7Button3Small);
            panel2Button2.LargeImage = NtoB(Properties.Resources.Panel2Button2Large);
            panel2Button2.Image = NtoB(Properties.Resources.Panel2Button2Small);
            panel2Button3.LargeImage = NtoB(Properties.Resources.Panel2Button3Large);
            panel2Button3.Image = NtoB(Properties.Resources.Panel2Button3Small);
            panel2Button5.LargeImage = NtoB(Properties.Resources.Panel2Button5Large);
            panel2Button5.Image = NtoB(Properties.Resources.Panel2Button5Small);
            panel2Button6.LargeImage = NtoB(Properties.Resources.Panel2Button6Large);
            panel2Button6.Image = NtoB(Properties.Resources.Panel2Button6Small);
            panel9Button3.LargeImage = NtoB(Properties.Resources.Panel9Button3Large);
            panel9Button3.Image = NtoB(Properties.Resources.Panel9Button3Small);
            panel7Button8.LargeImage = NtoB(Properties.Resources.Panel7Button8Large);
            panel7Button8.Image = NtoB(Properties.Resources.Panel7Button8Small);
            panel6Button4.LargeImage = NtoB(Properties.Resources.Panel6Button4Large);
            panel6Button4.Image = NtoB(Properties.Resources.Panel6Button4Small);
            // Help and preferences use one resource for both image sizes.
            helpButton.LargeImage = NtoB(Properties.Resources.HelpIcon);
            helpButton.Image = NtoB(Properties.Resources.HelpIcon);
            preferencesButton.LargeImage = NtoB(Properties.Resources.PreferencesIcon);
            preferencesButton.Image = NtoB(Properties.Resources.PreferencesIcon);
            panel8Button2.LargeImage = NtoB(Properties.Resources.Panel8Button2Large);
            panel8Button2.Image = NtoB(Properties.Resources.Panel8Button2Small);
            panel8Button4.LargeImage = NtoB(Properties.Resources.Panel8Button4Large);
            panel8Button4.Image = NtoB(Properties.Resources.Panel8Button4Small);
            panel2Button7.LargeImage = NtoB(Properties.Resources.Panel2Button7Large);
            panel2Button7.Image = NtoB(Properties.Resources.Panel2Button7Small);
            panel2Button8.LargeImage = NtoB(Properties.Resources.Panel2Button8Large);
            panel2Button8.Image = NtoB(Properties.Resources.Panel2Button8Small);
            panel2Button9.LargeImage = NtoB(Properties.Resources.Panel2Button9Large);
            panel2Button9.Image = NtoB(Properties.Resources.Panel2Button9Small);
            panel2Button10.LargeImage = NtoB(Properties.Resources.Panel2Button10Large);
            panel2Button10.Image = NtoB(Properties.Resources.Panel2Button10Small);
            panel7Button2.LargeImage = NtoB(Properties.Resources.Panel7Button2Large);
            panel7Button2.Image = NtoB(Properties.Resources.Panel7Button2Small);
            panel8Button3.LargeImage = NtoB(Properties.Resources.Panel8Button3Large);
            panel8Button3.Image = NtoB(Properties.Resources.Panel8Button3Small);
            panel7Button5.LargeImage = NtoB(Properties.Resources.Panel7Button5Large);
            panel7Button5.Image = NtoB(Properties.Resources.Panel7Button5Small);

            // AddStackedItems stacks two or three buttons vertically in one slot, while AddItem
            // gives a single full-height button.
            panel1.AddStackedItems(panel1Button1, panel1Button2);
            panel2.AddItem(panel2Button1);
            panel2.AddStackedItems(panel2Button2, panel2Button3, panel2Button4);
            panel2.AddStackedItems(panel2Button5, panel2Button6, panel2Button7);
            panel2.AddStackedItems(panel2Button8, panel2Button9, panel2Button10);
            panel3.AddStackedItems(panel3Button1, panel3Button2);
            panel4.AddStackedItems(panel4Button1, panel4Button2);
            panel5.AddStackedItems(panel5Button1, panel5Button2, panel5Button3);
            panel6.AddItem(panel6Button1);
            panel6.AddStackedItems(panel6Button2, panel6Button3, panel6Button4);
            panel7.AddStackedItems(panel7Button1, panel7Button2);
            panel7.AddStackedItems(panel7Button3, panel7Button4, panel7Button5);
            panel7.AddStackedItems(panel7Button6, panel7Button7, panel7Button8);
            panel8.AddStackedItems(panel8Button1, panel8Button2, panel8Button3);
            panel8.AddItem(panel8Button4);
            panel9.AddStackedItems(panel9Button1, panel9Button2, panel9Button3);
            panel9.AddItem(panel9Button4);
            // Help and preferences are added one by one as separate items, the two the visibility
            // methods toggle by name.
            settingsPanel.AddItem(helpButton);
            settingsPanel.AddItem(preferencesButton);
            settingsPanel.AddStackedItems(settingsButton1, settingsButton2, settingsButton3);

            // Every start begins in the reset state: only the settings panel is visible, help
            // shown and preferences hidden.
            ResetRibbonStates();

            // All panels are shown at startup only when ToolSettings is registered and asks for
            // it; otherwise the tab stays reset until ApplyRibbonStates is called elsewhere.
            if (ToolSettings.IsRegistered())
            {
                if (ToolSettings.ShowPanelsOnStartup())
                {
                    ApplyRibbonStates();
                }
            }
            #endregion
        }

        /// <summary>
        /// Frees the GDI bitmap handle that Bitmap.GetHbitmap returns.
        /// </summary>
        [DllImport("gdi32.dll")]
        private static extern bool DeleteObject(IntPtr hObject);

        /// <summary>
        /// GetHbitmap creates a GDI bitmap the caller owns. CreateBitmapSourceFromHBitmap copies it
        /// into a WPF BitmapSource, and the finally block deletes the handle even if that
        /// conversion throws, so the many icons built at startup do not each leave a handle behind.
        /// </summary>
        BitmapSource NtoB(Bitmap image)
        {
            IntPtr hBitmap = image.GetHbitmap();
            try
            {
                return Imaging.CreateBitmapSourceFromHBitmap(
                           hBitmap,
                           IntPtr.Zero,
                           System.Windows.Int32Rect.Empty,
                           System.Windows.Media.Imaging.BitmapSizeOptions.FromEmptyOptions());
            }
            finally
            {
                DeleteObject(hBitmap);
            }
        }

        /// <summary>
        /// Calling it again while already active swaps in a fresh empty list and resets the
        /// counter, but keeps the single Idling subscription.
        /// </summary>
        public static void BeginPendingWork()
        {
            pendingItems = new List<DevicePoint>();

            processedCount = 0;

            if (!m_enablePanel)
            {

                // Revit raises Idling repeatedly while idle, and the handler runs where it may
                // open transactions.
                m_uiApp.Idling += new EventHandler<Autodesk.Revit.UI.Events.IdlingEventArgs>(UpdateExParameters);

                m_enablePanel = true;
            }
        }

        public static void EndPendingWork()
        {
            // The list is cleared before the handler is removed; both happen on the same call, so
            // no idle pass sees the null list.
            pendingItems = null;

            pendingWriter = null;

            if (m_enablePanel)
            {

                // Removal works with a new delegate instance because delegates for the same static
                // method compare equal.
                m_uiApp.Idling -= new EventHandler<Autodesk.Revit.UI.Events.IdlingEventArgs>(UpdateExParameters);

                m_enablePanel = false;
            }
        }

        /// <summary>
        /// The list is only null when the handler is unsubscribed, so Count is safe here.
        /// </summary>
        static void UpdateExParameters(object sender, IdlingEventArgs e)
        {
            if (RevitMainApp.pendingItems.Count() > 0)
            {
                // Runs only when items were added since the last pass; an unchanged list does
                // nothing on each idle tick.
                if (processedCount < RevitMainApp.pendingItems.Count())
                {
                    // With no active document the pass is skipped without touching processedCount,
                    // so the same items are tried again on a later idle event.
                    Autodesk.Revit.UI.UIApplication uiapp = sender as Autodesk.Revit.UI.UIApplication;
                    if (null != uiapp && null != uiapp.ActiveUIDocument)
                    {
                        // Active document 
                        Document activeDoc = uiapp.ActiveUIDocument.Document;

                        // The counter moves before the write, so if the transaction throws, those
                        // items are not retried until the list grows again.
                        processedCount = RevitMainApp.pendingItems.Count();

                        // The writer receives the whole list, including items handed over on
                        // earlier passes.
                        RevitMainApp.pendingWriter.faces = RevitMainApp.pendingItems;

                        try
                        {
                            // Disposing a Revit transaction that was started but not committed
                            // rolls it back, so a throw inside leaves the document unchanged.
                            using (Transaction transaction = new Transaction(activeDoc))
                            {
                                // The transaction name comes from the lookup table and is what
                                // Revit shows in its undo list.
                                TransactionStatus transactionStatus = transaction.Start(StringLookup.Get(32923));

                                // The writer changes parameters inside this open transaction;
                                // Revit requires that for any change to the document.
                                RevitMainApp.pendingWriter.updateParametersValues(activeDoc);

                                TransactionStatus transactionStatus222 = transaction.Commit();
                            }
                        }
                        catch
                        { }
                    }

                }
            }
        }

        /// <summary>
        /// Runs before each export: it opens a transaction on the exported document and regenerates
        /// it when toposurfaces are present, then commits.
        /// </summary>
        private void OnFileExportingEvent(Object sender,
            Autodesk.Revit.DB.Events.FileExportingEventArgs args)
        {
            Transaction transaction = new Transaction(args.Document);
            TransactionStatus transactionStatus = transaction.Start(StringLookup.Get(32950));

            try
            {
                // Regeneration happens only when SelectionHelpers reports toposurfaces; otherwise
                // the transaction is committed empty.
                if (SelectionHelpers.HasToposurfaces(args.Document))
                {
                    args.Document.Regenerate();
                }
            }
            catch (Exception)
            {
            }

            // Commit is attempted even when the regeneration threw, and any error from it is
            // caught here.
            try
            {
                TransactionStatus transactionStatus2 = transaction.Commit();
            }
            catch
            {
            }
            finally
            {
                // Disposed in every case, including a failed commit.
                transaction.Dispose();
            }
        }
    }
}
