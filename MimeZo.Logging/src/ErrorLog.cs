using MimeZo.Logging;
using System;
using System.Collections;
using Obrefen.CWW.logger;
using System.Data;
using System.Configuration;

namespace MimeZo.Logging
{
    /// <summary>
    /// The numbers matter: a message passes when its level is less than or equal to the configured
    /// level, so Lowest (0) messages pass at every setting.
    /// </summary>
    public enum Verbosity
    {
        Highest = 4,
        High = 3,
        Medium = 2,
        Low = 1,
        Lowest = 0,
        // The names the domain and controller code log with.
        DEBUG = Highest,
        DebugInfo = Highest,
        NORMAL = Medium
    }
    /// <summary>
    /// Log = { Application = 0, SchedulerCOM = 3, SchedulerNonCOM = 4, GenericLogCom = 6, GenericLogNonCom = 5, DSC = 7 };
    /// </summary>
    public enum LogType { Application = 0, SchedulerCOM = 3, SchedulerNonCOM = 4, GenericLogCom = 6, GenericLogNonCom = 5, DSC = 7 };
    public class ErrorLog
    {
        static Object lockObj = new Object();
        /// <summary>
        /// Created lazily under lockObj; every caller in the process shares this one instance, its
        /// log type and its verbosity.
        /// </summary>
        static ErrorLog logObj = null; //single instance of the ErrorLog object per session.
        public int logType;
        public Verbosity VerbosityLevel;
        public bool VerbositySet;
        private CWWLog m_log; //this is the corresponding member of the logger component of CDWLib.

        private ErrorLog()
        {
            m_log = new CWWLog();
        }

        public CWWLog log
        {
            get
            {
                return m_log;
            }
        }


        /// <summary>
        /// Returns a static instance of object to the caller object. First time a new instance is created.
        /// Subsequent calls return the same instance.
        /// </summary>
        public static ErrorLog getInstance()
        {
            // Everything inside runs under the lock, so a slow config search delays every caller
            // on first use.
            lock (lockObj)
            {
                if (logObj == null)
                {
                    // Assigned before the config is read, so a failure after this point still
                    // leaves a usable instance with logType 0 and VerbosityLevel Lowest.
                    logObj = new ErrorLog();
                    System.Configuration.Configuration config;
                    try
                    {
                        // reading the value from the Obrefen.CWW.CWWLib.Common.dll.config which is unique and common for all apps.
                        config = CommonConfigFileManager.GetConfiguration();

                        // First check if we have an Application Setting Section in the config file
                        if (config.AppSettings == null)
                        {
                            throw new ApplicationException("configObj.AppSettings == null");
                        }
                        else
                        {
                            // Only an exact, case-sensitive "DSC" switches the log type; any other
                            // value keeps Application (0), as does a missing FamilyType key.
                            KeyValueConfigurationElement familyTypeSetting = config.AppSettings.Settings["FamilyType"];
                            String deviceFamilyType = familyTypeSetting == null ? null : familyTypeSetting.Value;
                            if (deviceFamilyType == "DSC")
                            {
                                logObj.logType = (int)LogType.DSC;
                            }

                            //Get the default verbosity setting to be applied to logging, if any
                            DetermineVerbosityLevel(logObj, config.AppSettings);
                        }
                    }

                    catch (InvalidCastException)
                    {
                        logObj.logType = (int)LogType.Application;
                    }


                    catch (ConfigurationErrorsException)
                    {
                        logObj.logType = (int)LogType.Application;
                    }


                    catch (NotImplementedException)
                    {
                        logObj.logType = (int)LogType.Application;
                    }


                    catch (NotSupportedException)
                    {
                        logObj.logType = (int)LogType.Application;
                    }
                }
                return logObj;
            }
        }

        /// <summary>
        /// Logs informational messages sent to it by the caller to the log of the corresponding device.
        /// </summary>
        /// <param name="msg"> Information to be logged by the currently loaded log device.</param>
        public void logInfo(String msg) //writes informational messages to the proper log
        {
            log.logInfo(msg, logType);
        }

        /// <summary>
        /// Logs informational messages sent to it by the caller to the log of the corresponding device.
        /// </summary>
        /// <param name="msg"> Information to be logged by the currently loaded log device.</param>
        public void logInfo(String msg, Verbosity verbosity) //writes informational messages to the proper log
        {
            // Verbosity Lowest always passes; Highest passes only when the configured level is
            // Highest.
            if (verbosity <= VerbosityLevel)
            {
                log.logInfo(msg, logType);
            }
        }

        /// <summary>
        /// Logs informational messages sent to it by the caller to the log of the corresponding device.
        /// </summary>
        /// <param name="msg"> Information to be logged by the currently loaded log device.</param>
        public void logInfo(String msg, Verbosity verbosity, String source) //writes informational messages to the proper log
        {
            if (verbosity <= VerbosityLevel)
            {
                log.logInfo(msg, source, logType);
            }
        }

        /// <summary>
        /// Logs url
        /// </summary>
        /// <param name="msg">http xml</param>
        /// <param name="URL">destination URL</param>
        public void logInfoWithURL(String msg, String URL) //writes informational messages to the proper log
        {
            String destURL = "";
            if (!String.IsNullOrEmpty(URL))
            {
                destURL = "Destination:" + URL + " ";
            }
            //Event log messages has a limitation of 32K. So splitting messages into pieces that COM components can accept.
            //Note: ".Net event log does not have character limits, but COM components do have this limitation. So the splitted 30k message gets concatenated in Event Log Viewer)
            if (msg.Length > 30000)
            {
                int i = 1;
                int startIndex = 0;
                int httpstrlen = msg.Length;

                String httpstr = "";
                while (startIndex < msg.Length)
                {
                    if ((msg.Length - startIndex) < 30000)
                    {
                        httpstr = msg.Substring(startIndex, (msg.Length) - startIndex);
                        startIndex = startIndex + (msg.Length - startIndex);
                    }
                    else
                    {
                        httpstr = msg.Substring(startIndex, 30000);
                        startIndex = startIndex + 30000;
                    }
                    // The prefix is added on top of each 30000 chunk, so every written entry is
                    // slightly longer than 30000. These packets ignore verbosity.
                    logInfo("Packet_" + i + " " + destURL + httpstr);
                    i++;
                }
            }
            else
            {
                logInfo(destURL + msg);
            }
        }

        /// <summary>
        /// Logs warning messages sent to it by the caller to the log of the corresponding device.
        /// </summary>
        /// <param name="msg"> Warning to be logged by the currently loaded log device.</param>
        public void logWarning(String msg) //writes Warning to the proper log
        {
            log.logWarning(msg, logType);
        }

        /// <summary>
        /// Logs warning messages sent to it by the caller to the log of the corresponding device.
        /// </summary>
        /// <param name="msg"> Warning to be logged by the currently loaded log device.</param>
        public void logWarning(String msg, object obj) //writes Warning to the proper log
        {
            String source = null;

            // With no object, the source is the AppDomain name; otherwise it is the full type name
            // of obj.
            if (obj == null)
            {
                source = AppDomain.CurrentDomain.FriendlyName;
            }
            else
            {
                source = obj.GetType().ToString();
            }
            log.logWarning(msg, source, logType);
        }

        /// <summary>
        /// Logs error messages sent to it by the caller to the log of the corresponding device.
        /// </summary>
        /// <param name="msg"> Error to be logged by the currently loaded log device.</param>
        public void logError(String msg) //writes error message to the proper log
        {
            log.logError(msg, logType);
        }

        /// <summary>
        /// Logs the error sent in msg and the details associated with the exception sent in parameter e.
        /// </summary>
        /// <param name="msg"> Error to be logged along with the information associated with the exception</param>
        /// <param name="e"> Exception from which the information is to be extracted and written to log</param>
        public void logError(String msg, Exception e) //writes Exception with the message to the proper log
        {
            log.logError(msg, e, logType);
        }

        /// <summary>
        /// Logs the error sent in msg and the details associated with the exception sent in parameter e.
        /// </summary>
        /// <param name="msg"> Error to be logged along with the information associated with the exception</param>
        /// <param name="e"> Exception from which the information is to be extracted and written to log</param>
        /// <param name="source"> Source</param>
        public void logError(String msg, Exception e, string source) //writes Exception with the message to the proper log
        {
            log.logError(msg, e, source, logType);
        }

        /// <summary>
        /// Logs the details associated with the exception sent in parameter e.
        /// </summary>
        /// <param name="e"> Exception from which the information is to be extracted and written to log</param>
        public void logError(Exception e) //writes Exception with the message to the proper log
        {
            log.logError("An exception has been encountered (LogError).", e, logType);
        }

        /// <summary>
        /// Logs the error sent in msg with the type of obj as its source.
        /// </summary>
        /// <param name="msg"> Error to be logged by the currently loaded log device.</param>
        /// <param name="obj"> Object whose type is used as the source</param>

        public void logError(String msg, object obj) //writes error message to the proper log
        {
            String source = null;

            if (obj == null)
            {
                source = AppDomain.CurrentDomain.FriendlyName;
            }
            else
            {
                source = obj.GetType().ToString();
            }
            log.logError(msg, source, logType);
        }

        /// <summary>
        /// Gets last logged event from the NT Event log.
        /// </summary>
        /// <param name="strMachineName">Machine on which to log.</param>
        /// <param name="strEventLogName">Which event log to query.</param>
        /// <param name="intEventLogIndex">Which log entry to get.</param>
        /// <param name="strUserName">Out user, the event's associated user.</param>
        /// <returns>An error log entry, or empty string if there is an error.</returns>
        public String getEventLogEntryMessageAndUser(string strMachineName, string strEventLogName, int intEventLogIndex, out string strUserName)
        {
            return log.getEventLogEntryMessageAndUser(strMachineName, strEventLogName, intEventLogIndex, logType, out strUserName);
        }

        /// <summary>
        /// Gets all entries in the event log with the corresponding source names.
        /// </summary>
        /// <param name="strMachineName">Machine on which to log.</param>
        /// <param name="strEventLogName">Which event log to query.</param>
        /// <param name="arrStrSourceNames">Which log entry to get.</param>
        /// <param name="strNone">String to represent empty.</param>
        /// <param name="maxEventLogEntriesToFetch">Maximum number of events to fetch from the log.</param>
        public void getEventLog(string strMachineName, string strEventLogName, ArrayList arrStrSourceNames, string strNone, int maxEventLogEntriesToFetch, out DataTable logTable, out Boolean boolGotEventLog, out Boolean boolGotAllEvents)
        {
            log.getEventLog(strMachineName, strEventLogName, arrStrSourceNames, strNone, maxEventLogEntriesToFetch, logType, out logTable, out boolGotEventLog, out boolGotAllEvents);
        }

        /// <summary>
        /// Clears all messages in the event log with the corresponding source name.
        /// </summary>
        /// <param name="strMachineName">Which machine's log this is on.</param>
        /// <param name="strEventLogName">Event log (for example, the application log) to clear.</param>
        public void clearEventLog(string strMachineName, string strEventLogName)
        {
            log.clearEventLog(strMachineName, strEventLogName, logType);
        }



        /// <summary>
        /// Identifies the application verbosity that has been requested for this app in the App.Config, if any
        /// </summary>
        /// <param name="logger">Reference to ErrorLog that will hold the setting</param>
        /// <param name="appSettings">AppSettingsSection from App.Config, passed in so Core can be DLL</param>
        public static void DetermineVerbosityLevel(ErrorLog logger, AppSettingsSection appSettings)
        {
            // Runs once per ErrorLog; later calls keep the first result even when given different
            // settings.
            if (logger.VerbositySet)
                return; //we already know the Verbosity for this app

            try
            {
                // With no section, no settings or no VerbosityLevel key, the level is Lowest, so
                // only Lowest messages are written.
                if (appSettings == null || appSettings.Settings == null || appSettings.Settings["VerbosityLevel"] == null)
                {
                    logger.VerbosityLevel = Verbosity.Lowest;
                    logger.VerbositySet = true;
                    return;
                }

                // Only all-lowercase or capitalised spellings match. "HIGH", or a value with
                // spaces around it, falls to the default of Lowest.
                switch (appSettings.Settings["VerbosityLevel"].Value)
                {
                    case "highest":
                    case "Highest":
                        logger.VerbosityLevel = Verbosity.Highest;
                        break;
                    case "high":
                    case "High":
                        logger.VerbosityLevel = Verbosity.High;
                        break;
                    case "medium":
                    case "Medium":
                        logger.VerbosityLevel = Verbosity.Medium;
                        break;
                    case "lowest":
                    case "Lowest":
                        logger.VerbosityLevel = Verbosity.Lowest;
                        break;
                    case "low":
                    case "Low":
                        logger.VerbosityLevel = Verbosity.Low;
                        break;
                    default:
                        logger.VerbosityLevel = Verbosity.Lowest;
                        break;
                }
            }
            catch (System.InvalidOperationException)
            {
                logger.VerbosityLevel = Verbosity.Lowest;
            }
            logger.VerbositySet = true;
        }

    }
}
