// What the caller hands in: its handler for the native client's callbacks, its keep-alive test,
// and the error wrapper those callbacks receive.
namespace p4dn
{
    /// <summary>
    /// The caller's handler. Each member is reached from the native ClientUserDelegate through the
    /// Module1 thunk of the same name.
    /// </summary>
    public abstract class ClientUser
    {
        public abstract void InputData(ref string buffer, Error err);
        
        public abstract void HandleError(Error err);
        
        public abstract void Message(Error err);
        
        public abstract void OutputError(string errBuf);
        
        public abstract void OutputInfo(char level, string data);
        
        public abstract void OutputBinary(byte[] data);
        
        public abstract void OutputText(string data);
        
        public abstract bool PrintBinary();
        
        public abstract void Prompt(string msg, ref string rsp, bool noEcho, Error err);
        
        public abstract void ErrorPause(string errBuf, Error err);
        
        public abstract void Help(string help);
        
        public abstract void Finished();
    }
    
    public abstract class KeepAlive
    {
        public abstract bool IsAlive();
    }
    
    /// <summary>
    /// Wraps a native Error for one callback. The native side owns the error; Dispose only lets go
    /// of the pointer.
    /// </summary>
    public class Error : System.IDisposable
    {
        internal unsafe global::Error* err;
        
        internal System.Text.Encoding encoding;
        
        internal unsafe Error(global::Error* err, System.Text.Encoding encoding)
        {
            this.err = err;
            this.encoding = encoding;
        }
        
        public unsafe void Dispose()
        {
            err = null;
        }
    }
    
    public class ClientApi
    {
        /// <summary>
        /// The native KeepAlive that holds the handle of the p4dn.KeepAlive at byte 4.
        /// </summary>
        [System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Sequential, Size=8)]
        internal struct KeepAliveDelegate
        {
        }
    }
}
