using System;

namespace Obrefen.CWW.CWWLib.AssemblyValidation
{
    /// <summary>
    /// Derives straight from Exception; constructors only forward to the base ones.
    /// </summary>
    public class DLLSignatureException : Exception
    {
        public DLLSignatureException() : base() { }
        public DLLSignatureException(string message) : base(message) { }
        public DLLSignatureException(string message, Exception innerException) : base(message, innerException) { }
    }
}
