internal partial class Module1
{
    /// <summary>
    /// Fields marked FixedAddressValueType keep one address while they live, so native code may
    /// hold pointers to them. Uninitialized is an int flag. DomainUnload swaps 1 into it with
    /// Interlocked.Exchange and goes on only when the old value was 0, so its teardown runs at most
    /// once even if the unload event reaches it twice. InitUninitialized puts it back to 0.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static int Uninitialized;
    
    /// <summary>
    /// InitializedPerAppDomain is a progress state. InitInitializedPerAppDomain sets it back to
    /// NotStarted, the same reset the other three Progress.State fields get from their own Init
    /// methods.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static d.Progress.State InitializedPerAppDomain;
    
    /// <summary>
    /// IsDefaultDomain starts false through InitIsDefaultDomain.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static bool IsDefaultDomain;
    
    /// <summary>
    /// InitializedNative is put back to NotStarted by InitInitializedNative.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static d.Progress.State InitializedNative;
    
    /// <summary>
    /// Initialized must be nonzero before DomainUnload does any teardown. Once InitInitialized sets
    /// it to 0, every later DomainUnload call returns without touching Uninitialized or the counter
    /// be.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static int Initialized;
    
    /// <summary>
    /// InitializedVtables is reset to NotStarted by InitInitializedVtables.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static d.Progress.State InitializedVtables;
    
    /// <summary>
    /// InitializedPerProcess is reset to NotStarted by InitInitializedPerProcess.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static d.Progress.State InitializedPerProcess;
    
    /// <summary>
    /// This is a slot count, not a byte count. _initatexit_app_domain sets it to 32 for a 128-byte
    /// block, so each slot is 128 / 32 = 4 bytes.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static uint __exit_list_size_app_domain;
    
    /// <summary>
    /// The exit list's bounds are typed void*: Mono aborts on any field or local whose type is a
    /// pointer to a function pointer.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static unsafe void* __onexitbegin_app_domain;
    
    /// <summary>
    /// The end bound is set equal to the begin bound right after the block is allocated. Both hold
    /// the same encoded value, so no slot lies between them at first.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static unsafe void* __onexitend_app_domain;
    
    /// <summary>
    /// _lock holds a GCHandle's raw value stored as a pointer. LockHandle turns a non-null value
    /// back into a GCHandle, and LockConstruct clears it to null before anything else.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static unsafe void* _lock;
    
    /// <summary>
    /// LockAddRef and LockRemoveRef move this count. It goes back to 0 whenever a new lock object
    /// is constructed. Example: two AllocGlobalLock calls followed by two DeallocGlobalLock calls
    /// take it through 1, 2, 1, 0.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static int _ref_count;
    
    /// <summary>
    /// EncodePointer and DecodePointer are the Windows calls that transform a pointer value and
    /// reverse that transformation. The exit-list setup stores only encoded values, so the stored
    /// bounds are not usable addresses until decoded.
    /// </summary>
    [System.Runtime.InteropServices.DllImportAttribute("KERNEL32.dll", EntryPoint="DecodePointer")]
    [System.Security.SecurityCriticalAttribute()]
    [System.Runtime.ConstrainedExecution.ReliabilityContractAttribute(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    public static extern unsafe void* DecodePointer(void* Ptr);
    
    /// <summary>
    /// Imported from the C runtime library MSVCR100 with the Cdecl convention. It takes no
    /// arguments and returns a pointer-sized value.
    /// </summary>
    [System.Runtime.InteropServices.DllImportAttribute("MSVCR100.dll", EntryPoint="_encoded_null", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    [System.Runtime.ConstrainedExecution.ReliabilityContractAttribute(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
    [System.Security.SecurityCriticalAttribute()]
    public static extern unsafe void* _encoded_null();
    
    [System.Runtime.InteropServices.DllImportAttribute("KERNEL32.dll", EntryPoint="EncodePointer")]
    [System.Runtime.ConstrainedExecution.ReliabilityContractAttribute(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    [System.Security.SecurityCriticalAttribute()]
    public static extern unsafe void* EncodePointer(void* Ptr);
    
    /// <summary>
    /// Declared Unmanaged and PreserveSig with no DllImport, so no library name or entry point is
    /// given. Most of the short-named externs below are declared the same way.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImplAttribute((System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged))]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    internal static extern unsafe void* _getFiberPtrId();
    
    /// <summary>
    /// SetLastError=true makes the runtime capture the thread's last Win32 error after the call, so
    /// it can be read afterwards with Marshal.GetLastWin32Error.
    /// </summary>
    [System.Runtime.InteropServices.DllImportAttribute("MSVCR100.dll", EntryPoint="_amsg_exit", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    internal static extern void _amsg_exit(int p0);
    
    [System.Runtime.CompilerServices.MethodImplAttribute((System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged))]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    internal static extern void __security_init_cookie();
    
    /// <summary>
    /// Sleep takes its duration in milliseconds as a uint. It uses StdCall, unlike the Cdecl
    /// imports from the C runtime.
    /// </summary>
    [System.Runtime.InteropServices.DllImportAttribute("KERNEL32.dll", EntryPoint="Sleep", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    internal static extern void Sleep(uint p0);
    
    /// <summary>
    /// _cexit runs the C runtime's exit-time cleanup without ending the process.
    /// UninitializeDefaultDomain calls it only while bh is set.
    /// </summary>
    [System.Runtime.InteropServices.DllImportAttribute("MSVCR100.dll", EntryPoint="_cexit", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    internal static extern void _cexit();
    
    [System.Runtime.InteropServices.DllImportAttribute("MSVCR100.dll", EntryPoint="?terminate@@YAXXZ", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    internal static extern void terminate();
    
    [System.Runtime.InteropServices.DllImportAttribute("MSVCR100.dll", EntryPoint="__FrameUnwindFilter", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    internal static extern unsafe int __FrameUnwindFilter(_EXCEPTION_POINTERS* p0);
    
    /// <summary>
    /// gt through gz all take (ClientApi*, sbyte*, Error*) and differ only by name. A call routed
    /// to the wrong one still compiles, so the name is the only thing that tells them apart.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImplAttribute((System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged))]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    internal static extern unsafe void gt(ClientApi* p0, sbyte* p1, Error* p2);
    
    [System.Runtime.CompilerServices.MethodImplAttribute((System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged))]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    internal static extern unsafe void gu(ClientApi* p0, sbyte* p1, Error* p2);
    
    [System.Runtime.CompilerServices.MethodImplAttribute((System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged))]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    internal static extern unsafe void gv(ClientApi* p0, sbyte* p1, Error* p2);
    
    [System.Runtime.CompilerServices.MethodImplAttribute((System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged))]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    internal static extern unsafe void gw(ClientApi* p0, sbyte* p1, Error* p2);
    
    [System.Runtime.CompilerServices.MethodImplAttribute((System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged))]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    internal static extern unsafe void gx(ClientApi* p0, sbyte* p1, Error* p2);
    
    [System.Runtime.CompilerServices.MethodImplAttribute((System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged))]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    internal static extern unsafe void gy(ClientApi* p0, sbyte* p1, Error* p2);
    
    [System.Runtime.CompilerServices.MethodImplAttribute((System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged))]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    internal static extern unsafe void gz(ClientApi* p0, sbyte* p1, Error* p2);
    
    /// <summary>
    /// ha is the only extern here that takes a KeepAlive pointer.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImplAttribute((System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged))]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    internal static extern unsafe void ha(ClientApi* p0, KeepAlive* p1);
    
    /// <summary>
    /// hb through hl take (ClientApi*, sbyte*) and have no Error* parameter.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImplAttribute((System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged))]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    internal static extern unsafe void hb(ClientApi* p0, sbyte* p1);
    
    [System.Runtime.CompilerServices.MethodImplAttribute((System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged))]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    internal static extern unsafe void hc(ClientApi* p0, sbyte* p1);
    
    [System.Runtime.CompilerServices.MethodImplAttribute((System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged))]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    internal static extern unsafe void hd(ClientApi* p0, sbyte* p1);
    
    [System.Runtime.CompilerServices.MethodImplAttribute((System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged))]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    internal static extern unsafe void he(ClientApi* p0, sbyte* p1);
    
    [System.Runtime.CompilerServices.MethodImplAttribute((System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged))]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    internal static extern unsafe void hf(ClientApi* p0, sbyte* p1);
    
    [System.Runtime.CompilerServices.MethodImplAttribute((System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged))]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    internal static extern unsafe void hg(ClientApi* p0, sbyte* p1);
    
    [System.Runtime.CompilerServices.MethodImplAttribute((System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged))]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    internal static extern unsafe void hh(ClientApi* p0, sbyte* p1);
    
    [System.Runtime.CompilerServices.MethodImplAttribute((System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged))]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    internal static extern unsafe void hi(ClientApi* p0, sbyte* p1);
    
    [System.Runtime.CompilerServices.MethodImplAttribute((System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged))]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    internal static extern unsafe void hj(ClientApi* p0, sbyte* p1);
    
    [System.Runtime.CompilerServices.MethodImplAttribute((System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged))]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    internal static extern unsafe void hk(ClientApi* p0, sbyte* p1);
    
    [System.Runtime.CompilerServices.MethodImplAttribute((System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged))]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    internal static extern unsafe void hl(ClientApi* p0, sbyte* p1);
    
    /// <summary>
    /// hm and hn both return int. hn also takes an Error pointer.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImplAttribute((System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged))]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    internal static extern unsafe int hm(ClientApi* p0);
    
    [System.Runtime.CompilerServices.MethodImplAttribute((System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged))]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    internal static extern unsafe int hn(ClientApi* p0, Error* p1);
    
    /// <summary>
    /// ho through ih each take a ClientUser pointer as their first argument.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImplAttribute((System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged))]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    internal static extern unsafe void ho(ClientUser* p0, StrBuf* p1, Error* p2);
    
    [System.Runtime.CompilerServices.MethodImplAttribute((System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged))]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    internal static extern unsafe void hp(ClientUser* p0, Error* p1);
    
    [System.Runtime.CompilerServices.MethodImplAttribute((System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged))]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    internal static extern unsafe void hq(ClientUser* p0, Error* p1);
    
    [System.Runtime.CompilerServices.MethodImplAttribute((System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged))]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    internal static extern unsafe void hr(ClientUser* p0, sbyte* p1);
    
    [System.Runtime.CompilerServices.MethodImplAttribute((System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged))]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    internal static extern unsafe void hs(ClientUser* p0, sbyte p1, sbyte* p2);
    
    [System.Runtime.CompilerServices.MethodImplAttribute((System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged))]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    internal static extern unsafe void ht(ClientUser* p0, sbyte* p1, int p2);
    
    [System.Runtime.CompilerServices.MethodImplAttribute((System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged))]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    internal static extern unsafe void hu(ClientUser* p0, sbyte* p1, int p2);
    
    [System.Runtime.CompilerServices.MethodImplAttribute((System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged))]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    internal static extern unsafe void hv(ClientUser* p0, StrDict* p1);
    
    /// <summary>
    /// The two hw overloads differ only by the extra int before the Error pointer. C# picks one by
    /// argument count.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImplAttribute((System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged))]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    internal static extern unsafe void hw(ClientUser* p0, StrPtr* p1, StrBuf* p2, int p3, int p4, Error* p5);
    
    [System.Runtime.CompilerServices.MethodImplAttribute((System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged))]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    internal static extern unsafe void hw(ClientUser* p0, StrPtr* p1, StrBuf* p2, int p3, Error* p4);
    
    [System.Runtime.CompilerServices.MethodImplAttribute((System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged))]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    internal static extern unsafe void hx(ClientUser* p0, sbyte* p1, Error* p2);
    
    [System.Runtime.CompilerServices.MethodImplAttribute((System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged))]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    internal static extern unsafe void hy(ClientUser* p0, FileSys* p1, Error* p2);
    
    /// <summary>
    /// The two hz overloads differ in how many FileSys pointers come before the int, sbyte* and
    /// Error* parameters: three in this one, two in the next.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImplAttribute((System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged))]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    internal static extern unsafe void hz(ClientUser* p0, FileSys* p1, FileSys* p2, FileSys* p3, int p4, sbyte* p5, Error* p6);
    
    [System.Runtime.CompilerServices.MethodImplAttribute((System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged))]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    internal static extern unsafe void hz(ClientUser* p0, FileSys* p1, FileSys* p2, int p3, sbyte* p4, Error* p5);
    
    [System.Runtime.CompilerServices.MethodImplAttribute((System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged))]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    internal static extern unsafe void ia(ClientUser* p0, FileSys* p1, FileSys* p2, FileSys* p3, FileSys* p4, Error* p5);
    
    [System.Runtime.CompilerServices.MethodImplAttribute((System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged))]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    internal static extern unsafe int ib(ClientUser* p0, ClientMerge* p1, Error* p2);
    
    [System.Runtime.CompilerServices.MethodImplAttribute((System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged))]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    internal static extern unsafe void ic(ClientUser* p0, sbyte** p1);
    
    [System.Runtime.CompilerServices.MethodImplAttribute((System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged))]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    internal static extern unsafe FileSys* id(ClientUser* p0, int p1);
    
    [System.Runtime.CompilerServices.MethodImplAttribute((System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged))]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    internal static extern unsafe void ie(ClientUser* p0, int p1);
    
    [System.Runtime.CompilerServices.MethodImplAttribute((System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged))]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    internal static extern unsafe void ig(ClientUser* p0);
    
    [System.Runtime.CompilerServices.MethodImplAttribute((System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged))]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    internal static extern unsafe void ih(ClientUser* p0);
    
    [System.Runtime.CompilerServices.MethodImplAttribute((System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged))]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    internal static extern unsafe void ii(ClientApi* p0, sbyte* p1, ClientUser* p2);
    
    [System.Runtime.CompilerServices.MethodImplAttribute((System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged))]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    internal static extern unsafe void ij(ClientApi* p0, Error* p1);
    
    [System.Runtime.CompilerServices.MethodImplAttribute((System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged))]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    internal static extern unsafe int ik(sbyte* p0);
    
    [System.Runtime.CompilerServices.MethodImplAttribute((System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged))]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    internal static extern unsafe StrPtr* il(ClientApi* p0, sbyte* p1);
    
    [System.Runtime.CompilerServices.MethodImplAttribute((System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged))]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    internal static extern unsafe void im(ClientApi* p0, sbyte* p1);
    
    /// <summary>
    /// io has two overloads whose third parameter is either a StrPtr pointer or an int.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImplAttribute((System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged))]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    internal static extern unsafe void io(StrDict* p0, sbyte* p1, StrPtr* p2);
    
    [System.Runtime.CompilerServices.MethodImplAttribute((System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged))]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    internal static extern unsafe void ip(ClientApi* p0, sbyte* p1, sbyte* p2);
    
    [System.Runtime.CompilerServices.MethodImplAttribute((System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged))]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    internal static extern unsafe void iq(ClientApi* p0, int p1, int p2, int p3, int p4);
    
    [System.Runtime.CompilerServices.MethodImplAttribute((System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged))]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    internal static extern unsafe void io(StrDict* p0, sbyte* p1, int p2);
    
    /// <summary>
    /// ir takes a ClientApi pointer and returns a ClientApi pointer.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImplAttribute((System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged))]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    internal static extern unsafe ClientApi* ir(ClientApi* p0);
    
    [System.Runtime.InteropServices.DllImportAttribute("MSVCR100.dll", EntryPoint="??2@YAPAXI@Z", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    internal static extern unsafe void* @new(uint p0);
    
    [System.Runtime.InteropServices.DllImportAttribute("MSVCR100.dll", EntryPoint="??3@YAXPAX@Z", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    internal static extern unsafe void delete(void* p0);
    
    [System.Runtime.InteropServices.DllImportAttribute("MSVCR100.dll", EntryPoint="_purecall", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    internal static extern int _purecall();
    
    /// <summary>
    /// it through jb each take only a ClientApi pointer and return a StrPtr pointer. That is the
    /// shape StrPtrToString accepts, together with an encoding.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImplAttribute((System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged))]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    internal static extern unsafe StrPtr* it(ClientApi* p0);
    
    [System.Runtime.CompilerServices.MethodImplAttribute((System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged))]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    internal static extern unsafe StrPtr* iu(ClientApi* p0);
    
    [System.Runtime.CompilerServices.MethodImplAttribute((System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged))]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    internal static extern unsafe StrPtr* iv(ClientApi* p0);
    
    [System.Runtime.CompilerServices.MethodImplAttribute((System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged))]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    internal static extern unsafe StrPtr* iw(ClientApi* p0);
    
    [System.Runtime.CompilerServices.MethodImplAttribute((System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged))]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    internal static extern unsafe StrPtr* ix(ClientApi* p0);
    
    [System.Runtime.CompilerServices.MethodImplAttribute((System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged))]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    internal static extern unsafe StrPtr* iy(ClientApi* p0);
    
    [System.Runtime.CompilerServices.MethodImplAttribute((System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged))]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    internal static extern unsafe StrPtr* iz(ClientApi* p0);
    
    [System.Runtime.CompilerServices.MethodImplAttribute((System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged))]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    internal static extern unsafe StrPtr* ja(ClientApi* p0);
    
    [System.Runtime.CompilerServices.MethodImplAttribute((System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged))]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    internal static extern unsafe StrPtr* jb(ClientApi* p0);
    
    /// <summary>
    /// jc and the sbyte* overload of jp name the library p4dnhost and use Cdecl. ClientUserFile
    /// forwards its type argument to jc.
    /// </summary>
    [System.Runtime.InteropServices.DllImportAttribute("p4dnhost", EntryPoint="jc", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImplAttribute((System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged))]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    internal static extern unsafe FileSys* jc(int p0);
    
    [System.Runtime.CompilerServices.MethodImplAttribute((System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged))]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    internal static extern unsafe void jd(Error* p0, StrBuf* p1, int p2);
    
    [System.Runtime.CompilerServices.MethodImplAttribute((System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged))]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    internal static extern unsafe void je(Spec* p0, sbyte* p1, SpecData* p2, Error* p3, int p4);
    
    [System.Runtime.CompilerServices.MethodImplAttribute((System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged))]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    internal static extern unsafe void jf(Spec* p0);
    
    [System.Runtime.CompilerServices.MethodImplAttribute((System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged))]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    internal static extern unsafe Spec* jg(Spec* p0, sbyte* p1, sbyte* p2, Error* p3);
    
    [System.Runtime.CompilerServices.MethodImplAttribute((System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged))]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    internal static extern unsafe void jh(Error* p0);
    
    [System.Runtime.CompilerServices.MethodImplAttribute((System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged))]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    internal static extern unsafe StrPtr* ji(StrDict* p0, sbyte* p1);
    
    [System.Runtime.CompilerServices.MethodImplAttribute((System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged))]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    internal static extern unsafe void jj(SpecDataTable* p0);
    
    [System.Runtime.CompilerServices.MethodImplAttribute((System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged))]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    internal static extern unsafe SpecDataTable* jk(SpecDataTable* p0, StrDict* p1);
    
    [System.Runtime.CompilerServices.MethodImplAttribute((System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged))]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    internal static extern unsafe void jl(NoEcho* p0);
    
    [System.Runtime.CompilerServices.MethodImplAttribute((System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged))]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    internal static extern unsafe NoEcho* jm(NoEcho* p0);
    
    [System.Runtime.CompilerServices.MethodImplAttribute((System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged))]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    internal static extern unsafe void jn(Options* p0, int* p1, sbyte*** p2, sbyte* p3, int p4, ErrorId* p5, Error* p6);
    
    [System.Runtime.CompilerServices.MethodImplAttribute((System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged))]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    internal static extern unsafe StrPtr* jo(Options* p0, sbyte p1, sbyte p2, int p3);
    
    [System.Runtime.InteropServices.DllImportAttribute("p4dnhost", EntryPoint="jp", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImplAttribute((System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged))]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    internal static extern unsafe void jp(StrBuf* p0, sbyte* p1);
    
    [System.Runtime.CompilerServices.MethodImplAttribute((System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged))]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    internal static extern unsafe void jq(Spec* p0, SpecData* p1, StrBuf* p2);
    
    /// <summary>
    /// This jp overload takes a StrPtr pointer and has no DllImport, unlike the sbyte* overload
    /// above it.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImplAttribute((System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged))]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    internal static extern unsafe void jp(StrBuf* p0, StrPtr* p1);
    
    /// <summary>
    /// The bool is marshalled as a single byte (U1), not as the default four-byte Win32 BOOL.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsSafeForManagedCode()
    {
        // A dllmain reason of uint.MaxValue passes at once. Otherwise a vcclrit reason other than
        // uint.MaxValue passes. Only when that check fails too does the dllmain reason decide: 0
        // or 1 gives false, anything else true. Example: dllmain 2 with vcclrit MaxValue gives
        // true; dllmain 1 with vcclrit MaxValue gives false.
        if (__native_dllmain_reason == uint.MaxValue) {
            return true;
        }
        if (__native_vcclrit_reason != uint.MaxValue) {
            return true;
        }
        return (__native_dllmain_reason != 1u) && (__native_dllmain_reason != 0u);
    }
    
    /// <summary>
    /// Used when cleanup after a failed load throws again. The exception keeps both the first
    /// failure and the one from cleanup, so neither is lost; Cleanup is the caller.
    /// </summary>
    internal static void ThrowNestedModuleLoadException(System.Exception innerException, System.Exception nestedException)
    {
        throw new d.ModuleLoadExceptionHandlerException("A nested exception occurred after the primary exception that caused the C++" +
                " module to fail to load.\n", innerException, nestedException);
    }
    
    /// <summary>
    /// Both overloads always throw and never return. InitializeLanguageSupport relies on this to
    /// leave its catch block with the message last stored in the string root.
    /// </summary>
    internal static void ThrowModuleLoadException(string errorMessage)
    {
        throw new d.ModuleLoadException(errorMessage);
    }
    
    internal static void ThrowModuleLoadException(string errorMessage, System.Exception innerException)
    {
        throw new d.ModuleLoadException(errorMessage, innerException);
    }
    
    /// <summary>
    /// InitializeUninitializer passes DomainUnload here, so DomainUnload runs whenever
    /// _ModuleUninitializer raises its handlers.
    /// </summary>
    internal static void RegisterModuleUninitializer(System.EventHandler handler)
    {
        d.ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
    }
    
    /// <summary>
    /// Copies a native GUID field by field: a 4-byte value at offset 0, 2-byte values at offsets 4
    /// and 6, then single bytes at offsets 8 through 15. This matches the order of the Guid
    /// constructor's parameters. guid must point to 16 readable bytes; null is not checked.
    /// </summary>
    [System.Security.SecuritySafeCritical()]
    internal static unsafe System.Guid FromGUID(_GUID* guid)
    {
        return new System.Guid(((uint)(*((int*)(guid)))), *((ushort*)((byte*)guid + 4)), *((ushort*)((byte*)guid + 6)), *((byte*)guid + 8), *((byte*)guid + 9), *((byte*)guid + 10), *((byte*)guid + 11), *((byte*)guid + 12), *((byte*)guid + 13), *((byte*)guid + 14), *((byte*)guid + 15));
    }
    
    /// <summary>
    /// cookie is never read, and the method returns 0 every time.
    /// </summary>
    [System.Security.SecuritySafeCritical()]
    internal static unsafe int DoNothing(void* cookie)
    {
        System.GC.KeepAlive(int.MaxValue);
        return 0;
    }
    
    /// <summary>
    /// True in two cases. Either dl() holds and bb is false, or dm() holds, bd is false and the
    /// startup state is still __uninitialized. UninitializeDefaultDomain clears bb and bd, and
    /// resets the startup state when bh was set, so this can report true again after it runs.
    /// </summary>
    [System.Security.SecuritySafeCritical()]
    [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool NeedsInitialization()
    {
        return (dl() && !bb) || (dm() && !bd && __native_startup_state == __enative_startup_state.__uninitialized);
    }
    
    [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool NeedsUninitialization()
    {
        return bc;
    }
    
    /// <summary>
    /// Each Init method here puts one state field back to its starting value (0, false or
    /// NotStarted) and does nothing else. Resetting Initialized to 0 also stops DomainUnload from
    /// doing any work.
    /// </summary>
    internal static void InitInitialized()
    {
        Initialized = 0;
    }
    
    internal static void InitUninitialized()
    {
        Uninitialized = 0;
    }
    
    internal static void InitIsDefaultDomain()
    {
        IsDefaultDomain = false;
    }
    
    internal static void InitInitializedVtables()
    {
        InitializedVtables = d.Progress.State.NotStarted;
    }
    
    internal static void InitInitializedNative()
    {
        InitializedNative = d.Progress.State.NotStarted;
    }
    
    internal static void InitInitializedPerProcess()
    {
        InitializedPerProcess = d.Progress.State.NotStarted;
    }
    
    internal static void InitInitializedPerAppDomain()
    {
        InitializedPerAppDomain = d.Progress.State.NotStarted;
    }
    
    /// <summary>
    /// The failure message goes into self's string root before dq runs. If this runs inside
    /// InitializeLanguageSupport's guarded region and dq throws, the module load exception carries
    /// this message instead of the generic one.
    /// </summary>
    [System.Security.SecurityCriticalAttribute()]
    internal static unsafe void InitializeDefaultAppDomain(d.LanguageSupport* self)
    {
        StringRootAssign(((g*)(self)), "The C++ module failed to load while attempting to initialize" +
                " the default appdomain.\n");
        dq();
    }
    
    /// <summary>
    /// The message is stored before DomainUnload is registered. A failure during registration
    /// caught by InitializeLanguageSupport is therefore reported with the unload-events text.
    /// </summary>
    [System.Security.SecurityCriticalAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    internal static unsafe void InitializeUninitializer(d.LanguageSupport* self)
    {
        StringRootAssign(((g*)(self)), "The C++ module failed to load during registration for the" +
                " unload events.\n");
        RegisterModuleUninitializer(new System.EventHandler(DomainUnload));
    }
    
    /// <summary>
    /// DomainUnload and Cleanup both call this after decrementing be and before any call to eh.
    /// </summary>
    [System.Security.SecurityCriticalAttribute()]
    internal static void UninitializeAppDomain()
    {
        _app_exit_callback();
    }
    
    [System.Security.SecurityCriticalAttribute()]
    internal static unsafe int UninitializeDefaultDomain(void* cookie)
    {
        // _exit_callback runs first, then bb is cleared. The C runtime shutdown below runs only
        // while bh is set, and bh is cleared right after, so a second call skips _cexit. bd is
        // cleared on every path, and cookie is not read.
        _exit_callback();
        bb = false;
        if (bh) {
            _cexit();
            // Putting the startup state back to __uninitialized lets the second clause of
            // NeedsInitialization become true again.
            __native_startup_state = __enative_startup_state.__uninitialized;
            bh = false;
        }
        bd = false;
        return 0;
    }
    
    [System.Runtime.ConstrainedExecution.PrePrepareMethodAttribute()]
    [System.Security.SecurityCriticalAttribute()]
    [System.Runtime.ConstrainedExecution.ReliabilityContractAttribute(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
    internal static void DomainUnload(object source, System.EventArgs arguments)
    {
        // Two gates apply: Initialized must be nonzero, and the exchange must find Uninitialized
        // at 0. The decrement result is taken before UninitializeAppDomain runs, and only the
        // caller that brings be to 0 calls eh. Example: be 2→1 runs the app-domain callback and
        // skips eh; a later unload taking 1→0 runs both.
        if ((Initialized != 0) && (System.Threading.Interlocked.Exchange(ref Uninitialized, 1) == 0)) {
            bool isFinalModule = System.Threading.Interlocked.Decrement(ref be) == 0;
            UninitializeAppDomain();
            if (isFinalModule) {
                eh();
            }
        }
    }
    
    /// <summary>
    /// Takes back the count raised in InitializeLanguageSupport with the same steps as
    /// DomainUnload, but without the Initialized and Uninitialized gates. If those steps throw, a
    /// nested exception holding innerException is thrown from here. The caller's own
    /// ThrowModuleLoadException is then never reached.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.ConstrainedExecution.ReliabilityContractAttribute(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
    [System.Security.SecurityCriticalAttribute()]
    internal static unsafe void Cleanup(d.LanguageSupport* self, System.Exception innerException)
    {
        try {
            bool isFinalModule = System.Threading.Interlocked.Decrement(ref be) == 0;
            UninitializeAppDomain();
            if (isFinalModule) {
                eh();
            }
        }
        catch (System.Exception nestedException) {
            ThrowNestedModuleLoadException(innerException, nestedException);
        }
    }
    
    /// <summary>
    /// Sets up self's string root, whose handle lives in the first 4 bytes of self. This must run
    /// before InitializeLanguageSupport or any StringRootAssign on the same self.
    /// DestructLanguageSupport frees that handle.
    /// </summary>
    [System.Security.SecurityCriticalAttribute()]
    internal static unsafe d.LanguageSupport* ConstructLanguageSupport(d.LanguageSupport* self)
    {
        StringRootConstruct(((g*)(self)));
        return self;
    }
    
    [System.Security.SecurityCriticalAttribute()]
    internal static unsafe void DestructLanguageSupport(d.LanguageSupport* self)
    {
        StringRootDestruct(((g*)(self)));
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.ConstrainedExecution.ReliabilityContractAttribute(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
    [System.Security.SecurityCriticalAttribute()]
    internal static unsafe void InitializeLanguageSupport(d.LanguageSupport* self)
    {
        // The counter increment and setting countRaised sit in the finally of an empty try
        // inside a constrained region, so a thread abort cannot land between them. Cleanup in the
        // catch then runs exactly when the increment happened, which keeps the shared count
        // balanced.
        bool countRaised = false;
        System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();
        try {
            // The generic message is stored first. InitializeDefaultAppDomain and
            // InitializeUninitializer overwrite the same root when they run on self, so the
            // message read in the catch names the last stage that stored one.
            StringRootAssign(((g*)(self)), "The C++ module failed to load.\n");
            System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();
            try {
            }
            finally {
                System.Threading.Interlocked.Increment(ref be);
                countRaised = true;
            }
            // Any exception from ee reaches the catch below with countRaised already true, so
            // Cleanup takes back the count before the load exception is thrown.
            ee(self);
        }
        catch (System.Exception innerException) {
            // countRaised stays false when the failure hits before the inner finally, for example
            // in the first StringRootAssign. In that case be was never raised and must not be
            // lowered.
            if (countRaised) {
                Cleanup(self, innerException);
            }
            // This always throws, so the catch never completes normally. The message is read from
            // the string root as it stood when the failure happened.
            ThrowModuleLoadException(StringRootGet(((g*)(self))), innerException);
        }
    }
    
    /// <summary>
    /// Allocates a GCHandle with a null target and stores its value as an int in the first 4 bytes
    /// of self. The handle keeps whatever string is assigned later reachable by the GC while self
    /// sits in native memory. The ClientUser, Encoding and KeepAlive roots below use the same slot
    /// layout.
    /// </summary>
    [System.Security.SecuritySafeCriticalAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    internal static unsafe g* StringRootConstruct(g* self)
    {
        System.IntPtr handle = ((System.IntPtr)(System.Runtime.InteropServices.GCHandle.Alloc(null)));
        *((int*)(self)) = handle.ToInt32();
        return self;
    }
    
    /// <summary>
    /// Frees the handle, which drops the GC reference, then writes 0 into the slot. It should run
    /// once per Construct; after it, the slot no longer names a live handle for Assign or Get.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Security.SecurityCriticalAttribute()]
    internal static unsafe void StringRootDestruct(g* self)
    {
        System.IntPtr intPtr = new System.IntPtr(*((int*)(self)));
        System.Runtime.InteropServices.GCHandle handle = ((System.Runtime.InteropServices.GCHandle)(intPtr));
        handle.Free();
        *((int*)(self)) = 0;
    }
    
    /// <summary>
    /// Replaces the handle's target in place. The handle value stored in self does not change, so
    /// nothing needs to be written back. Returns self.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Security.SecurityCriticalAttribute()]
    internal static unsafe g* StringRootAssign(g* self, string t)
    {
        System.IntPtr intPtr = new System.IntPtr(*((int*)(self)));
        System.Runtime.InteropServices.GCHandle handle = ((System.Runtime.InteropServices.GCHandle)(intPtr));
        handle.Target = t;
        return self;
    }
    
    /// <summary>
    /// Casts the target to string. A root that was constructed but never assigned yields null.
    /// </summary>
    [System.Security.SecuritySafeCriticalAttribute()]
    internal static unsafe string StringRootGet(g* self)
    {
        System.IntPtr intPtr = new System.IntPtr(*((int*)(self)));
        System.Runtime.InteropServices.GCHandle handle = ((System.Runtime.InteropServices.GCHandle)(intPtr));
        return ((string)(handle.Target));
    }
    
    /// <summary>
    /// Returns the handle boxed as a ValueType, so a caller must unbox it to GCHandle. Returns null
    /// when _lock is null.
    /// </summary>
    [System.Security.SecurityCriticalAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    internal static unsafe System.ValueType LockHandle()
    {
        if ((_lock != null)) {
            System.IntPtr intPtr = new System.IntPtr(_lock);
            return System.Runtime.InteropServices.GCHandle.FromIntPtr(intPtr);
        }
        return null;
    }
    
    /// <summary>
    /// _lock is cleared before value is handed to eu.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Security.SecurityCriticalAttribute()]
    internal static unsafe void LockConstruct(object value)
    {
        _lock = null;
        eu(value);
    }
    
    /// <summary>
    /// The lock counts as initialized exactly when ev() returns something other than null.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Security.SecuritySafeCriticalAttribute()]
    [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool LockIsInitialized()
    {
        return !(ev() == null);
    }
    
    /// <summary>
    /// On first use this builds a new lock object and restarts the count at 0, so a fresh lock
    /// never inherits an old count. Then it counts this reference. Example: the first call
    /// constructs and takes the count 0→1; the second skips construction and takes it 1→2.
    /// </summary>
    [System.Security.SecurityCriticalAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    internal static void LockAddRef()
    {
        if ((!LockIsInitialized())) {
            LockConstruct(new object());
            _ref_count = 0;
        }
        _ref_count = (_ref_count + 1);
    }

    
    /// <summary>
    /// Each call should pair with an earlier LockAddRef. ew runs only when this decrement brings
    /// the count to exactly 0.
    /// </summary>
    [System.Security.SecurityCriticalAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    internal static void LockRemoveRef()
    {
        _ref_count = (_ref_count - 1);
        if ((_ref_count == 0)) {
            ew();
        }
    }
    
    /// <summary>
    /// Adds a reference and reports whether the lock now exists. Both exit-list setups allocate
    /// their block only when this returns true. The reference is added even when the result is
    /// false. DeallocGlobalLock is the matching release.
    /// </summary>
    [System.Security.SecurityCriticalAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool AllocGlobalLock()
    {
        LockAddRef();
        return LockIsInitialized();
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Security.SecurityCriticalAttribute()]
    internal static void DeallocGlobalLock()
    {
        LockRemoveRef();
    }
    
    /// <summary>
    /// Allocates 128 bytes of unmanaged memory and stores its encoded address in both bm and bn,
    /// and 32 in bl. This mirrors how _initatexit_app_domain fills its three fields. Returns 1
    /// after allocating, and 0 with nothing allocated when AllocGlobalLock reports no lock.
    /// AllocHGlobal throws OutOfMemoryException instead of returning a zero address.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Security.SecurityCriticalAttribute()]
    internal static unsafe int _initatexit_m()
    {
        int result = 0;
        if (AllocGlobalLock()) {
            System.IntPtr ptr = System.Runtime.InteropServices.Marshal.AllocHGlobal(128);
            bm = EncodePointer(ptr.ToPointer());
            bn = bm;
            bl = 32u;
            result = 1;
        }
        return result;
    }
    
    /// <summary>
    /// Same allocation as _initatexit_m, but into the three app-domain fields. It returns 1 whether
    /// or not the block was allocated.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Security.SecurityCriticalAttribute()]
    internal static unsafe int _initatexit_app_domain()
    {
        if (AllocGlobalLock()) {
            System.IntPtr ptr = System.Runtime.InteropServices.Marshal.AllocHGlobal(128);
            __onexitbegin_app_domain = EncodePointer(ptr.ToPointer());
            __onexitend_app_domain = __onexitbegin_app_domain;
            __exit_list_size_app_domain = 32u;
        }
        return 1;
    }
    
    /// <summary>
    /// This is the module that defines d.ThisModule. ResolveMethod resolves its tokens against it.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    internal static System.ModuleHandle ThisModuleHandle()
    {
        return typeof(d.ThisModule).Module.ModuleHandle;
    }
    
    /// <summary>
    /// The pointer's value is used as a metadata method token. It is cast to int, resolved to a
    /// method handle in this module, and that method's native entry point is returned as a function
    /// pointer. A token that names no method in this module makes the resolve call throw.
    /// </summary>
    [System.Security.SecurityCriticalAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    internal static unsafe delegate* <void*> ResolveMethod(delegate* <void*> methodToken)
    {
        System.IntPtr fptr = ThisModuleHandle().ResolveMethodHandle(((int)(methodToken))).GetFunctionPointer();
        return ((delegate* <void*>)(fptr.ToPointer()));
    }
    
    /// <summary>
    /// Reads the KeepAlive root at byte offset 4 of self and turns IsAlive into 1 or 0, an int
    /// native callers can test.
    /// </summary>
    internal static unsafe int KeepAliveIsAlive(p4dn.ClientApi.KeepAliveDelegate* self)
    {
        return KeepAliveRootGet(((n*)((byte*)self + 4))).IsAlive() ? 1 : 0;
    }
    
    /// <summary>
    /// Uses the same free-then-zero steps as StringRootDestruct, here for the root holding a
    /// ClientUser. EncodingRootDestruct and KeepAliveRootDestruct below do the same for their
    /// roots.
    /// </summary>
    [System.Security.SecurityCriticalAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    internal static unsafe void ClientUserRootDestruct(q* self)
    {
        System.IntPtr intPtr = new System.IntPtr(*((int*)(self)));
        System.Runtime.InteropServices.GCHandle handle = ((System.Runtime.InteropServices.GCHandle)(intPtr));
        handle.Free();
        *((int*)(self)) = 0;
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Security.SecurityCriticalAttribute()]
    internal static unsafe void EncodingRootDestruct(o* self)
    {
        System.IntPtr intPtr = new System.IntPtr(*((int*)(self)));
        System.Runtime.InteropServices.GCHandle handle = ((System.Runtime.InteropServices.GCHandle)(intPtr));
        handle.Free();
        *((int*)(self)) = 0;
    }
    
    /// <summary>
    /// Starts the KeepAlive root with a null target. KeepAliveIsAlive then reads it from offset 4
    /// of the delegate object.
    /// </summary>
    [System.Security.SecuritySafeCriticalAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    internal static unsafe n* KeepAliveRootConstruct(n* self)
    {
        System.IntPtr handle = ((System.IntPtr)(System.Runtime.InteropServices.GCHandle.Alloc(null)));
        *((int*)(self)) = handle.ToInt32();
        return self;
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Security.SecurityCriticalAttribute()]
    internal static unsafe void KeepAliveRootDestruct(n* self)
    {
        System.IntPtr intPtr = new System.IntPtr(*((int*)(self)));
        System.Runtime.InteropServices.GCHandle handle = ((System.Runtime.InteropServices.GCHandle)(intPtr));
        handle.Free();
        *((int*)(self)) = 0;
    }
    
    /// <summary>
    /// Casts the handle's target to p4dn.KeepAlive. A null target gives null, and a target of
    /// another type throws InvalidCastException. KeepAliveRootGet below reads the same way.
    /// </summary>
    [System.Security.SecuritySafeCriticalAttribute()]
    internal static unsafe p4dn.KeepAlive KeepAliveRootTarget(n* self)
    {
        System.IntPtr intPtr = new System.IntPtr(*((int*)(self)));
        System.Runtime.InteropServices.GCHandle handle = ((System.Runtime.InteropServices.GCHandle)(intPtr));
        return ((p4dn.KeepAlive)(handle.Target));
    }
    
    [System.Security.SecuritySafeCriticalAttribute()]
    internal static unsafe p4dn.KeepAlive KeepAliveRootGet(n* self)
    {
        System.IntPtr intPtr = new System.IntPtr(*((int*)(self)));
        System.Runtime.InteropServices.GCHandle handle = ((System.Runtime.InteropServices.GCHandle)(intPtr));
        return ((p4dn.KeepAlive)(handle.Target));
    }

    /// <summary>
    /// The ClientUser callbacks below share one layout. self is native memory holding the
    /// ClientUser root at byte offset 20 and the encoding root at offset 24, and both are read
    /// afresh on each use. Native Error pointers are wrapped in p4dn.Error objects built with that
    /// encoding and disposed after the handler returns.
    /// </summary>
    internal static unsafe void ClientUserInputData(ClientUserDelegate* self, StrBuf* strbuf, Error* e)
    {
        p4dn.Error err = default(p4dn.Error);
        string reply = default(string);
        err = new p4dn.Error(e, EncodingRootGet(((o*)((byte*)self + 24))));
        // The handler fills reply through ref, starting from null. Whatever it leaves there, null
        // included, is passed on with strbuf and the same encoding.
        ClientUserRootGet(((q*)((byte*)self + 20))).InputData(ref reply, err);
        gs(strbuf, reply, EncodingRootGet(((o*)((byte*)self + 24))));
        err.Dispose();
    }
    
    /// <summary>
    /// Same wrap-call-dispose steps as ClientUserMessage below; the two differ only in which
    /// handler method receives the wrapped error.
    /// </summary>
    internal static unsafe void ClientUserHandleError(ClientUserDelegate* self, Error* e)
    {
        p4dn.Error err = default(p4dn.Error);
        err = new p4dn.Error(e, EncodingRootGet(((o*)((byte*)self + 24))));
        ClientUserRootGet(((q*)((byte*)self + 20))).HandleError(err);
        err.Dispose();
    }
    
    internal static unsafe void ClientUserMessage(ClientUserDelegate* self, Error* e)
    {
        p4dn.Error err = default(p4dn.Error);
        err = new p4dn.Error(e, EncodingRootGet(((o*)((byte*)self + 24))));
        ClientUserRootGet(((q*)((byte*)self + 20))).Message(err);
        err.Dispose();
    }
    
    internal static unsafe void ClientUserOutputError(ClientUserDelegate* self, sbyte* errBuf)
    {
        sbyte* p = default(sbyte*);
        string data = default(string);
        System.Text.Encoding encoding = EncodingRootGet(((o*)((byte*)self + 24)));
        // A null errBuf reaches OutputError as null, not as an empty string. Otherwise p walks to
        // the first zero byte. The check before the loop keeps an empty string from stepping past
        // its own terminator. Example: bytes 'o','k',0 leave p two bytes past errBuf, so two bytes
        // are decoded.
        if ((errBuf == null)) {
            data = null;
        }
        else {
            p = errBuf;
            if ((*(errBuf) != 0)) {
                do {
                    p += 1;
                }
                while ((*(p) != 0));
            }
            int byteLength = ((int)((p - errBuf)));
            data = new string(errBuf, 0, byteLength, encoding);
        }
        ClientUserRootGet(((q*)((byte*)self + 20))).OutputError(data);
    }
    
    internal static unsafe void ClientUserOutputInfo(ClientUserDelegate* self, sbyte level, sbyte* data)
    {
        sbyte* p = default(sbyte*);
        string str = default(string);
        System.Text.Encoding encoding = EncodingRootGet(((o*)((byte*)self + 24)));
        if ((data == null)) {
            str = null;
        }
        else {
            p = data;
            if ((*(data) != 0)) {
                do {
                    p += 1;
                }
                while ((*(p) != 0));
            }
            int byteLength = ((int)((p - data)));
            str = new string(data, 0, byteLength, encoding);
        }
        ClientUserRootGet(((q*)((byte*)self + 20))).OutputInfo((char)level, str);
    }
    
    /// <summary>
    /// Copies exactly length bytes from data into a new array, so the handler gets an array that
    /// does not share the native buffer. A length of 0 gives an empty array; a negative length
    /// throws when the array is allocated.
    /// </summary>
    internal static unsafe void ClientUserOutputBinary(ClientUserDelegate* self, sbyte* data, int length)
    {
        byte[]  bytes = new byte[length];
        System.IntPtr intPtrNativeMem = new System.IntPtr(data);
        System.Runtime.InteropServices.Marshal.Copy(intPtrNativeMem, bytes, 0, length);
        ClientUserRootGet(((q*)((byte*)self + 20))).OutputBinary(bytes);
    }
    
    internal static unsafe void ClientUserOutputText(ClientUserDelegate* self, sbyte* data, int length)
    {
        string str = default(string);
        byte[]  bytes = default(byte[]);
        System.Text.Encoding encoding = default(System.Text.Encoding);
        // PrintBinary is asked on every call, so a handler can switch between byte and text
        // delivery from one call to the next. When it returns true, the bytes go to OutputBinary
        // and OutputText is not called.
        if (ClientUserRootGet(((q*)((byte*)self + 20))).PrintBinary()) {
            bytes = new byte[length];
            System.IntPtr intPtrNativeMem = new System.IntPtr(data);
            System.Runtime.InteropServices.Marshal.Copy(intPtrNativeMem, bytes, 0, length);
            ClientUserRootGet(((q*)((byte*)self + 20))).OutputBinary(bytes);
        }
        else {
            // The text path decodes exactly length bytes, as the binary path above copies them;
            // data need not be zero-terminated.
            encoding = EncodingRootGet(((o*)((byte*)self + 24)));
            if ((data == null)) {
                str = null;
            }
            else {
                str = new string(data, 0, length, encoding);
            }
            ClientUserRootGet(((q*)((byte*)self + 20))).OutputText(str);
        }
    }
    
    internal static unsafe void ClientUserPrompt(ClientUserDelegate* self, StrPtr* msg, StrBuf* rsp, int noEcho, Error* e)
    {
        sbyte* p = default(sbyte*);
        string message = default(string);
        p4dn.Error err = default(p4dn.Error);
        string reply = null;
        // msg's first 4 bytes are read as the address of its characters. Unlike StrPtrToString,
        // the length stored at offset 4 is ignored and the text ends at the first zero byte. A
        // null address yields a null message.
        p = ((sbyte*)(*((int*)(msg))));
        System.Text.Encoding encoding = EncodingRootGet(((o*)((byte*)self + 24)));
        if ((p == null)) {
            message = null;
        }
        else {
            sbyte* end = p;
            if ((*(p) != 0)) {
                do {
                    end += 1;
                }
                while ((*(end) != 0));
            }
            int byteLength = ((int)((end - p)));
            message = new string(p, 0, byteLength, encoding);
        }
        err = new p4dn.Error(e, EncodingRootGet(((o*)((byte*)self + 24))));
        // A nonzero noEcho becomes true. reply starts as null, and whatever the handler leaves
        // there, null included, is passed on with rsp and the same encoding.
        ClientUserRootGet(((q*)((byte*)self + 20))).Prompt(message, ref reply, noEcho != 0, err);
        gs(rsp, reply, EncodingRootGet(((o*)((byte*)self + 24))));
        err.Dispose();
    }
    
    /// <summary>
    /// Decodes errBuf up to its zero byte, with null staying null. The text then goes, together
    /// with the wrapped Error, to the handler's ErrorPause.
    /// </summary>
    internal static unsafe void ClientUserErrorPause(ClientUserDelegate* self, sbyte* errBuf, Error* e)
    {
        sbyte* p = default(sbyte*);
        p4dn.Error err = default(p4dn.Error);
        string msg = default(string);
        System.Text.Encoding encoding = EncodingRootGet(((o*)((byte*)self + 24)));
        if ((errBuf == null)) {
            msg = null;
        }
        else {
            p = errBuf;
            if ((*(errBuf) != 0)) {
                do {
                    p += 1;
                }
                while ((*(p) != 0));
            }
            int byteLength = ((int)((p - errBuf)));
            msg = new string(errBuf, 0, byteLength, encoding);
        }
        err = new p4dn.Error(e, EncodingRootGet(((o*)((byte*)self + 24))));
        ClientUserRootGet(((q*)((byte*)self + 20))).ErrorPause(msg, err);
        err.Dispose();
    }
    
    internal static unsafe void ClientUserHelp(ClientUserDelegate* self, sbyte** help)
    {
        sbyte* p = default(sbyte*);
        string text = default(string);
        System.Text.Encoding encoding = EncodingRootGet(((o*)((byte*)self + 24)));
        // help itself is dereferenced without a check and must point to readable storage. Only the
        // string pointer it holds is tested for null.
        p = *(help);
        if ((p == null)) {
            text = null;
        }
        else {
            sbyte* end = p;
            if ((*(p) != 0)) {
                do {
                    end += 1;
                }
                while ((*(end) != 0));
            }
            int byteLength = ((int)((end - p)));
            text = new string(p, 0, byteLength, encoding);
        }
        ClientUserRootGet(((q*)((byte*)self + 20))).Help(text);
    }
    
    /// <summary>
    /// self is not used. type goes straight to jc and jc's result is returned unchanged, so no
    /// managed handler takes part.
    /// </summary>
    internal static unsafe FileSys* ClientUserFile(ClientUserDelegate* self, int type)
    {
        return jc(type);
    }
    
    /// <summary>
    /// Carries no data; it only forwards to the handler's Finished.
    /// </summary>
    internal static unsafe void ClientUserFinished(ClientUserDelegate* self)
    {
        ClientUserRootGet(((q*)((byte*)self + 20))).Finished();
    }
    
    /// <summary>
    /// Every ClientUser callback reads this root, so a target must be assigned before the first
    /// callback. An unassigned root yields null, and the handler call then throws
    /// NullReferenceException.
    /// </summary>
    [System.Security.SecuritySafeCriticalAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    internal static unsafe q* ClientUserRootConstruct(q* self)
    {
        System.IntPtr handle = ((System.IntPtr)(System.Runtime.InteropServices.GCHandle.Alloc(null)));
        *((int*)(self)) = handle.ToInt32();
        return self;
    }
    
    /// <summary>
    /// Reads the same handle as ClientUserRootGet and casts its target to p4dn.ClientUser.
    /// </summary>
    [System.Security.SecuritySafeCriticalAttribute()]
    internal static unsafe p4dn.ClientUser ClientUserRootTarget(q* self)
    {
        System.IntPtr intPtr = new System.IntPtr(*((int*)(self)));
        System.Runtime.InteropServices.GCHandle handle = ((System.Runtime.InteropServices.GCHandle)(intPtr));
        return ((p4dn.ClientUser)(handle.Target));
    }
    
    [System.Security.SecuritySafeCriticalAttribute()]
    internal static unsafe p4dn.ClientUser ClientUserRootGet(q* self)
    {
        System.IntPtr intPtr = new System.IntPtr(*((int*)(self)));
        System.Runtime.InteropServices.GCHandle handle = ((System.Runtime.InteropServices.GCHandle)(intPtr));
        return ((p4dn.ClientUser)(handle.Target));
    }
    
    /// <summary>
    /// Every callback that decodes text or wraps an Error reads the encoding through this root at
    /// offset 24 of the delegate object.
    /// </summary>
    [System.Security.SecuritySafeCriticalAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    internal static unsafe o* EncodingRootConstruct(o* self)
    {
        System.IntPtr handle = ((System.IntPtr)(System.Runtime.InteropServices.GCHandle.Alloc(null)));
        *((int*)(self)) = handle.ToInt32();
        return self;
    }
    
    /// <summary>
    /// Casts the target to System.Text.Encoding. A target of another type throws
    /// InvalidCastException.
    /// </summary>
    [System.Security.SecuritySafeCriticalAttribute()]
    internal static unsafe System.Text.Encoding EncodingRootGet(o* self)
    {
        System.IntPtr intPtr = new System.IntPtr(*((int*)(self)));
        System.Runtime.InteropServices.GCHandle handle = ((System.Runtime.InteropServices.GCHandle)(intPtr));
        return ((System.Text.Encoding)(handle.Target));
    }
    
    /// <summary>
    /// Reads the character address from offset 0 and the byte count from offset 4, then decodes
    /// exactly that many bytes. No terminator is needed, and zero bytes inside the range are kept.
    /// Example: three bytes 'a','b','c' with a stored count of 3 give "abc". A null buffer gives
    /// null; a null character address inside a non-null buffer is not checked.
    /// </summary>
    internal static unsafe string StrPtrToString(StrPtr* buffer, System.Text.Encoding encoding)
    {
        if ((buffer == null)) {
            return null;
        }
        int byteLength = *((int*)((byte*)buffer + 4));
        return new string(((sbyte*)(*((int*)(buffer)))), 0, byteLength, encoding);
    }
    
    /// <summary>
    /// Uses the same terminator scan as the ClientUser callbacks. A null buffer gives null, but a
    /// buffer whose first byte is 0 skips the loop, leaves byteLength at 0 and gives an empty
    /// string.
    /// </summary>
    internal static unsafe string CharPtrToString(sbyte* buffer, System.Text.Encoding encoding)
    {
        if ((buffer == null)) {
            return null;
        }
        sbyte* end = buffer;
        if ((*(buffer) != 0)) {
            do {
                end += 1;
            }
            while ((*(end) != 0));
        }
        int byteLength = ((int)((end - buffer)));
        return new string(buffer, 0, byteLength, encoding);
    }
}
