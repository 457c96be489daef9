namespace Obrefen.XDM.Logger.Interface
{
    /// <summary>
    /// Callers must call CreateInstance before any Log method, because the implementations set
    /// their logger there.
    /// </summary>
    public interface ILoggerManager
    {
        void LogInformation(string message);
        void LogWarning(string message);
        void LogDebug(string message);
        void LogError(string message);
        void CreateInstance(string level, string Source, int logtype, string LogPath);
    }
}
