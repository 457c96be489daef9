using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

namespace Obrefen.Installer.Platform.InfoLogging
{
    /// <summary>
    /// Process-wide entry point. The overloads without a logger write to the default logger; those
    /// with one fall back to it.
    /// </summary>
    public static class Logging
    {
        /// <summary>
        /// The console is the default until SetDefaultLogger replaces it. A null default makes the
        /// logger-less Output methods return false.
        /// </summary>
        private static ILogger defaultLogger = new ConsoleLogger();
        public static bool useDefaultOnFail = true;
        /// <summary>
        /// Shared by the writer and the raw-entry reader, so changing it breaks reading older
        /// files. The escaped slashes stay '/' whatever the culture's date separator.
        /// </summary>
        public static readonly string dateTimeFormat = @"MM\/dd\/yyyy HH:mm:ss.fff";

        /// <summary>
        /// The bool from OutputEntry is ignored. True only means no exception was thrown.
        /// </summary>
        public static bool Output(object output_object)
        {
            try
            {
                //Create the log entry
                LogEntry le = new LogEntry(output_object, LogEntry.Type.Standard, System.DateTime.Now, null, 3);
                defaultLogger.OutputEntry(le);
                return true;
            }
            catch { }
            return false;
        }

        public static bool OutputHeader(object output_object)
        {
            try
            {
                //Create the log entry
                LogEntry le = new LogEntry(output_object, LogEntry.Type.Header, System.DateTime.Now, null, 3);
                defaultLogger.OutputEntry(le);
                return true;
            }
            catch { }
            return false;
        }

        public static bool OutputImportant(object output_object)
        {
            try
            {
                //Create the log entry
                LogEntry le = new LogEntry(output_object, LogEntry.Type.Important, System.DateTime.Now, null, 3);
                defaultLogger.OutputEntry(le);
                return true;
            }
            catch { }
            return false;
        }

        public static bool OutputWarning(object output_object)
        {
            try
            {
                //Create the log entry
                LogEntry le = new LogEntry(output_object, LogEntry.Type.Warning, System.DateTime.Now, null, 3);
                defaultLogger.OutputEntry(le);
                return true;
            }
            catch { }
            return false;
        }

        public static bool OutputError(object output_object)
        {
            try
            {
                //Create the log entry
                LogEntry le = new LogEntry(output_object, LogEntry.Type.Error, System.DateTime.Now, null, 3);
                defaultLogger.OutputEntry(le);
                return true;
            }
            catch { }
            return false;
        }

        /// <summary>
        /// Logs a message using the specified logger - if this fails then it defaults to using the defaultLogger
        /// (It will not use the default logger if the field useDefaultOnFail = false)
        /// </summary>
        /// <param name="logger"></param>
        /// <param name="logEntry"></param>
        /// <returns></returns>
        public static bool UseDefaultOnFail(ILogger logger, LogEntry logEntry)
        {
            try
            {
                try
                {
                    if (logger.OutputEntry(logEntry) == false)
                    {
                        if (useDefaultOnFail == true)
                        {
                            defaultLogger.OutputEntry(logEntry);
                            return true;
                        }
                        else { return false; /*Output failed, do not attempt to default*/ }
                    }
                    else { return true; /*Don't need to default, we good*/ }
                }
                catch
                {
                    // Try the default logger once more before cancelling the output...
                    if (useDefaultOnFail == true) {
                        try
                        {
                            defaultLogger.OutputEntry(logEntry);
                            return true;
                        }
                        catch
                        {
                        }
                    }
                    return false;
                }
            }
            catch { }
            return false;
        }

        /// <summary>
        /// Same entry as the logger-less Output, but sent through UseDefaultOnFail.
        /// </summary>
        public static bool Output(ILogger logger, object output_object)
        {
            try
            {
                //Create the log entry
                LogEntry le = new LogEntry(output_object, LogEntry.Type.Standard, System.DateTime.Now, null, 3);
                return UseDefaultOnFail(logger, le);
            }
            catch { }
            return false;
        }

        public static bool OutputHeader(ILogger logger, object output_object)
        {
            try
            {
                //Create the log entry
                LogEntry le = new LogEntry(output_object, LogEntry.Type.Header, System.DateTime.Now, null, 3);
                return UseDefaultOnFail(logger, le);
            }
            catch { }
            return false;
        }

        public static bool OutputImportant(ILogger logger, object output_object)
        {
            try
            {
                //Create the log entry
                LogEntry le = new LogEntry(output_object, LogEntry.Type.Important, System.DateTime.Now, null, 3);
                return UseDefaultOnFail(logger, le);
            }
            catch { }
            return false;
        }

        public static bool OutputWarning(ILogger logger, object output_object)
        {
            try
            {
                //Create the log entry
                LogEntry le = new LogEntry(output_object, LogEntry.Type.Warning, System.DateTime.Now, null, 3);
                return UseDefaultOnFail(logger, le);
            }
            catch { }
            return false;
        }

        public static bool OutputError(ILogger logger, object output_object)
        {
            try
            {
                //Create the log entry
                LogEntry le = new LogEntry(output_object, LogEntry.Type.Error, System.DateTime.Now, null, 3);
                return UseDefaultOnFail(logger, le);
            }
            catch { }
            return false;
        }


        public static ILogger GetDefaultLogger()
        {
            return defaultLogger;
        }

        public static void SetDefaultLogger(ILogger default_logger)
        {
            defaultLogger = default_logger;
        }

        /// <summary>
        /// Gives CommonApplicationData\Obrefen\InstallLogs\ with a trailing separator. If creating
        /// the folder fails, the path is still returned. If building the path fails, String.Empty
        /// is returned.
        /// </summary>
        public static string GetObrefenInstallLogFolder()
        {
            string installLogFolder = String.Empty;
            try
            {
                installLogFolder = (Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData)
                                         + System.IO.Path.DirectorySeparatorChar
                                         + "Obrefen" + System.IO.Path.DirectorySeparatorChar + "InstallLogs"
                                         + System.IO.Path.DirectorySeparatorChar);
                System.IO.Directory.CreateDirectory(installLogFolder);
            }
            catch (Exception) { }
            return installLogFolder;
        }

        /// <summary>
        /// Standard method for creating the defaultlogger from a Bootstrapper installer
        /// </summary>
        /// <param name="CalledFromBootstrapper"></param>
        /// <param name="PrereqTestRun"></param>
        /// <param name="cmdLine"></param>
        /// <returns></returns>
        public static bool SetDefaultLogger(bool CalledFromBootstrapper, bool PrereqTestRun, Dictionary<string,string> cmdLine
                                            , string productName, string productShortName, string productVersion)
        {
            try
            {
                // This local hides the static field. It only becomes the default through the
                // SetDefaultLogger call below.
                ILogger defaultLogger;
                // A prerequisite test run inside the bootstrapper writes a raw text log, to LOG if
                // that is given. Any other run starts an HTML log and merges the file named by LOG
                // into it.
                if (CalledFromBootstrapper == true && PrereqTestRun == true)
                {
                    // Default name: Obrefen_<productShortName>_<productVersion>_Prereq.txt in the
                    // install log folder.
                    defaultLogger = new RawEntryLogger((cmdLine.ContainsKey("LOG") ? cmdLine["LOG"] : Path.Combine(Logging.GetObrefenInstallLogFolder()
                    , String.Format("Obrefen_{0}_{1}_Prereq.txt", productShortName/*Prereq Test Run doesn't know about the main program*/, productVersion))));
                }
                else
                {
                    defaultLogger = new HTMLLogger(Path.Combine(Logging.GetObrefenInstallLogFolder()
                            , String.Format("Obrefen_{0}_{1}.html", productShortName, productVersion)));
                    ((HTMLLogger)defaultLogger).StartLog(productName + " Installer Logging");

                    // If a log file has been specified merge it with our new log file
                    if (cmdLine.ContainsKey("LOG"))
                    {
                        // Deleted only after its entries are merged; a failed merge keeps it. If
                        // deleting throws, the method returns false and the new logger is never
                        // made the default.
                        if (((HTMLLogger)defaultLogger).LoadLogFile(
                            new LogFileLoaders.RawEntryLogFileLoader(cmdLine["LOG"])))
                        {
                            File.Delete(cmdLine["LOG"]);
                        }
                   }
                }
                Logging.SetDefaultLogger(defaultLogger);
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Cleans up the default logger on the app domain's process exit
        /// </summary>
        public static void CleanUpOnExit(string productName, string productShortName)
        {
            // Registers a handler that runs at process exit, whatever logger is the default by
            // then. Only an HTMLLogger default gets the MSI merge and LoadDumpLog.
            AppDomain.CurrentDomain.ProcessExit += (sender, e) =>
            {
                ILogger defaultLogger = Logging.GetDefaultLogger();
                if (defaultLogger is HTMLLogger)
                {
                    HTMLLogger hLogger = (HTMLLogger)defaultLogger;
                    try
                    {
                        // The MSI log name comes from the HTML name. For example,
                        // Obrefen_App_1.0.html becomes Obrefen_App_1.0_MsiLog.txt. Every ".html"
                        // and every occurrence of productName in the path is replaced.
                        string msiLogName = hLogger.logFile.Replace(".html", "_MsiLog.txt");
                        msiLogName = msiLogName.Replace(productName, productShortName);
                        defaultLogger.Output("msiLogName: " + msiLogName);
                        if (System.IO.File.Exists(msiLogName))
                        {
                            // Merged first, then deleted, and kept if the merge fails. Any failure
                            // in this block is swallowed so that LoadDumpLog still runs.
                            if (hLogger.LoadLogFile(new LogFileLoaders.MSILogFileLoader(msiLogName)))
                            {
                                System.IO.File.Delete(msiLogName);
                            }
                        }
                    }
                    catch
                    {
                    }
                    hLogger.LoadDumpLog();
                }
            };
        }
    }
}
