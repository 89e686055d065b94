// Stand-in plumbing for Revit's prompts: the script of answers (pick, point, dialog, ...) that stands for the user.
using System.Collections.Generic;

namespace Autodesk.Revit.ApplicationServices
{
    internal sealed class Answers
    {
        private readonly List<KeyValuePair<string, string>> items = new List<KeyValuePair<string, string>>();

        /// <summary>Adds "kind=value" (e.g. pick=40, point=1,2,0, dialog=OK).</summary>
        public void Add(string answer)
        {
            int eq = answer.IndexOf('=');
            items.Add(new KeyValuePair<string, string>(answer.Substring(0, eq).Trim(), answer.Substring(eq + 1).Trim()));
        }

        /// <summary>The first answer left of this kind, or null: the user cancels.</summary>
        public string Take(string kind)
        {
            int i = items.FindIndex(a => a.Key == kind);
            if (i < 0) return null;
            string value = items[i].Value;
            items.RemoveAt(i);
            return value;
        }
    }
}
