using System; 

namespace Obrefen.GARDETRA.SOLLEVEL.Utils
{
    [Serializable()]
    public class DMException : System.ApplicationException 
    {
        public DMException() {}
        public DMException(string message) : base(message) {}
        /// <summary>
        /// Wraps a lower-level failure and keeps it as InnerException.
        /// </summary>
        public DMException(string message, System.Exception inner) : base(message, inner) {}
    }
}
