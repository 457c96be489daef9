using System;

namespace Obrefen.Installer.Platform.InfoLogging
{
    /// <summary>
    /// MarshalByRefObject lets other app domains call in through a proxy. The static logger is
    /// still kept separately per app domain.
    /// </summary>
    public class LoggingClass : MarshalByRefObject
    {
        private static ILogger _logger;
        public static ILogger logger
        {
            // Falls back on every read while unset, so a later SetDefaultLogger is picked up.
            get { if (_logger == null) { return Logging.GetDefaultLogger(); } else { return _logger; } }
            set { _logger = value; }

        }
    }
}
