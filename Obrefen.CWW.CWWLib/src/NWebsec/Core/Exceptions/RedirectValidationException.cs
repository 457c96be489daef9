using System;

namespace NWebsec.Core.Exceptions
{
    /// <summary>
    /// Internal to this assembly. It carries a message only, with no inner exception.
    /// </summary>
    [Serializable]
    class RedirectValidationException : Exception
    {
        public RedirectValidationException(string message) : base(message)
        {
        }
    }
}
