public class StringTests
{
    [Xunit.Fact]
    public unsafe void CharPtrToStringDecodesUpToTheFirstZero()
    {
        System.Text.Encoding latin1 = System.Text.Encoding.GetEncoding("iso-8859-1");
        fixed (byte* p = new byte[] { 0x63, 0x61, 0x66, 0xE9, 0, 0x78, 0 }) {
            Xunit.Assert.Equal("café", Module1.CharPtrToString((sbyte*)p, latin1));
        }
        fixed (byte* p = new byte[] { 0 }) {
            Xunit.Assert.Equal("", Module1.CharPtrToString((sbyte*)p, latin1));
        }
        Xunit.Assert.Null(Module1.CharPtrToString(null, latin1));
    }
}
