using System;
using System.Diagnostics;
using System.Linq;
using System.Security;
using System.Text;
using Obrefen.XDM.Logger.EventLogging;

namespace Obrefen.XDM.Logger.LogSource
{
    /// <summary>
    /// Maps a caller's source name and numeric log type to the event source and log name used for
    /// writing.
    /// </summary>
    public class LogSource
    {
        static string _defaultSource = "Obrefen CentreWare Web";
        static string _defaultEventLogName = "Application";

        /// <summary>
        /// These groups are checked in the order Scheduler, Discovery, XDM, so a name that fits
        /// several takes the first group.
        /// </summary>
        static string[] XDM = { "Obrefen CentreWare Web" , "ElreTra" , "BradaViaService" };
        static string[] Scheduler = { "GroupStatistics", "PrinterExtendedSecurityData", "PrinterAuditlogRetrievalData",
                "GroupStatus", "PrinterExtendedData","Discovey","ConfigSetApply","Reporting","DeviceFileDistribution", 
                "PasswordPolicy","AddCertificate","SecurityMonitoringPolicy"};
        static string[] Discovery = { "xrxDiscoveryEventSource","Worker Thread", "Pool Thread" };

        /// <summary>
        /// Only text logging consults this list, and it needs a whole-name match, unlike the
        /// substring matches above.
        /// </summary>
        static string[] VerboseLogSource = {
                        "FirmwareVerbose",
                        "ImportVerbose",
                        "PasswordPolicyVerbose",
                        "CertificateVerbose",
                        "SecurityPolicyVerbose",
                        "SuppliesVerbose",
                        "MetersVerbose",
                        "DRAVerbose",
                        "RemoteCommandVerbose",
                        "EIPConfigurationVerbose",
                        "SedonaInfoVerbose"
        };
        /// <summary>
        /// Returns the resolved source and sets logname; on any exception both fall back to the
        /// default source and the Application log.
        /// </summary>
        public static string doSetSource(string source, int logType, ref string logname, bool isTextLog = false)
        {
            StringBuilder sbtroubleshoot = new StringBuilder();
            string errortoLog = Environment.StackTrace;
            try
            {
                // The match is case-insensitive and the item must contain the caller's text, so a
                // fragment like "Group" resolves to the first item holding it.
                if (!string.IsNullOrWhiteSpace(source))
                {
                    //Scheduler
                    if (Scheduler.Any(logSourceCollectionItem => logSourceCollectionItem.ToUpper().Contains(source.ToUpper())))
                    {
                        logname = "Obrefen Scheduler";
                        // First repeats the same predicate as Any, so it always finds the item
                        // that Any matched.
                        source = Scheduler.First(logSourceCollectionItem => logSourceCollectionItem.ToUpper().Contains(source.ToUpper()));
                    }
                    //Discovery
                    else if (Discovery.Any(logSourceCollectionItem => logSourceCollectionItem.ToUpper().Contains(source.ToUpper())))
                    {
                        logname = "Obrefen Discovery";
                        source = Discovery.First(logSourceCollectionItem => logSourceCollectionItem.ToUpper().Contains(source.ToUpper()));
                    }
                    //XDM
                    else if (XDM.Any(logSourceCollectionItem => logSourceCollectionItem.ToUpper().Contains(source.ToUpper())))
                    {
                        logname = _defaultEventLogName;
                        source = XDM.First(logSourceCollectionItem => logSourceCollectionItem.ToUpper().Contains(source.ToUpper()));
                    }
                    //If IS WRiting a TEXT log
                    else if (isTextLog && (VerboseLogSource.Any(logSourceCollectionItem => logSourceCollectionItem.ToUpper() == source.ToUpper())))
                    {
                        logname = source;
                        source = VerboseLogSource.First(logSourceCollectionItem => logSourceCollectionItem.ToUpper() == source.ToUpper());
                    }
                    else
                    {
                        // An unknown name is not used as given; both source and log name come from
                        // the log type alone.
                        source = logBasedOnLogType(logType, source, ref logname);
                    }
                }
                else
                {
                    source = logBasedOnLogType(logType, source, ref logname);
                }

                // Only the catch below reads this text, but the builder is filled after the last
                // call that can throw, so it is always empty there.
                sbtroubleshoot.AppendLine("log display name " + logname.ToString());
                sbtroubleshoot.AppendLine("source is " + source);
                return source;
            }
            catch (Exception ex)
            {
                WriteUnhandledErrorLog(ex, "Troubleshooting logs: " + sbtroubleshoot.ToString() + "stack trace:" + errortoLog);
                source = _defaultSource;
                logname = _defaultEventLogName;
                return source;
            }
        }
        /// <summary>
        /// Writes straight to the Application event log under the default source, so that source
        /// must already exist or this call throws too.
        /// </summary>
        public static void WriteUnhandledErrorLog(Exception ex, string errortoLog = "")
        {
            EventLog.WriteEntry(_defaultSource, "Actlual Error/Info/Warning to log:   " + errortoLog + "\n Exception occurred while logging in  Obrefen.CWW.Logger: \n \n " + ex.ToString() + "\n \n" + ex.StackTrace, EventLogEntryType.Error);
        }
        /// <summary>
        /// Unlisted values, including 1 and 2, fall to the default branch like XDM and the generic
        /// types.
        /// </summary>
        private static string logBasedOnLogType(int logType, string source, ref string logname)
        {
            //Based on the log type, assess the source and logname and reassign them
            switch ((LogType)logType)
            {
                case LogType.XDM:
                    logname = _defaultEventLogName;
                    source = _defaultSource;

                    break;
                case LogType.SchedulerCOM:
                case LogType.SchedulerNonCOM:
                    logname = "Obrefen Scheduler";
                    source = "Obrefen Scheduler";

                    break;
                case LogType.GenericLogNonCom:
                case LogType.GenericLogCom:
                    logname = _defaultEventLogName;
                    source = _defaultSource;
                    break;
                case LogType.DSC:
                    logname = "Obrefen DM (Device Management)";
                    source = "Obrefen DM (Device Management)";
                    break;
                case LogType.Discovery:
                    logname = "Obrefen Discovery";
                    source = "Obrefen Discovery";
                    break;
                default:
                    logname = _defaultEventLogName;
                    source = _defaultSource;
                    break;
            }
            return source;
        }
    }
}
