/*
 * Keeps a shared stack of cleanup callbacks and runs them when the application domain unloads or
 * the process exits. The single instance comes from the static field initializer, and its
 * constructor subscribes SingletonDomainUnload to both events. AddHandler pushes callbacks and
 * SingletonDomainUnload walks them, each under the same static lock, so a registration can never
 * overlap a run.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Security;
using System.Security.Permissions;
using System.Threading;

namespace CrtImplementationDetails
{
    internal class ModuleUninitializer : Stack
    {
        private static object @lock = new object();

        // Internal static instance of the module uninitlalizer
        [SecurityCritical]
        internal static ModuleUninitializer _ModuleUninitializer = new ModuleUninitializer();

        [SecuritySafeCritical]
        private ModuleUninitializer()
        {
            // One delegate serves both events, so the callbacks run whichever of DomainUnload or
            // ProcessExit fires.
            EventHandler handler = new EventHandler(SingletonDomainUnload);
            AppDomain.CurrentDomain.DomainUnload += handler;
            AppDomain.CurrentDomain.ProcessExit += handler;
        }

        [SecuritySafeCritical]
        internal void AddHandler(EventHandler handler)
        {
            bool lockTaken = false;
            RuntimeHelpers.PrepareConstrainedRegions();
            try
            {
                RuntimeHelpers.PrepareConstrainedRegions();
                // Monitor.Enter with lockTaken lets the finally block release only a lock that was
                // actually acquired.
                Monitor.Enter(@lock, ref lockTaken);
                // PrepareDelegate prepares the handler ahead of time so it can run inside the
                // constrained region at unload.
                RuntimeHelpers.PrepareDelegate(handler);
                Push(handler);
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(@lock);
                }
            }
        }

        [PrePrepareMethod]
        [SecurityCritical]
        private void SingletonDomainUnload(object source, EventArgs arguments)
        {
            bool lockTaken = false;
            RuntimeHelpers.PrepareConstrainedRegions();
            try
            {
                RuntimeHelpers.PrepareConstrainedRegions();
                Monitor.Enter(@lock, ref lockTaken);
                // Run through all the callbacks for static finalization.
                foreach (EventHandler handler in this)
                {
                    // Stack enumeration starts at the top, so the last registered callback runs
                    // first. Entries are not popped, and an exception from one callback stops the
                    // rest.
                    handler(source, arguments);
                }
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(@lock);
                }
            }
        }

    }
}
