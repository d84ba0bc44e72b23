// The native classes that Module1 reaches only through pointers, as opaque value types of their
// 32-bit size. StrPtr holds its buffer pointer at byte 0 and its byte length at byte 4.
// ClientUserDelegate keeps the handle of the p4dn.ClientUser at byte 20 and of the Encoding at
// byte 24. g, n, o and q are 4-byte handle slots for a String, a p4dn.KeepAlive, an Encoding and a
// p4dn.ClientUser.

[System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Sequential, Size=4)]
internal struct ClientApi
{
}

/// <summary>
/// Opaque and reached only through pointers, and distinct from the managed p4dn.ClientUser that
/// Module1 hands callbacks to.
/// </summary>
[System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Sequential, Size=4)]
internal struct ClientUser
{
}

[System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Sequential, Size=4)]
internal struct ClientMerge
{
}

[System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Sequential, Size=4)]
internal struct Error
{
}

[System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Sequential, Size=4)]
internal struct ErrorId
{
}

[System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Sequential, Size=4)]
internal struct FileSys
{
}

[System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Sequential, Size=4)]
internal struct KeepAlive
{
}

[System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Sequential, Size=4)]
internal struct NoEcho
{
}

[System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Sequential, Size=4)]
internal struct Options
{
}

[System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Sequential, Size=4)]
internal struct Spec
{
}

[System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Sequential, Size=4)]
internal struct SpecData
{
}

[System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Sequential, Size=4)]
internal struct SpecDataTable
{
}

/// <summary>
/// Used only through pointers; the tests' Host.NewStrBuf gives one 12 bytes: a StrPtr's buffer and
/// length, then a capacity.
/// </summary>
[System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Sequential, Size=4)]
internal struct StrBuf
{
}

[System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Sequential, Size=4)]
internal struct StrDict
{
}

/// <summary>
/// Since a StrBuf starts with these 8 bytes, callers cast a StrBuf* to StrPtr* to read its text
/// with StrPtrToString.
/// </summary>
[System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Sequential, Size=8)]
internal struct StrPtr
{
}

[System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Sequential, Size=4)]
internal struct _EXCEPTION_POINTERS
{
}

/// <summary>
/// 16 bytes, the length of the array that System.Guid.ToByteArray returns, which the tests read
/// back through FromGUID.
/// </summary>
[System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Sequential, Size=16)]
internal struct _GUID
{
}

/// <summary>
/// The handler slot at 20 and the encoding slot at 24 fill bytes 20 to 27, ending at the 28-byte
/// size. Construct and destruct touch nothing below byte 20.
/// </summary>
[System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Sequential, Size=28)]
internal struct ClientUserDelegate
{
}

/// <summary>
/// A String handle slot, the kind d.LanguageSupport uses to carry the load's stage message.
/// </summary>
[System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Sequential, Size=4)]
internal struct g
{
}

/// <summary>
/// Lives at byte 4 of p4dn.ClientApi.KeepAliveDelegate.
/// </summary>
[System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Sequential, Size=4)]
internal struct n
{
}

/// <summary>
/// Lives at byte 24 of ClientUserDelegate.
/// </summary>
[System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Sequential, Size=4)]
internal struct o
{
}

/// <summary>
/// Lives at byte 20 of ClientUserDelegate.
/// </summary>
[System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Sequential, Size=4)]
internal struct q
{
}

/// <summary>
/// dq moves __native_startup_state from __uninitialized through __initializing to __initialized,
/// and sets bh only when it made that move. The tests show UninitializeDefaultDomain setting it
/// back to __uninitialized only when bh is set.
/// </summary>
internal enum __enative_startup_state
{
    /// <summary>
    /// Value 0, so the static state starts here before dq has run.
    /// </summary>
    __uninitialized,
    __initializing,
    __initialized,
}
