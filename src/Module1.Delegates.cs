// The native delegates' construct and destruct: they put the caller's handler, its encoding and
// its keep-alive into the handle slots that the thunks read, and free them again.
internal partial class Module1
{
    /// <summary>
    /// Fills the handler slot at byte 20 and the encoding slot at byte 24. Each slot is constructed
    /// before it is assigned, because the assign step reads the slot as an existing GCHandle.
    /// Returns self.
    /// </summary>
    [System.Security.SecurityCriticalAttribute()]
    internal static unsafe ClientUserDelegate* ConstructClientUserDelegate(ClientUserDelegate* self, p4dn.ClientUser ui, System.Text.Encoding encoding)
    {
        ClientUserRootAssign(ClientUserRootConstruct(((q*)((byte*)self + 20))), ui);
        EncodingRootAssign(EncodingRootConstruct(((o*)((byte*)self + 24))), encoding);
        return self;
    }
    
    /// <summary>
    /// Frees the slots in the reverse order of construction; the tests expect both 4-byte slots to
    /// read 0 afterwards.
    /// </summary>
    [System.Security.SecurityCriticalAttribute()]
    internal static unsafe void DestructClientUserDelegate(ClientUserDelegate* self)
    {
        EncodingRootDestruct(((o*)((byte*)self + 24)));
        ClientUserRootDestruct(((q*)((byte*)self + 20)));
    }
    
    /// <summary>
    /// Only the slot at bytes 4 to 7 is set; bytes 0 to 3 are left as they are.
    /// </summary>
    [System.Security.SecurityCriticalAttribute()]
    internal static unsafe p4dn.ClientApi.KeepAliveDelegate* ConstructKeepAliveDelegate(p4dn.ClientApi.KeepAliveDelegate* self, p4dn.KeepAlive keepAlive)
    {
        KeepAliveRootAssign(KeepAliveRootConstruct(((n*)((byte*)self + 4))), keepAlive);
        return self;
    }
    
    /// <summary>
    /// The tests expect the 4-byte slot to read 0 after this call.
    /// </summary>
    [System.Security.SecurityCriticalAttribute()]
    internal static unsafe void DestructKeepAliveDelegate(p4dn.ClientApi.KeepAliveDelegate* self)
    {
        KeepAliveRootDestruct(((n*)((byte*)self + 4)));
    }
    
    /// <summary>
    /// Points the slot's existing handle at t. The 4-byte value is widened to an IntPtr and
    /// converted to a GCHandle, and only its Target changes, so the slot keeps the same handle
    /// value.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Security.SecurityCriticalAttribute()]
    internal static unsafe q* ClientUserRootAssign(q* self, p4dn.ClientUser t)
    {
        System.IntPtr intPtr = new System.IntPtr(*((int*)(self)));
        System.Runtime.InteropServices.GCHandle handle = ((System.Runtime.InteropServices.GCHandle)(intPtr));
        // GCHandle is a struct, but setting Target acts on the runtime's handle-table entry, so
        // the change outlives this local copy.
        handle.Target = t;
        return self;
    }
    
    /// <summary>
    /// Same steps as ClientUserRootAssign, for the Encoding slot.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Security.SecurityCriticalAttribute()]
    internal static unsafe o* EncodingRootAssign(o* self, System.Text.Encoding t)
    {
        System.IntPtr intPtr = new System.IntPtr(*((int*)(self)));
        System.Runtime.InteropServices.GCHandle handle = ((System.Runtime.InteropServices.GCHandle)(intPtr));
        handle.Target = t;
        return self;
    }
    
    /// <summary>
    /// Same steps as ClientUserRootAssign, for the KeepAlive slot.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Security.SecurityCriticalAttribute()]
    internal static unsafe n* KeepAliveRootAssign(n* self, p4dn.KeepAlive t)
    {
        System.IntPtr intPtr = new System.IntPtr(*((int*)(self)));
        System.Runtime.InteropServices.GCHandle handle = ((System.Runtime.InteropServices.GCHandle)(intPtr));
        handle.Target = t;
        return self;
    }
}
