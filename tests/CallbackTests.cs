public class CallbackTests
{
    [Xunit.Fact]
    public unsafe void ClientUserFileReturnsAFileSysOfTheTypeAsked()
    {
        FileSys* f = Module1.ClientUserFile(null, 7);
        Xunit.Assert.Equal(7, *(int*)f);
    }
}
