using Obrefen.Installer.Platform.InfoLogging;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Diagnostics;

namespace Obrefen.Installer.Platform.Core
{
    public class CommandLine : LoggingClass
    {

        public static bool LOG_ARGS = true;

        /// <summary>
        /// Runs a command with no visible window and waits up to pvTimeOutSeconds. A timeout or a
        /// nonzero exit code throws when throwException is true; otherwise it is logged and -1 or
        /// the exit code is returned.
        /// </summary>
        public static int RunDOSCommand(string pvCmd, string pvArgs, string pvDirectory, int pvTimeOutSeconds = 60, bool throwException=true)
        {
            try
            {
                logger.Output("[RunDOSCommand]");
                logger.Output("pvCmd: " + pvCmd);
                logger.Output("pvDirectory: " + pvDirectory);
                logger.Output("pvTimeOut: " + pvTimeOutSeconds.ToString());
                logger.Output("throwException: " + throwException.ToString());

                ProcessStartInfo ProcessInfo;
                Process Process;

                ProcessInfo = new ProcessStartInfo();
                ProcessInfo.FileName = pvCmd;
                ProcessInfo.Arguments = pvArgs;
                ProcessInfo.CreateNoWindow = true;
                ProcessInfo.WindowStyle = ProcessWindowStyle.Hidden;
                if ((pvDirectory != null) && (pvDirectory.Length > 0))
                {
                    ProcessInfo.WorkingDirectory = pvDirectory;
                }

                Process = Process.Start(ProcessInfo);
                // WaitForExit returns after the timeout even if the process is still running, so
                // HasExited must be checked next; the process is not killed here and keeps running
                // after a timeout.
                Process.WaitForExit(1000 * pvTimeOutSeconds);
                if (!Process.HasExited)
                {
                    if (!throwException)
                        logger.OutputError("RunDOSCommand[Exception]: TimedOut Exceeded > " + pvTimeOutSeconds.ToString());
                    else
                        throw new Exception("RunDOSCommand[Exception]: TimedOut Exceeded > " + pvTimeOutSeconds.ToString());
                }
                // Reading ExitCode on a process that has not exited throws, so after a logged
                // timeout with throwException false, control goes to the catch block and returns
                // -1.
                if (Process.ExitCode != 0)
                {
                    if (!throwException)
                        logger.OutputError("RunDOSCommand[Exception]: ExitCode Returned:" + Process.ExitCode.ToString());
                    else
                        throw new Exception("RunDOSCommand[Exception]: ExitCode Returned:" + Process.ExitCode.ToString());
                }
                logger.Output("[RunDOSCommand] - Success");
                // A timed-out process never gets here without an exception first, so the -1 here
                // is only a fallback; the normal result is the process exit code.
                if (!Process.HasExited)
                    return -1;
                return Process.ExitCode;
            }
            catch (Exception ex)
            {
                logger.OutputError("RunDosCommand[throwing exception]: " + ex.Message);
                if (throwException)
                    throw;
                else
                    return -1;
            }
        }

        public static Dictionary<string, string> Parse(string commandLine)
        {
            var parameters = new Dictionary<string, string>();

            if (string.IsNullOrEmpty(commandLine))
            {
                return parameters;
            }

            // First get rid of all parameters that are in the MSBULK format: 
            // /v"PARAMNAME=\"PATH\TO\SOMEWHERE\SOMETHING.EXT\" PARAMNAME2=VALUE2 PARAMNAME3=\"PATH\TO\NOWHERE\AFAICT.EXT\""
            // That format errors the code below (though presumably it makes logical sense to the .NET way of doing things).
            // So I have to pull them out.
            // To do that:
            //  1. Find where the /v" starts (I have to ignore the first characters because of another bug in this .NET regex stuff).
            //  2. Keep going until I find a " that's not preceded by a backslash, and remember that section of the string
            // Then I have to modify the string to strip out the /v and leading/trailing quotes (while keeping the internal quotes and the rest of the string)

            // Have to use a regex because: C# (http://msdn.microsoft.com/en-us/library/az24scfc.aspx)
            // Note that this is a negative look ahead (?!)
            string pattern = @"/v""(?:(?!/v).)*?[^\\]""";
            // The pattern is matched again after each rewrite, because removing one /v" block
            // moves the positions of every later match.
            var matchVs = Regex.Matches(commandLine, pattern);
            if (matchVs.Count > 0)
            {
                do
                {
                    var matchV = matchVs[0];
                    string before = commandLine.Substring(0, matchV.Index);
                    string after = commandLine.Substring(
                        matchV.Index + matchV.Length,
                        commandLine.Length - (matchV.Index + matchV.Length));
                    // Escaped quotes inside the block become plain quotes, so the key=value regex
                    // below sees a quoted value. The block has 3 leading characters (/v") and 1
                    // trailing quote, and these are removed next.
                    string middle = matchV.Value.Replace("\\\"", "\"");
                    // Strip the last quote
                    middle = middle.Remove(middle.Length - 1, 1);
                    // And the first /v"
                    middle = middle.Remove(0, 3);
                    commandLine = before + middle + after;
                    matchVs = Regex.Matches(commandLine, pattern);

                } while (matchVs.Count > 0);
            }

            // A match is either key=value, where the value is unquoted and runs to the next
            // whitespace, or quoted with no inner quotes, or a bare word used as a flag.
            var matches = Regex.Matches(commandLine, "/?" + // /
                                                     "((\\w+" + // enter key name
                                                       "=" + // =
                                                       "(([^\"\\s](\\S)*(\\s)*)|" + // enter key value
                                                      "(\"[^\"]+\")))|" + // enter key value within quotes
                                                     "(\\w+))"); // flag (no value)
            foreach (Match match in matches)
            {
                try
                {
                    // Quotes are removed and the split is on the first '=' only, so a value such
                    // as a=b=c keeps "b=c". A key that appears again overwrites the earlier value.
                    if (match.Value.Contains("="))
                    {
                        string[] splitByEquals = match.Value.Replace("\"", "").Split(
                           new char[] { '=' }, 2);
                        parameters[splitByEquals[0].TrimStart('/')] = splitByEquals[1].Trim();
                    }
                    else if (match.Value.StartsWith("/"))
                    {
                        parameters[match.Value.TrimStart('/')] = "true";
                    }
                }
                catch { continue; }
            }

            return parameters;
        }


        public static int? GetLCIDFromCommandLine(string EnvCommandLine)
        {
            // The first pattern needs "/L"; the second also accepts a bare "L" before four digits,
            // e.g. "L1036" gives 1036. A null command line makes Regex throw, and the catch turns
            // that into null.
            string LCIDRegex = @"/L\s?\d{4}\s*";
            string LCIDRegex2 = @"L\s?\d{4}\s*";

            try
            {
                Match m = Regex.Match(EnvCommandLine, LCIDRegex);
                if (m.Success)
                    return Convert.ToInt32(m.Value.Replace("/L", "").Trim());
                m = Regex.Match(EnvCommandLine, LCIDRegex2); //Attempt on second pattern to see if command line uses forward slashes or not
                if (m.Success)
                    return Convert.ToInt32(m.Value.Replace("L", "").Trim());
            }
            catch { } //failed to convert LCID intp Integer value
            return null;
        }
        
   
    }
}
