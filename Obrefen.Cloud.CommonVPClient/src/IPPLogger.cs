/*
 * Adapts the IPP installation logger interface to ClientLogger, tagging entries with the
 * IPPInstallation category.
 */
using Obrefen.Workplace.IPP.Interfaces;

namespace Obrefen.Cloud.CommonVPClient
{
    /// <summary>
    /// Logger class.
    /// </summary>
    public class IPPLogger : IIPPLogger
    {
        private const string CAT_IPP_INSTALL = "IPPInstallation";

        /// <summary>
        /// Write install informaiton
        /// </summary>
        /// <param name="messageFormat">message format.</param>
        /// <param name="args">message arg.</param>
        public void LogInfo(string messageFormat, params object[] args)
        {
            // messageFormat is passed on as the message, with null in place of args.
            ClientLogger.LogInfo(messageFormat, null, CAT_IPP_INSTALL);
        }
    }
}
