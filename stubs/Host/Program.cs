// Stand-in host program: plays a host's part for the add-in's code and no more.
// Usage: Host <revit|acad|navis> ...   (each entry lives in its own file of this folder)
using System;

namespace Host
{
    internal static partial class Program
    {
        static partial void RunRevit(string[] args, ref int exitCode);
        static partial void RunAcad(string[] args, ref int exitCode);
        static partial void RunNavis(string[] args, ref int exitCode);

        [STAThread]
        private static int Main(string[] args)
        {
            int exitCode = -1;
            string[] rest = new string[Math.Max(0, args.Length - 1)];
            if (rest.Length > 0) Array.Copy(args, 1, rest, 0, rest.Length);
            switch (args.Length > 0 ? args[0].ToLowerInvariant() : "")
            {
                case "revit": RunRevit(rest, ref exitCode); break;
                case "acad": RunAcad(rest, ref exitCode); break;
                case "navis": RunNavis(rest, ref exitCode); break;
            }
            if (exitCode == -1)
            {
                Console.Error.WriteLine("usage: Host <revit|acad|navis> ... (see README)");
                return 2;
            }
            return exitCode;
        }
    }
}
