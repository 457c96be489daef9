using System;
using System.Text;
using Obrefen.Cloud.CommonVPClient.ServiceClient;
using Obrefen.Workplace.PrintUtil;
using Obrefen.Cloud.CommonVPClient.Capi;
using Obrefen.Cloud.CommonVPClient.Properties;


namespace Obrefen.Cloud.CommonVPClient.Business
{
    public class DeviceUtilLogger : IPrintUtilLogger
    {
        private string GetString(string format, params object[] args)
        {
            // Without arguments the text is logged as is, so braces in a message need no escaping.
            if (args == null || args.Length == 0)
            {
                return format;
            }

            return string.Format(format, args);
        }

        public void LogDebug(string format, params object[] args)
        {
            ClientLogger.LogInfoWithPrefix(LoggerPrefixes.AutoInstallDevice, this.GetString(format, args));
        }

        public void LogError(string format, params object[] args)
        {
            // Errors are logged without an exception.
            ClientLogger.LogExceptionWithPrefix(LoggerPrefixes.AutoInstallDevice, null, this.GetString(format, args));
        }

        public void LogError(Exception ex, string format, params object[] args)
        {
            ClientLogger.LogExceptionWithPrefix(LoggerPrefixes.AutoInstallDevice, ex, this.GetString(format, args));
        }

        public void LogInfo(string format, params object[] args)
        {
            ClientLogger.LogInfoWithPrefix(LoggerPrefixes.AutoInstallDevice, this.GetString(format, args));
        }

        public void LogWarning(string format, params object[] args)
        {
            // Warnings go to the exception log, the same as errors.
            ClientLogger.LogExceptionWithPrefix(LoggerPrefixes.AutoInstallDevice, null, this.GetString(format, args));
        }
    }

}
