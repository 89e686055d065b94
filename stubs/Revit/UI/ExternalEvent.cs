// Stand-in for Revit's API (Autodesk.Revit.UI.ExternalEvent, IExternalEventHandler, ExternalEventRequest): an event a
// modeless part raises; Revit runs its handler when the session is next idle (here: when the host lets it idle).
using System;
using System.Collections.Generic;

namespace Autodesk.Revit.UI
{
    public interface IExternalEventHandler
    {
        void Execute(UIApplication app);

        string GetName();
    }

    public enum ExternalEventRequest { Accepted, Pending, Denied, TimedOut }

    public partial class ExternalEvent : IDisposable
    {
        private static readonly List<ExternalEvent> raised = new List<ExternalEvent>();

        private readonly IExternalEventHandler handler;

        private ExternalEvent(IExternalEventHandler handler) { this.handler = handler; }

        public static ExternalEvent Create(IExternalEventHandler handler) => new ExternalEvent(handler ?? throw new ArgumentNullException(nameof(handler)));

        public bool IsPending => raised.Contains(this);

        public ExternalEventRequest Raise()
        {
            if (IsPending) return ExternalEventRequest.Pending;
            raised.Add(this);
            return ExternalEventRequest.Accepted;
        }

        public void Dispose() => raised.Remove(this);

        /// <summary>Runs the handlers of the events raised so far; returns their names.</summary>
        internal static List<string> RunPending(UIApplication application)
        {
            var names = new List<string>();
            while (raised.Count > 0)
            {
                ExternalEvent e = raised[0];
                raised.RemoveAt(0);
                names.Add(e.handler.GetName());
                e.handler.Execute(application);
            }
            return names;
        }
    }
}
