using System;
using System.Runtime.Serialization;

namespace Obrefen.CWW.CWWLib.FirmwareUpgrade
{
    /// <summary>
    /// Serializable, with the protected constructor below, so instances can be serialized and
    /// restored as standard exceptions.
    /// </summary>
    [Serializable]
    internal class FtpPrinterUpgradeException : Exception
    {
        public FtpPrinterUpgradeException()
        {
        }

        public FtpPrinterUpgradeException(string message) : base(message)
        {
        }

        public FtpPrinterUpgradeException(string message, Exception innerException) : base(message, innerException)
        {
        }

        protected FtpPrinterUpgradeException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
