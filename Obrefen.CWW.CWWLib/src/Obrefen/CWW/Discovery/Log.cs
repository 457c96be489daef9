// Log: the logging entry of the discovery engine (Obrefen.CWW.Discovery), which is not among the files. In this
// assembly it writes to the core's own error log (Obrefen.CWW.CWWLib.ErrorLog), which the callers use everywhere else.
using System;

namespace Obrefen.CWW.Discovery
{
    public static class Log
    {
        public static void Error(string message, Exception exception)
        {
            Obrefen.CWW.CWWLib.ErrorLog.getInstance().logError(message, exception);
        }

        /// <summary>An information line; the source, when given, is named after the message.</summary>
        public static void Info(string message, object source)
        {
            Obrefen.CWW.CWWLib.ErrorLog.getInstance().logInfo(source == null ? message : message + " (" + source.GetType().Name + ")");
        }
    }
}
