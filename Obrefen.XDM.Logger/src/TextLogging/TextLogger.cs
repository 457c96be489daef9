using Serilog;
using Serilog.Core;
using Serilog.Events;
using System;
using System.IO;
using Obrefen.XDM.Logger.Interface;
using Obrefen.XDM.Logger.LogSource;


namespace Obrefen.XDM.Logger.TextLogging
{
    public class TextLogger : ILoggerManager
    {
        private ILogger _logger;
        private string Logname;
        public TextLogger()
        {

        }
        public void LogInformation(string message)
        {
            _logger.Information(message);
        }
        public void LogWarning(string message)
        {
            _logger.Warning(message);
        }
        public void LogDebug(string message)
        {
            _logger.Debug(message);
        }
        public void LogError(string message)
        {
            _logger.Error(message);
        }

        /// <summary>
        /// Must run before any Log call, since _logger stays null until then and every Log method
        /// would throw.
        /// </summary>
        public void CreateInstance(string level, string Source, int logtype, string LogPath)
        {
            string commonAppDataPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);

            // Passes isTextLog true so the verbose sources can claim their own file name; Logname
            // is set through the ref.
            Source = LogSource.LogSource.doSetSource(Source, logtype, ref Logname, true);
            // LogPath is a format string whose {0} takes the log name, and the result sits under
            // the common application data folder.
            string logFilePath = Path.Combine(commonAppDataPath, string.Format(LogPath, Logname));

            // Rolls daily, keeps 31 files, caps each at 1073741824 bytes (1 GiB), and allows
            // several processes to write the same file.
            _logger = new LoggerConfiguration()
                .WriteTo.File(logFilePath, 
                              outputTemplate: "{Timestamp:yyyy-MM-dd HH:mm:ss.fff zzz} [{Level:u3}] {Message:lj}{NewLine}{Exception}", 
                              rollingInterval: RollingInterval.Day, 
                              retainedFileCountLimit: 31, 
                              fileSizeLimitBytes: 1073741824L,
                              shared: true)
                .CreateLogger();
        }
    }
}
