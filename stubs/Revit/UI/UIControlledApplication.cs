// Stand-in for Revit's API (Autodesk.Revit.UI.UIControlledApplication): what an add-in's OnStartup is handed: the ribbon
// (tabs and their panels, recorded), the application's events and Idling.
using System;
using System.Collections.Generic;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.UI.Events;

namespace Autodesk.Revit.UI
{
    public partial class UIControlledApplication
    {
        /// <summary>The ribbon tabs created, in order, with their panels.</summary>
        internal readonly Dictionary<string, List<RibbonPanel>> Tabs = new Dictionary<string, List<RibbonPanel>>();

        internal UIControlledApplication(ControlledApplication controlled) { ControlledApplication = controlled; }

        public ControlledApplication ControlledApplication { get; }

        public event EventHandler<IdlingEventArgs> Idling;

        public void CreateRibbonTab(string tabName)
        {
            if (Tabs.ContainsKey(tabName)) throw new Exceptions.ArgumentException("A tab with this name already exists: " + tabName);
            Tabs[tabName] = new List<RibbonPanel>();
        }

        public RibbonPanel CreateRibbonPanel(string tabName, string panelName)
        {
            if (!Tabs.TryGetValue(tabName, out List<RibbonPanel> panels)) throw new Exceptions.ArgumentException("No tab with this name: " + tabName);
            if (panels.Exists(p => p.Name == panelName)) throw new Exceptions.ArgumentException("A panel with this name already exists: " + panelName);
            var panel = new RibbonPanel(panelName);
            panels.Add(panel);
            return panel;
        }

        public List<RibbonPanel> GetRibbonPanels(string tabName)
        {
            if (!Tabs.TryGetValue(tabName, out List<RibbonPanel> panels)) throw new Exceptions.ArgumentException("No tab with this name: " + tabName);
            return new List<RibbonPanel>(panels);
        }

        /// <summary>Raised by the host when the session is idle; the sender is the UIApplication, as in Revit.</summary>
        internal void RaiseIdling(UIApplication application) => Idling?.Invoke(application, new IdlingEventArgs());
    }
}
