// Stand-in helper: takes the calls that the drawing's code makes into acad.exe/accore.dll (acedCmd, acedInvoke).
// Those names are mapped to libacad.so (stubs/Native/acad.c), which hands each call to the sinks set here; the
// result buffer comes as the pointer of a ResultBuffer of this stand-in.
using System;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;

namespace AcadStandIn
{
    internal static class NativeCommandLine
    {
        private delegate int CommandSink(IntPtr args);
        private delegate int InvokeSink(IntPtr args, out IntPtr result);
        private static readonly CommandSink OnCommand = Command;
        private static readonly InvokeSink OnInvoke = Invoke;
        private static bool hooked;

        [DllImport("libacad.so")]
        private static extern void acadStandInSetSinks(CommandSink command, InvokeSink invoke);

        internal static void Hook()
        {
            if (hooked) return;
            hooked = true;
            try { acadStandInSetSinks(OnCommand, OnInvoke); }
            catch (DllNotFoundException) { }
            catch (EntryPointNotFoundException) { }
        }

        private static string Text(IntPtr args) => DisposableWrapper.Create(typeof(ResultBuffer), args, false)?.ToString() ?? "";

        private const int RTNORM = 5100, RTERROR = -5001;

        private static int Command(IntPtr args)
        {
            Script.Send("acedCmd", Text(args));
            return RTNORM;
        }

        /// <summary>No LISP runs here, so no function is found to invoke.</summary>
        private static int Invoke(IntPtr args, out IntPtr result)
        {
            Script.Send("acedInvoke", Text(args));
            result = IntPtr.Zero;
            return RTERROR;
        }
    }
}
