using System;

namespace Obrefen.Workplace.PrintUtil
{
    /// <summary>
    /// Log sink abstraction; messages take a format string plus arguments.
    /// </summary>
    public interface IPrintUtilLogger
    {
        void LogDebug(string format, params object[] args);
        void LogInfo(string format, params object[] args);
        void LogWarning(string format, params object[] args);
        void LogError(string format, params object[] args);
        void LogError(Exception ex, string format, params object[] args);
    }
}
