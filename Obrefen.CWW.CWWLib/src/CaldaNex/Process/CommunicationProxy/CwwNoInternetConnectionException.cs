using System;

namespace CaldaNex.Process.CommunicationProxy
{
    /// <summary>
    /// Serializable so the exception can cross remoting or AppDomain boundaries along with its
    /// message.
    /// </summary>
    [Serializable]
    public class CwwNoInternetConnectionException : Exception
    {
        #region Constructors

        /// <summary>
        /// Only a message constructor is provided, so the caller must supply the text.
        /// </summary>
        public CwwNoInternetConnectionException(string msg) : base(msg)
        {}

        #endregion
    }
}
