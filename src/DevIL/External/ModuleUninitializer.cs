/*
 * Keeps a single process-wide stack of EventHandlers and calls each of them when the current
 * AppDomain unloads or the process exits. The static constructor creates the lock before the one
 * instance, whose constructor subscribes one delegate to both events. AddHandler pushes handlers
 * under that lock, and the unload callback enumerates the stack under it, so the most recently
 * added handler runs first.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Security;


namespace DevIL.External
{
    internal class ModuleUninitializer : Stack
    {
        private static object _lock;

        internal static ModuleUninitializer _ModuleUninitializer;

        [SecurityCritical]
        static ModuleUninitializer()
        {
            _lock = new object();
            _ModuleUninitializer = new ModuleUninitializer();
        }

        [SecuritySafeCritical]
        private ModuleUninitializer()
        {
            var _delegate = new EventHandler(SingletonDomainUnload);

            AppDomain.CurrentDomain.DomainUnload += _delegate;
            AppDomain.CurrentDomain.ProcessExit += _delegate;
        }

        [SecurityCritical, PrePrepareMethod]
        private void SingletonDomainUnload(object source, EventArgs arguments)
        {
            // Subscribed to both DomainUnload and ProcessExit, so if both events fire, every
            // handler is called once per event.
            lock(_lock)
                foreach(EventHandler handler in this)
                    handler(source, arguments);
        }

        [SecuritySafeCritical]
        internal void AddHandler(EventHandler handler)
        {
            lock(_lock)
            {
                RuntimeHelpers.PrepareDelegate(handler);

                Push(handler);
            }
        }
    }
}
