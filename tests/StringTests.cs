/// <summary>
/// Checks how Module1 moves text between native memory and managed strings: zero-terminated char
/// pointers, length-carrying StrPtr values and StrBuf buffers written by gs, all in a caller-chosen
/// encoding, with null handled in each case.
/// </summary>
public class StringTests
{
    static readonly System.Text.Encoding Latin1 = System.Text.Encoding.GetEncoding("iso-8859-1");
    
    [Xunit.Fact]
    public unsafe void CharPtrToStringDecodesUpToTheFirstZero()
    {
        fixed (byte* p = new byte[] { 0x63, 0x61, 0x66, 0xE9, 0, 0x78, 0 }) {
            // Decoding stops at the first zero, so the 0x78 after it never appears in the result.
            Xunit.Assert.Equal("café", Module1.CharPtrToString((sbyte*)p, Latin1));
        }
        fixed (byte* p = new byte[] { 0 }) {
            Xunit.Assert.Equal("", Module1.CharPtrToString((sbyte*)p, Latin1));
        }
        Xunit.Assert.Null(Module1.CharPtrToString(null, Latin1));
    }
    
    [Xunit.Fact]
    public unsafe void StrPtrToStringDecodesItsLengthAndKeepsAnEmbeddedZero()
    {
        StrPtr* s = Host.StrPtr("é\0ü", System.Text.Encoding.UTF8);
        Xunit.Assert.Equal("é\0ü", Module1.StrPtrToString(s, System.Text.Encoding.UTF8));
        // Latin-1 reads each UTF-8 byte of é as its own character, which shows the stored length
        // counts bytes.
        Xunit.Assert.Equal("Ã©", Module1.StrPtrToString(s, Latin1).Substring(0, 2));
        Xunit.Assert.Null(Module1.StrPtrToString(null, System.Text.Encoding.UTF8));
    }
    
    [Xunit.Theory]
    [Xunit.InlineData("utf-8", 7)]
    [Xunit.InlineData("iso-8859-1", 4)]
    public unsafe void GsSetsTheStrBufToTheStringsBytesInTheEncoding(string name, int byteLength)
    {
        System.Text.Encoding encoding = System.Text.Encoding.GetEncoding(name);
        StrBuf* buf = Host.NewStrBuf();
        Module1.gs(buf, "çàé!", encoding);
        // The int at byte offset 4 holds the encoded length: 7 in UTF-8 and 4 in Latin-1.
        Xunit.Assert.Equal(byteLength, *(int*)((byte*)buf + 4));
        Xunit.Assert.Equal("çàé!", Host.Text(buf, encoding));
        // A null string empties the buffer instead of failing.
        Module1.gs(buf, null, encoding);
        Xunit.Assert.Equal(0, *(int*)((byte*)buf + 4));
        Xunit.Assert.Equal("", Host.Text(buf, encoding));
    }
}
