// Stand-in host program, Revit entry: plays Revit's part for the add-in and no more. It loads the add-in, starts each of
// its IExternalApplication classes with the stand-in's UIControlledApplication (reporting the ribbon it built, or where
// it stopped), opens a model file (format in the README) as the active document, runs one IExternalCommand by its full
// class name the way Revit does (or raises FileExporting), lets the session idle (Idling, raised ExternalEvents),
// prints the Result, the message, what the transactions did and what changed in the model, and shuts the add-in down.
// Prompts and dialogs take their answers from the script (model file and --answer kind=value).
// Usage: Host revit <model.xml> [<command class> | export <path>] [--answer kind=value]... [--addin <App.dll>]
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace Host
{
    internal static partial class Program
    {
        static partial void RunRevit(string[] args, ref int exitCode)
        {
            exitCode = RevitHost.Run(args, Console.Out);
        }
    }

    public static class RevitHost
    {
        /// <summary>Runs one session; returns 0 when the command (or the export) succeeded, 1 when not, -1 on bad usage.</summary>
        public static int Run(string[] args, TextWriter output)
        {
            var answers = new List<string>();
            var rest = new List<string>();
            string addinPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "App.dll");
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i] == "--answer" && i + 1 < args.Length) answers.Add(args[++i]);
                else if (args[i] == "--addin" && i + 1 < args.Length) addinPath = args[++i];
                else rest.Add(args[i]);
            }
            if (rest.Count < 1 || (rest.Count > 1 && rest[1] == "export" && rest.Count < 3)) return -1;

            var controlled = new ControlledApplication();
            var application = new Autodesk.Revit.ApplicationServices.Application();
            var uiControlled = new UIControlledApplication(controlled);
            Assembly addin = Assembly.LoadFrom(addinPath);
            output.WriteLine("add-in: " + addin.Location);

            List<IExternalApplication> started = LoadableTypes(addin)
                .Where(t => Implements(t, typeof(IExternalApplication)))
                .Select(t => (IExternalApplication)Activator.CreateInstance(t)).ToList();
            foreach (IExternalApplication app in started)
            {
                output.WriteLine(app.GetType().FullName + ".OnStartup: " + Call(() => app.OnStartup(uiControlled)));
            }
            PrintRibbon(uiControlled, output);

            var uiApplication = new UIApplication(application);
            Document document = uiApplication.OpenAndActivateDocument(rest[0]).Document;
            answers.ForEach(application.Answers.Add);
            output.WriteLine("model: " + document.Title + " (" + document.elements.Count + " elements)");
            Dictionary<int, string> before = Snapshot(document);

            bool succeeded;
            using (DialogAnswerer.Start(application, output))
            {
                if (rest.Count == 1)
                {
                    succeeded = true;
                }
                else if (rest[1] == "export")
                {
                    string outcome = Call(() => { controlled.RaiseFileExporting(document, rest[2]); return "handled"; });
                    output.WriteLine("FileExporting " + rest[2] + ": " + outcome);
                    succeeded = outcome == "handled";
                }
                else
                {
                    succeeded = RunCommand(addin, rest[1], uiApplication, output);
                }
                uiControlled.RaiseIdling(uiApplication);
                foreach (string handler in ExternalEvent.RunPending(uiApplication)) output.WriteLine("external event ran: " + handler);
            }

            document.Log.ForEach(line => output.WriteLine(line));
            PrintChanges(before, Snapshot(document), output);
            foreach (IExternalApplication app in started)
            {
                output.WriteLine(app.GetType().FullName + ".OnShutdown: " + Call(() => app.OnShutdown(uiControlled)));
            }
            return succeeded ? 0 : 1;
        }

        private static bool RunCommand(Assembly addin, string className, UIApplication uiApplication, TextWriter output)
        {
            Type type = addin.GetType(className);
            if (type == null || !Implements(type, typeof(IExternalCommand)))
            {
                output.WriteLine("no IExternalCommand " + className + " in the add-in");
                return false;
            }
            var command = (IExternalCommand)Activator.CreateInstance(type);
            string message = "";
            Result result = Result.Failed;
            string outcome = Call(() => result = command.Execute(new ExternalCommandData(uiApplication), ref message, new ElementSet()));
            output.WriteLine(className + ": " + outcome);
            output.WriteLine("message: " + message);
            return result == Result.Succeeded;
        }

        /// <summary>The add-in's classes, less those whose fields need WPF, which Mono lacks.</summary>
        private static IEnumerable<Type> LoadableTypes(Assembly addin)
        {
            try
            {
                return addin.GetTypes();
            }
            catch (ReflectionTypeLoadException e)
            {
                return e.Types.Where(t => t != null);
            }
        }

        /// <summary>Whether the add-in's class implements the interface (a class whose fields need WPF does not load under Mono: not one).</summary>
        private static bool Implements(Type type, Type contract)
        {
            try
            {
                return contract.IsAssignableFrom(type) && !type.IsAbstract && !type.IsInterface;
            }
            catch (TypeLoadException)
            {
                return false;
            }
        }

        /// <summary>What a call returned, or the exception that stopped it and where.</summary>
        private static string Call<T>(Func<T> call)
        {
            try
            {
                return call().ToString();
            }
            catch (Exception e)
            {
                while (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
                string at = (e.StackTrace ?? "").Split('\n').Select(l => l.Trim()).FirstOrDefault(l => l.Length > 0);
                return "stopped by " + e.GetType().FullName + ": " + e.Message + (at == null ? "" : " (" + at + ")");
            }
        }

        private static void PrintRibbon(UIControlledApplication ui, TextWriter output)
        {
            foreach (KeyValuePair<string, List<RibbonPanel>> tab in ui.Tabs)
            {
                output.WriteLine("ribbon tab '" + tab.Key + "': " + tab.Value.Count + " panels");
                foreach (RibbonPanel panel in tab.Value)
                {
                    output.WriteLine("  panel '" + panel.Name + "'" + (panel.Visible ? "" : " (hidden)") + ":"
                        + string.Concat(panel.GetItems().Select(i => " '" + i.Name + "'" + (i.Visible ? "" : " (hidden)"))));
                }
            }
        }

        private static Dictionary<int, string> Snapshot(Document document) => document.elements.ToDictionary(e => e.Key, e => e.Value.Describe());

        private static void PrintChanges(Dictionary<int, string> before, Dictionary<int, string> after, TextWriter output)
        {
            int changes = 0;
            foreach (int id in before.Keys.Union(after.Keys).OrderBy(k => k))
            {
                before.TryGetValue(id, out string was);
                after.TryGetValue(id, out string now);
                if (was == now) continue;
                changes++;
                output.WriteLine(was == null ? "added: " + now : now == null ? "deleted: " + was : "changed: " + was + "\n     to: " + now);
            }
            output.WriteLine("model changes: " + changes);
        }

        /// <summary>
        /// Answers the add-in's modal WinForms dialogs from the script (dialog=OK, Cancel, Yes, No...; none left: Cancel),
        /// printing what each showed.
        /// </summary>
        private sealed class DialogAnswerer : IDisposable
        {
            private readonly Timer timer;

            private DialogAnswerer(Autodesk.Revit.ApplicationServices.Application application, TextWriter output)
            {
                timer = new Timer { Interval = 200 };
                timer.Tick += (s, e) =>
                {
                    foreach (Form form in System.Windows.Forms.Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList())
                    {
                        string answer = application.Answers.Take("dialog") ?? "Cancel";
                        output.WriteLine("dialog '" + form.Text + "':" + string.Concat(Texts(form).Select(t => " '" + t + "'")) + " -> " + answer);
                        form.DialogResult = (DialogResult)Enum.Parse(typeof(DialogResult), answer, true);
                    }
                };
                timer.Start();
            }

            /// <summary>Starts answering where a display is at hand (under xvfb-run); without one no dialog can show.</summary>
            public static IDisposable Start(Autodesk.Revit.ApplicationServices.Application application, TextWriter output)
            {
                try
                {
                    return new DialogAnswerer(application, output);
                }
                catch (Exception)
                {
                    return null;
                }
            }

            private static IEnumerable<string> Texts(Control control)
            {
                FieldInfo message = control.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                if (message != null) yield return (string)message.GetValue(control);
                foreach (Control child in control.Controls)
                {
                    if ((child is Label || child is TextBoxBase) && child.Text.Length > 0) yield return child.Text;
                    foreach (string text in Texts(child)) yield return text;
                }
            }

            public void Dispose() => timer.Dispose();
        }
    }
}
