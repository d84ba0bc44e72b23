/// <summary>
/// Checks Module1's load and unload steps through the static state they leave behind: the startup
/// flags, the module count be, the two exit lists and the global-lock reference count. The tests
/// share and change that state, so each one that unloads all or part of the module calls Restart in
/// a finally block. After the module's start, _ref_count is 2. Each DomainUnload lowers it by one
/// as it runs an exit list, so it reaches 0 only when the process list also goes. The remaining
/// tests cover load exceptions, the DllMain-reason check, GUID reading and token resolution.
/// </summary>
public class ModuleTests
{
    /// <summary>
    /// Static, because exit entries are called through parameterless function pointers to static
    /// methods.
    /// </summary>
    static readonly System.Collections.Generic.List<string> ExitCalls = new System.Collections.Generic.List<string>();
    
    static void FirstEntry() { ExitCalls.Add("first"); }
    
    static void SecondEntry() { ExitCalls.Add("second"); }
    
    /// <summary>
    /// Puts the module back as its start left it, after a test has unloaded all or part of it.
    /// </summary>
    static unsafe void Restart()
    {
        // dq only redoes the native and per-process steps whose flags bd and bb are false, so this
        // is harmless when nothing was unloaded.
        Module1.dq();
        if (Module1.__onexitbegin_app_domain == null) {
            Module1._initatexit_app_domain();
        }
        // Sets back the counters DomainUnload changes; a be of 1 makes the next unload the last
        // module's.
        Module1.be = 1;
        Module1.Uninitialized = 0;
    }
    
    [Xunit.Fact]
    public unsafe void TheModuleStartRunsEveryLoadStage()
    {
        // A class constructor runs at most once, so the state checked here may have been set by an
        // earlier run.
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Module1).TypeHandle);
        Xunit.Assert.Equal(1, Module1.Initialized);
        Xunit.Assert.Equal(System.AppDomain.CurrentDomain.IsDefaultAppDomain(), Module1.IsDefaultDomain);
        Xunit.Assert.True(Module1.IsDefaultDomain);
        Xunit.Assert.True(Module1.NeedsUninitialization());
        Xunit.Assert.False(Module1.NeedsInitialization());
        Xunit.Assert.True(Module1.bb);
        Xunit.Assert.True(Module1.bm != null);
        Xunit.Assert.True(Module1.__onexitbegin_app_domain != null);
        Xunit.Assert.Equal(d.Progress.State.Finished, Module1.InitializedNative);
        Xunit.Assert.Equal(d.Progress.State.Finished, Module1.InitializedPerProcess);
        Xunit.Assert.Equal(d.Progress.State.Finished, Module1.InitializedPerAppDomain);
        Xunit.Assert.Equal(__enative_startup_state.__initialized, Module1.__native_startup_state);
        // One reference for each exit list; each DomainUnload below drops it by one as it runs a
        // list.
        Xunit.Assert.Equal(2, Module1._ref_count);
    }
    
    [Xunit.Fact]
    public unsafe void InitatexitMLeavesTheProcessExitListEncoded()
    {
        // _initatexit_m overwrites the process list fields with a fresh list, so the real ones are
        // saved and put back.
        void* bm = Module1.bm, bn = Module1.bn;
        uint bl = Module1.bl;
        try {
            Xunit.Assert.Equal(1, Module1._initatexit_m());
            void* list = Module1.DecodePointer(Module1.bm);
            Xunit.Assert.True(list != Module1.bm);
            // A new list is empty, so its encoded end equals its encoded begin.
            Xunit.Assert.True(Module1.bn == Module1.bm);
            // 32 entries of 4 bytes each give the 128 bytes checked below.
            Xunit.Assert.Equal(32u, Module1.bl);
            Xunit.Assert.True(Module1.EncodePointer(list) == Module1.bm);
            // The list is the 128 bytes that it allocated: writable, and freed as such.
            for (int i = 0; i < 128; i++) {
                ((byte*)list)[i] = 0xAB;
            }
            System.Runtime.InteropServices.Marshal.FreeHGlobal(new System.IntPtr(list));
        }
        finally {
            Module1.bm = bm;
            Module1.bn = bn;
            Module1.bl = bl;
            // Releases the global-lock reference taken by the extra _initatexit_m call, leaving
            // _ref_count as it was before the test.
            Module1.DeallocGlobalLock();
        }
    }
    
    [Xunit.Fact]
    public unsafe void DomainUnloadRunsOnceAndOnlyTheLastModuleUninitializesTheDefaultDomain()
    {
        try {
            // Two entries in the app-domain exit list: they run last first.
            void** end = (void**)Module1.DecodePointer(Module1.__onexitend_app_domain);
            end[0] = Module1.EncodePointer((void*)(delegate*<void>)&FirstEntry);
            end[1] = Module1.EncodePointer((void*)(delegate*<void>)&SecondEntry);
            // The end moves past both entries and is stored encoded again, as RunExitList decodes
            // it.
            Module1.__onexitend_app_domain = Module1.EncodePointer(end + 2);
            ExitCalls.Clear();
            // A be of 2 stands for another module still loaded, so this unload runs only the
            // app-domain list and leaves bb and bm in place.
            Module1.be = 2;
            Module1.DomainUnload(null, System.EventArgs.Empty);
            Xunit.Assert.Equal(new[] { "second", "first" }, ExitCalls);
            Xunit.Assert.True(Module1.__onexitbegin_app_domain == null);
            Xunit.Assert.Equal(1, Module1.be);
            Xunit.Assert.True(Module1.bb && Module1.bm != null);
            Xunit.Assert.Equal(1, Module1._ref_count);
            // A second unload does nothing more: be stays 1 and the entries are not called again.
            Module1.DomainUnload(null, System.EventArgs.Empty);
            Xunit.Assert.Equal(1, Module1.be);
            Xunit.Assert.Equal(new[] { "second", "first" }, ExitCalls);
            
            // Restart rebuilds the app-domain list and sets be to 1 and Uninitialized to 0, so the
            // next unload also tears down the process list.
            Restart();
            Module1.DomainUnload(null, System.EventArgs.Empty);
            Xunit.Assert.Equal(0, Module1.be);
            Xunit.Assert.False(Module1.bb);
            Xunit.Assert.True(Module1.bm == null);
            // The last reference to the global lock is gone, and the lock with it.
            Xunit.Assert.Equal(0, Module1._ref_count);
            Xunit.Assert.Null(Module1.LockHandle());
            // dq finds bb false and sets up the process list again, which brings back one lock
            // reference.
            Module1.dq();
            Xunit.Assert.Equal(1, Module1._ref_count);
            Xunit.Assert.NotNull(Module1.LockHandle());
        }
        finally {
            Restart();
        }
    }
    
    [Xunit.Fact]
    public unsafe void UninitializeDefaultDomainResetsTheStartupStateOnlyWhenBhIsSet()
    {
        try {
            // With bh false, the flags and the process list are cleared but the startup state
            // stays __initialized, and the call returns 0.
            Module1.bh = false;
            Xunit.Assert.Equal(0, Module1.UninitializeDefaultDomain(null));
            Xunit.Assert.Equal(__enative_startup_state.__initialized, Module1.__native_startup_state);
            Xunit.Assert.False(Module1.bb || Module1.bd);
            Xunit.Assert.True(Module1.bm == null);
            // With bh true, the startup state returns to __uninitialized and bh is cleared, so
            // NeedsInitialization is true again.
            Module1.bh = true;
            Module1.UninitializeDefaultDomain(null);
            Xunit.Assert.Equal(__enative_startup_state.__uninitialized, Module1.__native_startup_state);
            Xunit.Assert.False(Module1.bh);
            Xunit.Assert.True(Module1.NeedsInitialization());
        }
        finally {
            Restart();
        }
        // Restart's dq found the state __uninitialized and took the branch that sets bh again.
        Xunit.Assert.True(Module1.bh && Module1.bb && Module1.bd);
        Xunit.Assert.Equal(__enative_startup_state.__initialized, Module1.__native_startup_state);
    }
    
    [Xunit.Fact]
    public void ThrowNestedModuleLoadExceptionKeepsBothCauses()
    {
        System.Exception inner = new System.InvalidOperationException("load");
        System.Exception nested = new System.ArgumentException("cleanup");
        d.ModuleLoadExceptionHandlerException thrown = Xunit.Assert.Throws<d.ModuleLoadExceptionHandlerException>(() => Module1.ThrowNestedModuleLoadException(inner, nested));
        Xunit.Assert.Same(inner, thrown.InnerException);
        Xunit.Assert.Same(nested, thrown.NestedException);
        Xunit.Assert.IsAssignableFrom<d.ModuleLoadException>(thrown);
    }
    
    [Xunit.Fact]
    public void IsSafeForManagedCodeRefusesOnlyDuringDllMainAttachOrDetach()
    {
        // Both reasons are static and shared, so they are restored in the finally block.
        uint dllmain = Module1.__native_dllmain_reason, vcclrit = Module1.__native_vcclrit_reason;
        try {
            Xunit.Assert.True(Module1.IsSafeForManagedCode());
            Module1.__native_dllmain_reason = 1u;
            // Reasons 1 and 0 refuse, while 2 below allows.
            Xunit.Assert.False(Module1.IsSafeForManagedCode());
            Module1.__native_dllmain_reason = 0u;
            Xunit.Assert.False(Module1.IsSafeForManagedCode());
            Module1.__native_dllmain_reason = 2u;
            Xunit.Assert.True(Module1.IsSafeForManagedCode());
            Module1.__native_dllmain_reason = 1u;
            // Once __native_vcclrit_reason is set, here to 0, a DllMain reason of 1 no longer
            // refuses.
            Module1.__native_vcclrit_reason = 0u;
            Xunit.Assert.True(Module1.IsSafeForManagedCode());
        }
        finally {
            Module1.__native_dllmain_reason = dllmain;
            Module1.__native_vcclrit_reason = vcclrit;
        }
    }
    
    [Xunit.Fact]
    public unsafe void FromGUIDReadsTheNativeGuid()
    {
        System.Guid guid = new System.Guid("0f8fad5b-d9cb-469f-a165-70867728950e");
        // ToByteArray gives the 16-byte layout that FromGUID reads, so the round trip must return
        // the same Guid.
        fixed (byte* p = guid.ToByteArray()) {
            Xunit.Assert.Equal(guid, Module1.FromGUID((_GUID*)p));
        }
    }
    
    [Xunit.Fact]
    public unsafe void ResolveMethodGivesAPointerThatCallsTheMethod()
    {
        // The method's metadata token is passed in place of a pointer, and ResolveMethod turns it
        // into a callable function pointer.
        int token = typeof(Module1).GetMethod("ev", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).MetadataToken;
        delegate*<object> ev = (delegate*<object>)Module1.ResolveMethod((delegate*<void*>)token);
        Xunit.Assert.NotNull(ev());
        // ev returns the global lock's handle target, so every call gives the same object.
        Xunit.Assert.Same(Module1.ev(), ev());
    }
}
