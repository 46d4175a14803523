/*
 * Holds one process-wide LIFO stack of EventHandler callbacks and runs them when the app domain
 * unloads or the process exits. The static constructor builds the lock, then the single Instance,
 * which subscribes On_Unload to both events. PushThreadSafe and On_Unload take the same lock, so a
 * push cannot interleave with a run.
 */
using System;
using System.Collections;
using System.Threading;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Security;

namespace ShutdownHooks
{
  class ExitSafeStack : Stack
  {

    private static object _forLock;

    internal static ExitSafeStack Instance;

    [SecuritySafeCritical]
    internal void PushThreadSafe(EventHandler func)
    {
      // Monitor.Enter sets this only once the lock is really acquired, so the finally releases
      // only a lock that is held.
      bool taken = false;

      RuntimeHelpers.PrepareConstrainedRegions();
      try
      {
        RuntimeHelpers.PrepareConstrainedRegions();
        Monitor.Enter(_forLock, ref taken);

        // Prepares the callback for constrained execution when it is pushed, not during shutdown.
        RuntimeHelpers.PrepareDelegate(func);

        Push(func);
      }
      finally
      {
        if (taken)
          Monitor.Exit(_forLock);
      }
    }

    [SecurityCritical]
    static ExitSafeStack()
    {
      // Assigned before Instance exists, so the lock is ready before any push.
      _forLock = new object();

      Instance = new ExitSafeStack();
    }

    [SecuritySafeCritical]
    private ExitSafeStack()
    {
      EventHandler func;

      func = new EventHandler(On_Unload);

      // One handler on both events, so either event triggers the run.
      AppDomain.CurrentDomain.DomainUnload += func;
      AppDomain.CurrentDomain.ProcessExit += func;
    }

    [PrePrepareMethod]
    [SecurityCritical]
    private void On_Unload(object sender, EventArgs eventArgs)
    {
      bool taken = false;

      RuntimeHelpers.PrepareConstrainedRegions();
      try
      {
        RuntimeHelpers.PrepareConstrainedRegions();
        Monitor.Enter(_forLock, ref taken);

        // Stack enumerates from the top, so the last callback pushed runs first.
        foreach (EventHandler func in this)
        {
          // If a callback throws, the rest are skipped, and the finally still releases the lock.
          func(sender, eventArgs);
        }
      }
      finally
      {
        if (taken)
          Monitor.Exit(_forLock);
      }
    }
  }
}
