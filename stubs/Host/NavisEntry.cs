// Stand-in host program, Navisworks part: opens the active document from a file and shows one of the Navisworks-side
// screens the way a caller would, then prints what the screen showed.
// Usage: Host navis <document file> <main [tolerance] | tree | options | about | palette> [--close]
//   --close closes the screen as soon as it is shown.
// Document file: "title <text>" and one "set <folder>/.../<name>" line per selection set; '#' starts a comment line.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using App;
using Autodesk.Navisworks.Api;

namespace Host
{
    internal static partial class Program
    {
        static partial void RunNavis(string[] args, ref int exitCode)
        {
            if (args.Length < 2)
                return;
            Autodesk.Navisworks.Api.Application.ActiveDocument = OpenNavisDocument(args[0]);
            Form screen;
            switch (args[1])
            {
                case "main":
                    double tolerance = args.Length > 2 && args[2] != "--close" ? double.Parse(args[2], CultureInfo.InvariantCulture) : 1000;
                    screen = new MainForm2(tolerance);
                    break;
                case "tree": screen = new TreeDialog(); break;
                case "options": screen = new OptionsForm(); break;
                case "about": screen = (Form)Activator.CreateInstance(typeof(MainForm2).Assembly.GetType("App.AboutForm")); break;
                case "palette": screen = new PaletteForm(); break;
                default: return;
            }
            if (args.Contains("--close"))
                screen.Shown += (sender, e) => screen.Close();
            using (screen)
            {
                DialogResult result = screen.ShowDialog();
                Console.WriteLine(screen.GetType().Name + " \"" + screen.Text + "\" closed: " + result);
                Console.WriteLine(PrintControls(screen) + " named controls");
            }
            exitCode = 0;
        }

        private static Document OpenNavisDocument(string path)
        {
            Document document = new Document { FileName = Path.GetFullPath(path), Title = Path.GetFileName(path) };
            foreach (string line in File.ReadAllLines(path).Select(l => l.Trim()).Where(l => l.Length > 0 && !l.StartsWith("#")))
            {
                if (line.StartsWith("title "))
                {
                    document.Title = line.Substring(6).Trim();
                    continue;
                }
                if (!line.StartsWith("set "))
                    throw new FormatException(path + ": unknown line: " + line);
                string[] names = line.Substring(4).Split('/').Select(n => n.Trim()).ToArray();
                GroupItem folder = document.SelectionSets.RootItem;
                for (int i = 0; i < names.Length - 1; i++)
                {
                    GroupItem next = folder.Children.OfType<GroupItem>().FirstOrDefault(g => g.DisplayName == names[i]);
                    if (next == null)
                        folder.Children.Add(next = new GroupItem { DisplayName = names[i] });
                    folder = next;
                }
                folder.Children.Add(new SelectionSet { DisplayName = names[names.Length - 1] });
            }
            return document;
        }

        /// <summary>Prints the text (and a combo box's items) of each named control below the parent; returns how many are named.</summary>
        private static int PrintControls(Control parent)
        {
            int count = 0;
            foreach (Control control in parent.Controls)
            {
                string text = control.Text;
                if (control is ComboBox combo && combo.Items.Count > 0)
                    text += " [" + string.Join(" | ", combo.Items.Cast<object>()) + "]";
                if (control.Name.Length > 0)
                {
                    count++;
                    if (text.Length > 0)
                        Console.WriteLine(control.Name + ": " + text);
                }
                count += PrintControls(control);
            }
            return count;
        }
    }
}
