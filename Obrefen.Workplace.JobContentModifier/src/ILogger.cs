namespace Obrefen.Workplace.JobContentModifier
{
    using System;

    /// <summary>
    /// The JobContentStream constructor substitutes an EmtpyLogger for a null ILogger, so callers
    /// may pass null.
    /// </summary>
    public interface ILogger
    {
        void LogDebug(String format, params object[] args);
        void LogInfo(String format, params object[] args);
        void LogWarning(String format, params object[] args);
        void LogError(String format, params object[] args);
        void LogError(Exception ex, String format, params object[] args);
    }
}
