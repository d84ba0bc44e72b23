public class ModuleTests
{
    [Xunit.Fact]
    public unsafe void InitatexitMLeavesTheProcessExitListEncoded()
    {
        void* bm = Module1.bm, bn = Module1.bn;
        uint bl = Module1.bl;
        try {
            Xunit.Assert.Equal(1, Module1._initatexit_m());
            void* list = Module1.DecodePointer(Module1.bm);
            Xunit.Assert.True(list != Module1.bm);
            Xunit.Assert.True(Module1.bn == Module1.bm);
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
            Module1.DeallocGlobalLock();
        }
    }
}
