// The module's C++ runtime support: load stages, load errors and the unload hook.
namespace d
{
    internal class Progress
    {
        internal enum State
        {
            NotStarted,
            Started,
            Finished,
        }
    }
    
    /// <summary>
    /// The native object that carries the load's current stage message in a String handle slot.
    /// </summary>
    [System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Sequential, Size=4)]
    internal struct LanguageSupport
    {
    }
    
    [System.Serializable]
    internal class ModuleLoadException : System.Exception
    {
        internal ModuleLoadException(string message) : base(message)
        {
        }
        
        internal ModuleLoadException(string message, System.Exception innerException) : base(message, innerException)
        {
        }
    }
    
    /// <summary>
    /// Keeps the exception that stopped the load as InnerException and the one thrown while
    /// cleaning up after it as NestedException.
    /// </summary>
    [System.Serializable]
    internal class ModuleLoadExceptionHandlerException : ModuleLoadException
    {
        internal readonly System.Exception NestedException;
        
        internal ModuleLoadExceptionHandlerException(string message, System.Exception innerException, System.Exception nestedException) : base(message, innerException)
        {
            NestedException = nestedException;
        }
    }
    
    /// <summary>
    /// Runs the registered handlers, last added first, once, when the AppDomain unloads or the
    /// process exits, whichever comes first.
    /// </summary>
    internal class ModuleUninitializer
    {
        internal static readonly ModuleUninitializer _ModuleUninitializer = new ModuleUninitializer();
        
        private readonly System.Collections.Generic.Stack<System.EventHandler> handlers = new System.Collections.Generic.Stack<System.EventHandler>();
        
        private ModuleUninitializer()
        {
            System.AppDomain.CurrentDomain.DomainUnload += new System.EventHandler(SingletonDomainUnload);
            System.AppDomain.CurrentDomain.ProcessExit += new System.EventHandler(SingletonDomainUnload);
        }
        
        internal void AddHandler(System.EventHandler handler)
        {
            lock (handlers) {
                handlers.Push(handler);
            }
        }
        
        private void SingletonDomainUnload(object source, System.EventArgs arguments)
        {
            lock (handlers) {
                while (handlers.Count != 0) {
                    handlers.Pop()(source, arguments);
                }
            }
        }
    }
    
    internal class ThisModule
    {
    }
}
