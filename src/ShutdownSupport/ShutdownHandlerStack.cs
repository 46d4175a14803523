using System;
using System.Collections.Generic;
using System.Security.Principal;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Threading;
using System.Security.Permissions;
using System.Security;
using System.Diagnostics.CodeAnalysis;

namespace ShutdownSupport
{
	internal class ShutdownHandlerStack : Stack
	{
		private static object syncRoot;
		/// <summary>Provides a single instance of the stack of handlers run when the application domain unloads or the process exits.</summary>
		internal static ShutdownHandlerStack Instance;

		// Add an event handler to the stack. Implies a write access to the stack
		[SecuritySafeCritical]
		internal void Register(EventHandler eventHandler)
		{
			bool lockTaken = false;
			RuntimeHelpers.PrepareConstrainedRegions();
			try
			{
				RuntimeHelpers.PrepareConstrainedRegions();
				// Passing lockTaken means the finally releases the lock only if it was really
				// acquired.
				Monitor.Enter(syncRoot, ref lockTaken);
				// Prepares the handler ahead of time so it can run during shutdown without first
				// being compiled.
				RuntimeHelpers.PrepareDelegate(eventHandler);
				Push(eventHandler);
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(syncRoot);
				}
			}
		}

		// Create the instance of ShutdownHandlerStack and register for process exit and domain unload events:

		[SecurityCritical]
		static ShutdownHandlerStack()
		{
			syncRoot = new object();
			Instance = new ShutdownHandlerStack();
		}

		[SecuritySafeCritical]
		private ShutdownHandlerStack()
		{
			EventHandler unloadHandler = new EventHandler(RunHandlers);
			// The same handler is hooked to both events, so it runs on unload and on exit.
			AppDomain.CurrentDomain.DomainUnload += unloadHandler;
			AppDomain.CurrentDomain.ProcessExit += unloadHandler;
		}

		[SecurityCritical]
        [PrePrepareMethod]
        private void RunHandlers(Object sender, EventArgs eventArgs)
        {
            bool lockTaken = false;
            RuntimeHelpers.PrepareConstrainedRegions();
            try
            {
                RuntimeHelpers.PrepareConstrainedRegions();
                Monitor.Enter(syncRoot, ref lockTaken);
                // A Stack enumerates newest first, so handlers run in reverse order of
                // registration.
                foreach (EventHandler handler in this)
                {
                    // A throwing handler stops the rest; the finally still releases the lock.
                    handler(sender, eventArgs);
                }
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(syncRoot);
                }
            }
        }
	}
}
