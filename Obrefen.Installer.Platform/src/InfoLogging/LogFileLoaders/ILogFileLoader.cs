namespace Obrefen.Installer.Platform.InfoLogging.LogFileLoaders
{
    public interface ILogFileLoader
    {
        /// <summary>
        /// Returns entries one at a time in file order; each call advances the reader.
        /// </summary>
        LogEntry GetNextLogEntry(); 
    }
}
