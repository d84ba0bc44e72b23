// Plays the native client's part for one short run: a ClientUserDelegate for a console handler,
// with UTF-8, called back the way a native client calls it. StrPtrs come from the stand-in.

/// <summary>
/// The caller's handler: prints what it gets and answers prompts with the replies it was given.
/// </summary>
internal class ConsoleUser : p4dn.ClientUser
{
    /// <summary>
    /// Sent back as the reply to every Prompt, whatever the message or noEcho flag.
    /// </summary>
    private readonly string password;
    /// <summary>
    /// Sent back as the reply to every InputData request; the buffer passed in is ignored.
    /// </summary>
    private readonly string input;
    
    internal ConsoleUser(string password, string input)
    {
        this.password = password;
        this.input = input;
    }
    
    public override void InputData(ref string buffer, p4dn.Error err) { System.Console.WriteLine("input asked"); buffer = input; }
    public override void HandleError(p4dn.Error err) { System.Console.WriteLine("error"); }
    public override void Message(p4dn.Error err) { System.Console.WriteLine("message"); }
    public override void OutputError(string errBuf) { System.Console.WriteLine("error: " + errBuf); }
    public override void OutputInfo(char level, string data) { System.Console.WriteLine("info " + level + ": " + data); }
    public override void OutputBinary(byte[] data) { System.Console.WriteLine("binary: " + data.Length + " bytes"); }
    /// <summary>
    /// Write, not WriteLine: the text arrives with its own line end, as the "\n" at the end of
    /// Main's sample shows.
    /// </summary>
    public override void OutputText(string data) { System.Console.Write("text: " + data); }
    /// <summary>
    /// False keeps text on OutputText; the tests show that true sends the same bytes to
    /// OutputBinary instead.
    /// </summary>
    public override bool PrintBinary() { return false; }
    public override void Prompt(string msg, ref string rsp, bool noEcho, p4dn.Error err) { System.Console.WriteLine("prompt: " + msg + "(noEcho " + noEcho + ")"); rsp = password; }
    public override void ErrorPause(string errBuf, p4dn.Error err) { System.Console.WriteLine("pause: " + errBuf); }
    public override void Help(string help) { System.Console.WriteLine("help: " + help); }
    public override void Finished() { System.Console.WriteLine("finished"); }
}

internal class RunAlive : p4dn.KeepAlive
{
    public override bool IsAlive() { return true; }
}

internal static unsafe class Program
{
    /// <summary>
    /// The message is passed without a trailing zero, so the length argument is what marks its end.
    /// </summary>
    [System.Runtime.InteropServices.DllImportAttribute("p4dnhost", EntryPoint="host_strptr")]
    private static extern StrPtr* HostStrPtr(byte[] text, int length);
    
    /// <summary>
    /// Built without a byte-order mark. The same instance goes into the delegate, which uses it to
    /// decode what the handler receives and to encode its replies.
    /// </summary>
    private static readonly System.Text.Encoding Utf8 = new System.Text.UTF8Encoding(false);
    
    private static void Info(ClientUserDelegate* cu, char level, string text)
    {
        // OutputInfo takes no length, so the text is sent zero-terminated. The level char is
        // narrowed to one signed byte, which keeps ASCII levels such as '0' and '1' intact.
        fixed (byte* p = Utf8.GetBytes(text + "\0")) {
            Module1.ClientUserOutputInfo(cu, (sbyte)level, (sbyte*)p);
        }
    }
    
    private static void Main()
    {
        ClientUserDelegate cu;
        Error e;
        // Twelve bytes: room for a StrBuf's buffer pointer, length and capacity at 4 bytes each,
        // the layout Host.NewStrBuf allocates.
        byte* reply = stackalloc byte[12];
        // Must run before any ClientUser call on cu, because it fills the handle slots at bytes 20
        // and 24 that those calls read.
        Module1.ConstructClientUserDelegate(&cu, new ConsoleUser("sécret", "Änderung 42"), Utf8);
        Info(&cu, '0', "Client name: büro");
        Info(&cu, '1', "//depot/main/Übersicht.txt");
        byte[] text = Utf8.GetBytes("Grüße aus dem Depot\n");
        fixed (byte* p = text) {
            // The length is passed, so no terminator is needed: "Grüße aus dem Depot\n" is 22
            // bytes in UTF-8, since ü and ß take 2 bytes each.
            Module1.ClientUserOutputText(&cu, (sbyte*)p, text.Length);
        }
        byte[] message = Utf8.GetBytes("Passwort: ");
        // noEcho 1 reaches the handler as true, and the handler's reply is written into reply in
        // UTF-8.
        Module1.ClientUserPrompt(&cu, HostStrPtr(message, message.Length), (StrBuf*)reply, 1, &e);
        // A StrBuf begins with a StrPtr's buffer and length, so the same memory can be read as a
        // StrPtr.
        System.Console.WriteLine("prompt reply: " + Module1.StrPtrToString((StrPtr*)reply, Utf8));
        // Reuses the same buffer, so the input reply replaces the password that was in it.
        Module1.ClientUserInputData(&cu, (StrBuf*)reply, &e);
        System.Console.WriteLine("input reply: " + Module1.StrPtrToString((StrPtr*)reply, Utf8));
        p4dn.ClientApi.KeepAliveDelegate ka;
        Module1.ConstructKeepAliveDelegate(&ka, new RunAlive());
        // The IsAlive answer comes back as a number: 1 here, because RunAlive always says true.
        System.Console.WriteLine("alive: " + Module1.KeepAliveIsAlive(&ka));
        Module1.DestructKeepAliveDelegate(&ka);
        // Finished comes before destruction; once DestructClientUserDelegate frees the slots, cu
        // must not be called again.
        Module1.ClientUserFinished(&cu);
        Module1.DestructClientUserDelegate(&cu);
    }
}
