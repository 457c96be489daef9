using System;

namespace Obrefen.CWW.CWWLib.EIP.FollowMeDriver
{
    /// <summary>
    /// Exception type for BuildExecutableTool. Process failures reach callers wrapped inside it.
    /// </summary>
    [Serializable]
    public class XMedConfigurationToolBuilderException : Exception
    {
        public XMedConfigurationToolBuilderException() { }
        public XMedConfigurationToolBuilderException(String message) : base(message) { }
        public XMedConfigurationToolBuilderException(String message, Exception innerException): base(message, innerException) { }
    }
}
