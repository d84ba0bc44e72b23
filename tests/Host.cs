// The host's part that the tests play: StrPtrs from the stand-in library (record and text below
// 2 GiB, as Module1's 32-bit StrPtr layout needs), and a zeroed StrBuf of its layout.
internal static unsafe class Host
{
    [System.Runtime.InteropServices.DllImportAttribute("p4dnhost", EntryPoint="host_strptr")]
    internal static extern StrPtr* StrPtr(byte[] text, int length);
    
    internal static StrPtr* StrPtr(string text, System.Text.Encoding encoding)
    {
        byte[] bytes = encoding.GetBytes(text);
        return StrPtr(bytes, bytes.Length);
    }
    
    /// <summary>
    /// A StrBuf is a StrPtr (buffer and length) with a capacity after them.
    /// </summary>
    internal static StrBuf* NewStrBuf()
    {
        byte* p = (byte*)System.Runtime.InteropServices.Marshal.AllocHGlobal(12).ToPointer();
        for (int i = 0; i < 12; i++) {
            p[i] = 0;
        }
        return (StrBuf*)p;
    }
    
    internal static string Text(StrBuf* buf, System.Text.Encoding encoding)
    {
        return Module1.StrPtrToString((StrPtr*)buf, encoding);
    }
}
