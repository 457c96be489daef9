using System;
using System.EnterpriseServices;
using Microsoft.Win32;
using Obrefen.CWW.Discovery.IxdeLix.NonComPlus;
using Obrefen.CWW.Discovery.IxdeLix.ComPlus;
using Obrefen.CWW.TalriraDiscoveryConst;
using System.IO;
using System.Threading.Tasks;
using MimeZo.Services.API.Client.Models;
using MimeZo.Services.API.Client;
using MimeZo.Services.API.Client.Constants;
using LogSource = Obrefen.CWW.Discovery.IxdeLix.NonComPlus.LogSource;


namespace Obrefen.CWW.Discovery.IxdeLix
{
    /// <summary>
    /// Summary description for TalriraLog.
    /// </summary>
    public class TalriraLog
    {
        // Lock Object
        static object lockObj = new object();
        /// <summary>
        /// Never assigned, so this field and the verboselog property always give null.
        /// </summary>
        private TalriraLog m_verboselog;
        /// <summary>
        /// Static, so every instance shares one flag and the most recently built instance sets it.
        /// </summary>
        private static bool m_verboseEnabled;
        static TalriraLog verboselogObj = null;
        /// <summary>
        /// Returns m_verboselog, which is never set.
        /// </summary>
        public TalriraLog verboselog
        {
            get
            {
                return m_verboselog;
            }
        }
        #region Constructor

        /// <summary>
        /// The argument is ignored; building the object only refreshes the shared verbose flag.
        /// </summary>
        private TalriraLog(bool isverbose)
        {
            GetVerboseEnabledValue();
        }

        public static TalriraLog getVerboseInstance()
        {
            // Builds a new instance on each call and re-reads the verbose setting, replacing the
            // static copy without the lock.
            verboselogObj = new TalriraLog(true);
            return verboselogObj;
        }

        /// <summary>
        /// Logs a verbose information message
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="source"></param>
        public void logVerboseInfo(string msg, LogSource source)
        {
            // Messages are dropped unless verbose logging was enabled when the last instance was
            // built.
            if (m_verboseEnabled)
            {
                // Sends at info level with event log type 8, the value of LogType.Discovery.
                LogMessageAsync(Logtypes.info.ToString(), Convert.ToString(source), msg, 0x00000008, "");
            }
        }

        /// <summary>
        /// Logs a verbose error message
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="source"></param>
        public void logVerboseError(string msg, LogSource source)
        {
            if (m_verboseEnabled)
            {
                // Same as logVerboseInfo but at error level.
                LogMessageAsync(Logtypes.error.ToString(), Convert.ToString(source), msg, 0x00000008, "");
            }
        }
        #endregion

        /// <summary>
        /// log as Async to DM server
        /// </summary>
        /// <param name="level"></param>
        /// <param name="Source"></param>
        /// <param name="message"></param>
        /// <param name="eventLogType"></param>
        /// <param name="type"></param>
        private void LogMessageAsync(string level, string Source, string message, int eventLogType = 0, string type = "")
        {
            string AppPath = string.Empty;
            // When the API config file is not in the working directory, the install directory's
            // Bin folder is sent so the logging client can find its configuration; otherwise
            // AppPath stays empty.
            if (!File.Exists("XDM.API.config.json"))
            {
                AppPath = Path.Combine(GetPath(), "Bin");
            }
            LoggerModel model = new LoggerModel
            {
                Level = level,
                Source = Source,
                Message = message,
                EventLogType = eventLogType,
                AppPath = AppPath,
                Type = type,
            };

            // Runs in the background without waiting, so logging never blocks the caller and any
            // failure in the send is not seen here.
            _ = Task.Run(() =>
            {
                LoggingServiceClient.LogMessageAsync(model);
            });
        }

        /// <summary>
        /// Getting the install directory path
        /// </summary>
        /// <returns>path</returns>
        public string GetPath()
        {
            // A 64-bit OS is checked because a 32-bit install writes under WOW6432Node.
            string path = Environment.Is64BitOperatingSystem ? @"SOFTWARE\WOW6432Node\Obrefen\CentreWare Web\" : @"SOFTWARE\Obrefen\CentreWare Web\";

            // Falls back to the default install folder when the key or the InstallDir value is
            // missing.
            var val = Registry.GetValue($@"HKEY_LOCAL_MACHINE\{path}", "InstallDir", @"C:\Program Files\Obrefen\CentreWare Web");

            return Convert.ToString(val);
        }
        private void GetVerboseEnabledValue()
        {
            // Adds "Bin" to the install path, as LogMessageAsync does when the config file is not
            // found locally.
            string AppPath = Path.Combine(GetPath(), "Bin");
            m_verboseEnabled = ApiConfigurationManager.IsVerboseEnabled(AppPath, "xdm.isVerboseEnabled");
        }

        /// <summary>
        /// LogNameType Enum
        /// </summary>
        public enum LogNameType
        {
            /// <summary>
            /// General
            /// </summary>
            General = 0,
            /// <summary>
            /// Application
            /// </summary>
            Application = 1,
            /// <summary>
            /// Scheduler
            /// </summary>
            Scheduler = 2,
            /// <summary>
            /// Discovery
            /// </summary>
            Discovery = 3
        }

        /// <summary>
        /// LogType Enum
        /// </summary>
        public enum LogType
        {
            /// <summary>
            /// Application
            /// </summary>
            Application = 0,
            /// <summary>
            /// Scheduler COM
            /// </summary>
            SchedulerCOM = 3,
            /// <summary>
            /// Non COM Scheduler
            /// </summary>
            SchedulerNonCOM = 4,
            /// <summary>
            /// Generic Log Com
            /// </summary>
            GenericLogCom = 6,
            /// <summary>
            /// Non COM Generic Log
            /// </summary>
            GenericLogNonCom = 5,
            /// <summary>
            /// DSC
            /// </summary>
            DSC = 7,
            /// <summary>
            /// Discovery
            /// </summary>
            Discovery = 8
        }

        /// <summary>
        /// The name's ToString() is what is sent as the level, so renaming a member changes the
        /// logged text.
        /// </summary>
        public enum Logtypes
        {
            info = 0,
            warn = 1,
            debug = 2,
            error = 3
        }
    }
}
