// The module state and runtime steps that Module1.cs reads and calls: startup flags, the process
// exit list, the load stages, the global lock's handle and the StrBuf setter.
internal partial class Module1
{
    /// <summary>
    /// No DllMain runs on this platform, so both reasons stay uint.MaxValue.
    /// </summary>
    internal static uint __native_dllmain_reason = uint.MaxValue;
    
    internal static uint __native_vcclrit_reason = uint.MaxValue;
    
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static __enative_startup_state __native_startup_state;
    
    /// <summary>
    /// bb: per-process initialization done. bd: native initialization done. bh: native
    /// initialization done by this module's own start. bc: the default domain was entered.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static bool bb;
    
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static bool bd;
    
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static bool bh;
    
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static bool bc;
    
    /// <summary>
    /// The count of initialized modules.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static int be;
    
    /// <summary>
    /// The process exit list: its size, and its begin and end, both encoded, typed void* like
    /// __onexitbegin_app_domain.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static uint bl;
    
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static unsafe void* bm;
    
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static unsafe void* bn;
    
    /// <summary>
    /// The module's start: runs the load stages with a LanguageSupport that carries the current
    /// stage's message.
    /// </summary>
    [System.Security.SecuritySafeCriticalAttribute()]
    static unsafe Module1()
    {
        d.LanguageSupport languageSupport;
        ConstructLanguageSupport(&languageSupport);
        try {
            InitializeLanguageSupport(&languageSupport);
        }
        finally {
            DestructLanguageSupport(&languageSupport);
        }
    }
    
    /// <summary>
    /// Whether the module has per-process initialization: its process exit list.
    /// </summary>
    internal static bool dl()
    {
        return true;
    }
    
    /// <summary>
    /// Whether the module has native initialization: its native startup state.
    /// </summary>
    internal static bool dm()
    {
        return true;
    }
    
    [System.Security.SecurityCriticalAttribute()]
    internal static void dq()
    {
        if (NeedsInitialization()) {
            if (dm() && !bd) {
                InitializedNative = d.Progress.State.Started;
                if (__native_startup_state == __enative_startup_state.__uninitialized) {
                    __native_startup_state = __enative_startup_state.__initializing;
                    __native_startup_state = __enative_startup_state.__initialized;
                    bh = true;
                }
                bd = true;
                InitializedNative = d.Progress.State.Finished;
            }
            if (dl() && !bb) {
                InitializedPerProcess = d.Progress.State.Started;
                _initatexit_m();
                bb = true;
                InitializedPerProcess = d.Progress.State.Finished;
            }
        }
        bc = true;
    }
    
    [System.Security.SecurityCriticalAttribute()]
    internal static unsafe void ee(d.LanguageSupport* self)
    {
        IsDefaultDomain = System.AppDomain.CurrentDomain.IsDefaultAppDomain();
        if (IsDefaultDomain) {
            InitializeDefaultAppDomain(self);
        }
        InitializedPerAppDomain = d.Progress.State.Started;
        _initatexit_app_domain();
        InitializedPerAppDomain = d.Progress.State.Finished;
        Initialized = 1;
        InitializeUninitializer(self);
    }
    
    [System.Security.SecurityCriticalAttribute()]
    internal static unsafe void eh()
    {
        if (NeedsUninitialization()) {
            UninitializeDefaultDomain(null);
        }
    }
    
    [System.Security.SecurityCriticalAttribute()]
    internal static unsafe void eu(object value)
    {
        _lock = System.Runtime.InteropServices.GCHandle.ToIntPtr(System.Runtime.InteropServices.GCHandle.Alloc(value)).ToPointer();
    }
    
    [System.Security.SecuritySafeCriticalAttribute()]
    internal static object ev()
    {
        System.ValueType handle = LockHandle();
        return (handle == null) ? null : ((System.Runtime.InteropServices.GCHandle)(handle)).Target;
    }
    
    [System.Security.SecurityCriticalAttribute()]
    internal static unsafe void ew()
    {
        ((System.Runtime.InteropServices.GCHandle)(LockHandle())).Free();
        _lock = null;
    }
    
    /// <summary>
    /// Sets the StrBuf to the string's bytes in the given encoding, zero-terminated; null sets it
    /// empty.
    /// </summary>
    internal static unsafe void gs(StrBuf* strbuf, string s, System.Text.Encoding encoding)
    {
        byte[] bytes = new byte[((s == null) ? 0 : encoding.GetByteCount(s)) + 1];
        if ((s != null)) {
            encoding.GetBytes(s, 0, s.Length, bytes, 0);
        }
        fixed (byte* p = bytes) {
            jp(strbuf, ((sbyte*)(p)));
        }
    }
    
    [System.Security.SecurityCriticalAttribute()]
    internal static unsafe void _exit_callback()
    {
        RunExitList(ref bm, ref bn, ref bl);
    }
    
    [System.Security.SecurityCriticalAttribute()]
    internal static unsafe void _app_exit_callback()
    {
        RunExitList(ref __onexitbegin_app_domain, ref __onexitend_app_domain, ref __exit_list_size_app_domain);
    }
    
    /// <summary>
    /// Calls each encoded entry of an exit list, last first, frees the list and releases the
    /// global-lock reference that its _initatexit_* took. A list never set up is skipped.
    /// </summary>
    [System.Security.SecurityCriticalAttribute()]
    private static unsafe void RunExitList(ref void* encodedBegin, ref void* encodedEnd, ref uint size)
    {
        if ((encodedBegin == null)) {
            return;
        }
        void** begin = ((void**)(DecodePointer(encodedBegin)));
        void** end = ((void**)(DecodePointer(encodedEnd)));
        while ((end > begin)) {
            end -= 1;
            ((delegate*<void>)(DecodePointer(*end)))();
        }
        System.Runtime.InteropServices.Marshal.FreeHGlobal(new System.IntPtr(begin));
        encodedBegin = null;
        encodedEnd = null;
        size = 0u;
        DeallocGlobalLock();
    }
}
