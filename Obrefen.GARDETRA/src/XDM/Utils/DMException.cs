using System;

namespace Obrefen.GARDETRA.XDM.Utils
{
    /// <summary>
    /// The exception the XDM utilities and their callers throw for a failed device-management operation.
    /// </summary>
    [Serializable()]
    public class DMException : System.ApplicationException
    {
        public DMException() {}
        public DMException(string message) : base(message) {}
        public DMException(string message, System.Exception inner) : base(message, inner) {}
    }
}
