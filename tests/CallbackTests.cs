/// <summary>
/// Drives each Module1 ClientUser thunk the way the native side would, through a Recorder handler
/// that logs every call as "Member:argument". The tests check the decoded arguments, the replies
/// written back into StrBufs, the Error wrappers handed to the handler and the handle slots cleared
/// by destruction. Each test builds a ClientUserDelegate on the stack and constructs it with a
/// handler and an encoding. It then calls thunks, destructs the delegate and asserts on the whole
/// recorded list, so call order is part of what is checked. Input text is encoded in the encoding
/// under test, so the handler only sees the right strings if the thunks decode with the delegate's
/// own encoding.
/// </summary>
public class CallbackTests
{
    /// <summary>
    /// A handler that records each call as "Member:argument" and answers with Reply.
    /// </summary>
    class Recorder : p4dn.ClientUser
    {
        /// <summary>
        /// Assertions compare this whole list, so both the order and the count of calls matter.
        /// </summary>
        internal readonly System.Collections.Generic.List<string> Calls = new System.Collections.Generic.List<string>();
        internal readonly System.Collections.Generic.List<p4dn.Error> Errors = new System.Collections.Generic.List<p4dn.Error>();
        /// <summary>
        /// The native pointer is copied as a number during the call, because the wrapper's err
        /// reads null once the call is over.
        /// </summary>
        internal readonly System.Collections.Generic.List<long> NativeErrors = new System.Collections.Generic.List<long>();
        /// <summary>
        /// A null Reply makes the thunk leave an empty string in the StrBuf.
        /// </summary>
        internal string Reply;
        internal bool Binary;
        internal byte[] Bytes;
        
        unsafe void Note(p4dn.Error err) { Errors.Add(err); NativeErrors.Add((long)err.err); }
        /// <summary>
        /// Writing "null" keeps a null argument apart from an empty one in the recorded text.
        /// </summary>
        public override void InputData(ref string buffer, p4dn.Error err) { Note(err); Calls.Add("InputData:" + (buffer ?? "null")); buffer = Reply; }
        public override void HandleError(p4dn.Error err) { Note(err); Calls.Add("HandleError"); }
        public override void Message(p4dn.Error err) { Note(err); Calls.Add("Message"); }
        public override void OutputError(string errBuf) { Calls.Add("OutputError:" + (errBuf ?? "null")); }
        public override void OutputInfo(char level, string data) { Calls.Add("OutputInfo:" + level + ":" + (data ?? "null")); }
        public override void OutputBinary(byte[] data) { Bytes = data; Calls.Add("OutputBinary:" + data.Length); }
        public override void OutputText(string data) { Calls.Add("OutputText:" + (data ?? "null")); }
        /// <summary>
        /// Toggling Binary between calls switches where the same OutputText bytes are delivered.
        /// </summary>
        public override bool PrintBinary() { return Binary; }
        /// <summary>
        /// The logged incoming rsp is null in every asserted case, even when the StrBuf already
        /// holds text, so the handler never sees the buffer's old contents.
        /// </summary>
        public override void Prompt(string msg, ref string rsp, bool noEcho, p4dn.Error err) { Note(err); Calls.Add("Prompt:" + msg + ":" + noEcho + ":" + (rsp ?? "null")); rsp = Reply; }
        public override void ErrorPause(string errBuf, p4dn.Error err) { Note(err); Calls.Add("ErrorPause:" + (errBuf ?? "null")); }
        public override void Help(string help) { Calls.Add("Help:" + (help ?? "null")); }
        public override void Finished() { Calls.Add("Finished"); }
    }
    
    class Alive : p4dn.KeepAlive
    {
        internal bool Answer;
        
        public override bool IsAlive() { return Answer; }
    }
    
    /// <summary>
    /// One byte per character, so "Jä" is 2 bytes here but 3 in UTF-8.
    /// </summary>
    static readonly System.Text.Encoding Latin1 = System.Text.Encoding.GetEncoding("iso-8859-1");
    
    /// <summary>
    /// The text as the native side hands it: bytes in the encoding, zero-terminated.
    /// </summary>
    static byte[] ZeroTerminated(string text, System.Text.Encoding encoding)
    {
        // The zero is appended before encoding, so it becomes a single 0 byte in both UTF-8 and
        // ISO-8859-1.
        return encoding.GetBytes(text + "\0");
    }
    
    /// <summary>
    /// ä, ö, ü and é take 2 bytes each in UTF-8 but 1 in ISO-8859-1, so a thunk that ignores the
    /// delegate's encoding fails one of the two cases.
    /// </summary>
    [Xunit.Theory]
    [Xunit.InlineData("utf-8")]
    [Xunit.InlineData("iso-8859-1")]
    public unsafe void EachCallbackReachesItsHandlerMemberWithTheDecodedText(string name)
    {
        System.Text.Encoding encoding = System.Text.Encoding.GetEncoding(name);
        Recorder ui = new Recorder();
        ClientUserDelegate cu;
        Error e;
        Module1.ConstructClientUserDelegate(&cu, ui, encoding);
        // The buffers stay pinned only inside this block, and each thunk here reads its text up to
        // the zero terminator.
        fixed (byte* err = ZeroTerminated("fehlt: ä", encoding), info = ZeroTerminated("Datei ö", encoding), help = ZeroTerminated("Hilfe ü", encoding), pause = ZeroTerminated("Pause é", encoding)) {
            sbyte* helpText = (sbyte*)help;
            Module1.ClientUserOutputError(&cu, (sbyte*)err);
            Module1.ClientUserOutputInfo(&cu, (sbyte)'1', (sbyte*)info);
            // Help takes the address of a text pointer rather than the pointer itself.
            Module1.ClientUserHelp(&cu, &helpText);
            Module1.ClientUserErrorPause(&cu, (sbyte*)pause, &e);
        }
        Module1.ClientUserHandleError(&cu, &e);
        Module1.ClientUserMessage(&cu, &e);
        // The zero in the middle does not cut the data, because OutputBinary gets an explicit
        // length of 3; all 3 bytes are checked below.
        fixed (byte* bin = new byte[] { 1, 0, 2 }) {
            Module1.ClientUserOutputBinary(&cu, (sbyte*)bin, 3);
        }
        Module1.ClientUserFinished(&cu);
        Module1.DestructClientUserDelegate(&cu);
        Xunit.Assert.Equal(new[] { "OutputError:fehlt: ä", "OutputInfo:1:Datei ö", "Help:Hilfe ü", "ErrorPause:Pause é", "HandleError", "Message", "OutputBinary:3", "Finished" }, ui.Calls);
        Xunit.Assert.Equal(new byte[] { 1, 0, 2 }, ui.Bytes);
        // After destruction both handle slots read 0.
        Xunit.Assert.Equal(0, *(int*)((byte*)&cu + 20));
        Xunit.Assert.Equal(0, *(int*)((byte*)&cu + 24));
    }
    
    [Xunit.Fact]
    public unsafe void OutputTextDecodesOnlyLengthBytesOrGoesToOutputBinary()
    {
        Recorder ui = new Recorder();
        ClientUserDelegate cu;
        Module1.ConstructClientUserDelegate(&cu, ui, System.Text.Encoding.UTF8);
        // "héllo" is 6 bytes in UTF-8, and no zero follows them.
        fixed (byte* text = System.Text.Encoding.UTF8.GetBytes("héllo world")) {
            Module1.ClientUserOutputText(&cu, (sbyte*)text, 6);
            // The same 6 bytes now go to OutputBinary, and ui.Bytes holds exactly the UTF-8 bytes
            // of "héllo".
            ui.Binary = true;
            Module1.ClientUserOutputText(&cu, (sbyte*)text, 6);
        }
        Module1.DestructClientUserDelegate(&cu);
        Xunit.Assert.Equal(new[] { "OutputText:héllo", "OutputBinary:6" }, ui.Calls);
        Xunit.Assert.Equal(System.Text.Encoding.UTF8.GetBytes("héllo"), ui.Bytes);
    }
    
    [Xunit.Fact]
    public unsafe void NullTextArrivesAsNullAndEmptyTextAsEmpty()
    {
        Recorder ui = new Recorder();
        ClientUserDelegate cu;
        Error e;
        sbyte* none = null;
        Module1.ConstructClientUserDelegate(&cu, ui, Latin1);
        // A null text pointer reaches the handler as null; the block below shows that a lone zero
        // byte reaches it as an empty string.
        Module1.ClientUserOutputError(&cu, null);
        Module1.ClientUserOutputInfo(&cu, (sbyte)'0', null);
        Module1.ClientUserOutputText(&cu, null, 0);
        // A null pointer behind Help's pointer-to-pointer also arrives as null.
        Module1.ClientUserHelp(&cu, &none);
        Module1.ClientUserErrorPause(&cu, null, &e);
        fixed (byte* empty = new byte[] { 0 }) {
            sbyte* emptyText = (sbyte*)empty;
            Module1.ClientUserOutputError(&cu, (sbyte*)empty);
            Module1.ClientUserOutputInfo(&cu, (sbyte)'0', (sbyte*)empty);
            Module1.ClientUserOutputText(&cu, (sbyte*)empty, 0);
            Module1.ClientUserHelp(&cu, &emptyText);
            Module1.ClientUserErrorPause(&cu, (sbyte*)empty, &e);
        }
        Module1.DestructClientUserDelegate(&cu);
        Xunit.Assert.Equal(new[] {
            "OutputError:null", "OutputInfo:0:null", "OutputText:null", "Help:null", "ErrorPause:null",
            "OutputError:", "OutputInfo:0:", "OutputText:", "Help:", "ErrorPause:" }, ui.Calls);
    }
    
    [Xunit.Fact]
    public unsafe void InputDataAndPromptWriteTheHandlersReplyIntoTheStrBuf()
    {
        Recorder ui = new Recorder();
        ClientUserDelegate cu;
        Error e;
        // A zeroed 12-byte StrBuf: null buffer, length 0 and capacity 0.
        StrBuf* rsp = Host.NewStrBuf();
        Module1.ConstructClientUserDelegate(&cu, ui, Latin1);
        ui.Reply = "Jä";
        Module1.ClientUserInputData(&cu, rsp, &e);
        Xunit.Assert.Equal("Jä", Host.Text(rsp, Latin1));
        // The length at byte 4 counts encoded bytes: "Jä" in ISO-8859-1 is 2.
        Xunit.Assert.Equal(2, *(int*)((byte*)rsp + 4));
        ui.Reply = "geheim";
        // noEcho 1 is recorded as True; the call with 0 below is recorded as False.
        Module1.ClientUserPrompt(&cu, Host.StrPtr("Passwort für ö: ", Latin1), rsp, 1, &e);
        Xunit.Assert.Equal("geheim", Host.Text(rsp, Latin1));
        ui.Reply = null;
        Module1.ClientUserPrompt(&cu, Host.StrPtr("Weiter?", Latin1), rsp, 0, &e);
        // A null reply from the handler leaves an empty string, not the previous "geheim".
        Xunit.Assert.Equal("", Host.Text(rsp, Latin1));
        Module1.DestructClientUserDelegate(&cu);
        Xunit.Assert.Equal(new[] { "InputData:null", "Prompt:Passwort für ö: :True:null", "Prompt:Weiter?:False:null" }, ui.Calls);
    }
    
    [Xunit.Fact]
    public unsafe void TheErrorHandedToTheHandlerWrapsTheNativeErrorForTheCallOnly()
    {
        Recorder ui = new Recorder();
        ClientUserDelegate cu;
        Error e;
        Module1.ConstructClientUserDelegate(&cu, ui, Latin1);
        Module1.ClientUserHandleError(&cu, &e);
        Module1.ClientUserMessage(&cu, &e);
        Module1.ClientUserErrorPause(&cu, null, &e);
        Module1.ClientUserInputData(&cu, Host.NewStrBuf(), &e);
        Module1.ClientUserPrompt(&cu, Host.StrPtr("?", Latin1), Host.NewStrBuf(), 0, &e);
        Module1.DestructClientUserDelegate(&cu);
        // Every callback that takes an Error wrapped the same native pointer, the address of e.
        Xunit.Assert.Equal(new[] { (long)&e, (long)&e, (long)&e, (long)&e, (long)&e }, ui.NativeErrors);
        foreach (p4dn.Error err in ui.Errors) {
            Xunit.Assert.Same(Latin1, err.encoding);
            // The pointer reads null once the call has returned, so a handler that keeps the
            // wrapper must not rely on it afterwards.
            Xunit.Assert.True(err.err == null);
        }
    }
    
    [Xunit.Fact]
    public unsafe void KeepAliveIsAliveAnswersOneAndZero()
    {
        Alive alive = new Alive { Answer = true };
        p4dn.ClientApi.KeepAliveDelegate ka;
        Module1.ConstructKeepAliveDelegate(&ka, alive);
        Xunit.Assert.Equal(1, Module1.KeepAliveIsAlive(&ka));
        // The answer is read on each call rather than kept, so changing it turns the next result
        // into 0.
        alive.Answer = false;
        Xunit.Assert.Equal(0, Module1.KeepAliveIsAlive(&ka));
        Module1.DestructKeepAliveDelegate(&ka);
        Xunit.Assert.Equal(0, *(int*)((byte*)&ka + 4));
    }
    
    [Xunit.Fact]
    public unsafe void ClientUserFileReturnsAFileSysOfTheTypeAsked()
    {
        // No delegate is needed: with a null self and type 7, the FileSys returned holds 7 in its
        // first 4 bytes.
        FileSys* f = Module1.ClientUserFile(null, 7);
        Xunit.Assert.Equal(7, *(int*)f);
    }
}
