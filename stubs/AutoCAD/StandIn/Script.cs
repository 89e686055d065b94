// Stand-in helper: the script that plays the user. Its lines answer the Editor's prompts (and, through the host
// program, dialogs); what the drawing's code writes or sends to the command line is echoed to Out and recorded.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace AcadStandIn
{
    public static partial class Script
    {
        private static readonly LinkedList<string> Lines = new LinkedList<string>();
        public static TextWriter Out { get; set; } = Console.Out;
        /// <summary>The command strings sent to the command line, as "channel: text".</summary>
        public static List<string> Sent { get; } = new List<string>();

        public static void Load(IEnumerable<string> lines) { Lines.Clear(); foreach (string l in lines) Lines.AddLast(l); }
        public static string Peek() => Lines.First?.Value;
        public static string Next() { string l = Lines.First?.Value; if (l != null) Lines.RemoveFirst(); return l; }
        public static bool IsDialog(string line) => line != null && (line == "dialog" || line.StartsWith("dialog "));

        /// <summary>The next line, as typed at the prompt; null when the script is done or its next line is for a dialog.</summary>
        public static string Answer(string prompt)
        {
            string line = Peek();
            if (line == null || IsDialog(line)) { Out.WriteLine(prompt + ": (no answer, cancelled)"); return null; }
            Next();
            Out.WriteLine(prompt + ": " + line);
            return line.Trim();
        }

        /// <summary>Shows control characters (command separators, cancel) as ^ and a letter.</summary>
        public static string Shown(string text) => new string(text.SelectMany(c => c < ' ' ? new[] { '^', (char)(c + 64) } : new[] { c }).ToArray());

        public static void Send(string channel, string text)
        {
            Sent.Add(channel + ": " + text);
            Out.WriteLine(channel + ": " + Shown(text));
        }
    }

    /// <summary>The automation object of a document: its SendCommandLB takes a string for the command line.</summary>
    public sealed partial class AcadDocument
    {
        private readonly Autodesk.AutoCAD.ApplicationServices.Document doc;
        internal AcadDocument(Autodesk.AutoCAD.ApplicationServices.Document doc) { this.doc = doc; }
        public string Name => doc.Name;
        public void SendCommandLB(string command) => Script.Send("SendCommandLB", command);
    }
}
