using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Management;
using System.ServiceProcess;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Win32;
using Obrefen.Installer.Platform.InfoLogging;

namespace Obrefen.Installer.Platform.Core.Prerequisites
{
	/// <summary>
	/// Wraps Dism.exe to turn on Windows optional features. Success is taken from the tail of the
	/// DISM log as well as from exit codes, because the log can show a result before the process
	/// ends.
	/// </summary>
	public class WindowsFeaturesUsingDism : LoggingClass
	{
		public static string DismExe = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.System), "Dism.exe");
        /// <summary>
        /// 0 and 3010 are the exit codes treated as acceptable. RunDismEnableFeature returns true
        /// when the exit code matches one of them.
        /// </summary>
        private static int[] ExitCodes = new int[] { 0, 3010 };

        /// <summary>
        /// Starts one DISM run for all features and does not wait for it. It then polls the log for
        /// each feature in turn, so the per-feature timeouts add up. The callback gets the feature
        /// name, a result code and the feature's index in the list.
        /// </summary>
        public static void EnableFeatures(List<string> Features, Action<string, long,int> FeatureEnabledCallback)
        {
            try
            {
                logger.Output("[EnableFeatures]");
                // List<string>.ToString() prints the type name, not the feature names.
                logger.Output(string.Format("FeatureNames: {0}", Features.ToString()));

                string args = " /online /Enable-Feature";
                foreach (string f in Features)
                {
                    args += string.Format(" /FeatureName:{0}",f);
                }

                args += " /NoRestart /English";

                var startInfo = new ProcessStartInfo
                {
                    FileName = DismExe,
                    Arguments = args,
                    CreateNoWindow = true,
                    WindowStyle = ProcessWindowStyle.Hidden,
                    UseShellExecute = false
                };

                // The process handle is not kept. Completion is seen only through the log, never
                // through the exit code.
                Process.Start(startInfo);


                for (var i = 0; i < Features.Count; i++)
                {
                    // Allows up to 300 seconds per feature, polling every 2 seconds, so at most
                    // 150 log scans per feature.
                    int Timeout = 300;
                    int CurrentPeriod = 0;
                    int WaitBetweenCalls = 2;
                    while (CurrentPeriod < Timeout)
                    {
                        Task<DismLogTestResult> dismlogTask = GetDismLogTestTask(Features[i]);
                        dismlogTask.Start();
                        dismlogTask.Wait();
                        if (dismlogTask.Result != null && dismlogTask.Result.Success)
                        {
                            FeatureEnabledCallback(Features[i], dismlogTask.Result.ErrorCode, i);
                            break;
                        }

                        Thread.Sleep(WaitBetweenCalls * 1000);
                        CurrentPeriod += WaitBetweenCalls;
                    }

                    // Reaches the limit only when no log match was found. A break leaves
                    // CurrentPeriod below Timeout, so the timeout code is not also reported.
                    if (CurrentPeriod >= Timeout)
                    {
                        FeatureEnabledCallback(Features[i], 7272L, i);
                    }
                }

            }
            catch (Exception ex)
            {
                logger.OutputError("[InstallSilently]exception: " + ex.Message);
            }
        }
		/// <summary>
		/// Enable a Windows Feature using DISM and wait timeout for result  
		/// </summary>
		/// <param name="FeatureName"></param>
		/// <param name="Timeout">Timeout in seconds</param>
		/// <param name="WaitBetweenCalls">Wait time between attempts to get status in seconds</param>
		/// <returns>Boolean - Success</returns>
		public static bool EnableFeature(string FeatureName, ref long ErrorCode, int Timeout = 120, int WaitBetweenCalls = 10)
		{
			try
			{
				logger.Output("[EnableFeature]");
				logger.Output(string.Format("FeatureName: {0}", FeatureName));
				logger.Output(string.Format("Timeout: {0}", Timeout.ToString()));
				logger.Output(string.Format("WaitBetweenCalls: {0}", WaitBetweenCalls.ToString()));

				// Trimmed after logging, so the log shows the name as passed in.
				FeatureName = FeatureName.Trim();
				bool result = true;
				long eCode = 0;
				logger.Output(string.Format("launch dism"));
				bool dismResult = RunDismEnableFeature(string.Format(" /online /Enable-Feature /FeatureName:{0} /NoRestart /English", FeatureName), FeatureName, Timeout, out eCode);
                logger.Output(string.Format("Call to dism returned"));
				logger.Output(string.Format("Dism result was: {0}", dismResult.ToString()));
				logger.Output(string.Format("Dism eCode was: {0}", eCode.ToString()));

				if (dismResult)
				{
					ErrorCode = eCode;
					return result;
				}

				// The WaitBetweenCalls parameter is used as the total extra wait in seconds, with
				// polls every 2 seconds. With the default of 10 that gives about five polls.
				int WaitBetweenCallsNew = 2;
				logger.Output(string.Format("Launching {0} second wait: ", WaitBetweenCalls.ToString()));
				logger.Output(string.Format("Sleeping for {0} seconds: ", WaitBetweenCallsNew));
				//stop waiting once it's been enabled
				int CurrentPeriod = 0;
				do
				{
					Task<DismLogTestResult> task = GetDismLogTestTask(FeatureName);
					task.Start();
					task.Wait();
					if (task.Result != null && task.Result.Success)
					{
						ErrorCode = task.Result.ErrorCode;
						return result;
					}
					Thread.Sleep(WaitBetweenCallsNew * 1000);
					CurrentPeriod += WaitBetweenCallsNew;
				}
				while (CurrentPeriod < WaitBetweenCalls);

				// A last check of the real feature state. It covers a log that rolled over or
				// wording that did not match.
				if (IsFeatureEnabled(FeatureName))
				{
					logger.Output(string.Format("{0} is installed", FeatureName));
				}
				else
				{
					logger.OutputError("Dism ran, IsInstalled evaluated to false");
					ErrorCode = eCode;
					result = false;
				}


				return result;

			}
			catch (Exception ex)
			{
				logger.OutputError("[InstallSilently]exception: " + ex.Message);
			}
			return false;
		}

		/// <summary>
		/// Returns a cold task, so the caller must Start it. The result is never null. Success is
		/// true only when a decisive log line was found, and any exception gives Success false with
		/// code 0.
		/// </summary>
		internal static Task<DismLogTestResult> GetDismLogTestTask(string featureName)
		{
			return new Task<DismLogTestResult>(() =>
			{
				DismLogTestResult r = new DismLogTestResult();
				r.Success = false;
				r.ErrorCode = 0;
				try
				{
					long MaxReadBytes = 50 * 1024; //50KB

					//find up to the last 50KB of the DISM log file
					string DismLogPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Windows), "Logs", "DISM", "dism.log");
					if (File.Exists(DismLogPath))
					{
						// Reads at most 50 KB from the end of the current log. If dism.log is 20
						// KB, all 20 KB are read and up to 30 KB more may come from dism.log.bak.
						long numBytesToRead = Math.Min(new FileInfo(DismLogPath).Length, MaxReadBytes);
						long resultCode = 0;
						if (TestEndOfDismLogFile(DismLogPath, numBytesToRead, featureName, out resultCode))
						{
							r.ErrorCode = resultCode;
							r.Success = true;
							return r;
						}
						// Whatever is left of the 50 KB budget goes to the rotated backup log. A
						// match may span the point where the log rotated.
						MaxReadBytes -= numBytesToRead;
					}

					//if there are remaining bytes, test the previous log file
					if (MaxReadBytes > 0)
					{
						string backupDismLogPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Windows), "Logs", "DISM", "dism.log.bak");
						if (File.Exists(backupDismLogPath))
						{
							long numBytesToRead = Math.Min(new FileInfo(backupDismLogPath).Length, MaxReadBytes);
							long resultCode = 0;
							if (TestEndOfDismLogFile(backupDismLogPath, numBytesToRead, featureName, out resultCode))
							{
								r.ErrorCode = resultCode;
								r.Success = true;
								return r;
							}
						}
					}

				}
				catch (Exception)
				{
					r.Success = false;
					r.ErrorCode = 0;
				}

				return r;

			});
		}

		internal class DismLogTestResult
		{
			public bool Success;
			public long ErrorCode;
		}

		/// <summary>
		/// Test whether the log file indicates that the feature has been installed or added to a queue to install
		/// </summary>
		/// <param name="filePath"></param>
		/// <param name="bytes"></param>
		/// <param name="featureName"></param>
		/// <returns></returns>
		public static bool TestEndOfDismLogFile(string filePath, long bytes, string featureName, out long errorCode)
		{
			// FileShare.ReadWrite lets the file be read while DISM still has it open for writing.
			using (FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
			using (var reader = new StreamReader(fs, System.Text.Encoding.Default))
			{
				bool sessionReqRestart = false;
				// Seeks back from the end, so the first line read may be partial. A partial line
				// simply fails to match. `bytes` must not exceed the file length or the seek lands
				// before the start.
				reader.BaseStream.Seek(0 - bytes, SeekOrigin.End);
				List<string> lines = new List<string>();
				string line;
				while ((line = reader.ReadLine()) != null)
				{
					lines.Add(line);
				}
				// Newest first, so the most recent outcome for the feature wins over older
				// sessions.
				lines.Reverse();
				foreach (string l in lines)
				{
					if (l.ToLower().Contains(featureName.ToLower()) && l.ToLower().Contains("being mapped to dism state 7(dism_install_state_installed)"))
					{
						//installed!
						errorCode = 0;
						logger.OutputImportant("[DISM] " + featureName + " found enabled in log");
						return true;
					}
					else if (l.ToLower().Contains(featureName.ToLower()) && l.ToLower().Contains("being mapped to dism state 6(dism_install_state_installrequested)"))
					{
						//install pending restart
						if (sessionReqRestart) //only use this result if we're sure it's for the operation we're testing
						{
							errorCode = 3010;
							logger.OutputImportant("[DISM] " + featureName + " found enabled in log with reboot required");
							return true;
						}
					}
					if (l.ToLower().Contains("starting dism.exe session"))
					{
						sessionReqRestart = false;
					}
					if (l.ToLower().Contains("reboot required=yes"))
					{
						sessionReqRestart = true;
					}
					if (l.ToLower().Contains("feature name " + featureName.ToLower() + " is unknown"))
					{
						//feature name unknown (sometimes during hotfix installations before reboot)
						errorCode = 0x800f080C;
						logger.OutputImportant("[DISM] " + featureName + " is unknown");
						return true;
					}
                    if (l.ToLower().Contains("parent features must be enabled before this feature can be enabled. \"" + featureName.ToLower() + "\""))
                    {
                        //parent features have to be enabled first
                        errorCode = 0x80070032;
                        logger.OutputImportant("[DISM] " + featureName + " requires parent features to be enabled first");
                        return true;
                    }
                }
			}
			errorCode = 0;
			return false;
		}

		/// <summary>
		/// Executes and waits for the DISM command, returns true or false for success
		/// </summary>
		public static bool RunDismEnableFeature(string DismArgs, string featureName, int timeOutSeconds, out long ErrorCode)
		{

			logger.Output("[RunDism]");
			logger.Output(string.Format("DismArgs: {0}", DismArgs));
			logger.Output(string.Format("timeOutSeconds: {0}", timeOutSeconds.ToString()));
			try
			{
				var startInfo = new ProcessStartInfo
				{
					FileName = DismExe,
					Arguments = DismArgs,
					CreateNoWindow = true,
					WindowStyle = ProcessWindowStyle.Hidden,
					UseShellExecute = false
				};

				using (var proc = Process.Start(startInfo))
				{
					int dismLogTimeout = 2;
					int remainingSeconds = timeOutSeconds;

					bool processExited = false;
					while (remainingSeconds > 0)
					{
						// The last slice is shortened so the total wait never passes
						// timeOutSeconds. With 5 seconds the slices are 2, 2 and 1.
						int currentPeriod = Math.Min(dismLogTimeout, remainingSeconds);

						Task<DismLogTestResult> dismlogTask = GetDismLogTestTask(featureName);
						dismlogTask.Start();

						// Waiting for the process runs alongside the log scan. A log hit returns
						// at once without waiting for DISM to exit.
						Task processTask = new Task(() =>
						{
							try
							{ proc.WaitForExit(currentPeriod * 1000); }
							catch (Exception) { } return; });
						processTask.Start();

						dismlogTask.Wait();
						if (dismlogTask.Result != null && dismlogTask.Result.Success)
						{
							ErrorCode = dismlogTask.Result.ErrorCode;
							return true;
						}

						// After the process has exited, one more log scan runs before the loop
						// stops, to catch lines written at the end.
						if (processExited)
						{
							break;
						}

						processTask.Wait();

						if (proc.HasExited)
						{
							processExited = true;
						}

						remainingSeconds -= currentPeriod;
					}

					// If the timeout passes while DISM is still running, reading ExitCode throws.
					// The catch then sets code 0x16.
					ErrorCode = (long)proc.ExitCode;
					logger.Output("ExitCode: " + ErrorCode);
					foreach (int eCode in ExitCodes)
					{
						logger.Output(string.Format("Comparing to: {0}", eCode.ToString()));
						if (eCode == proc.ExitCode)
						{
							logger.Output("Exit code criteria met");
							return true;//exit criteria- how can we tell whether a restart is needed from here?
						}
					}
				}
			}
			catch (Exception ex)
			{
				logger.OutputError("[Dism.Run] - Exception: " + ex.Message);
				ErrorCode = 0x16;//bad command or file name
			}

			return false;
		}
		/// <summary>
		/// Find Property in Feature Info
		/// </summary>
		/// <param name="ItemName">Feature (online) info field to grab</param>
		/// <returns></returns>
		public static string GetFeatureItemValue(string FeatureName, string ItemName)
		{
			logger.Output("[GetFeatureItemValue]");
			logger.Output(string.Format("FeatureName: {0}", FeatureName));
			logger.Output(string.Format("ItemName: {0}", ItemName));
			logger.Output(string.Format("DismExe: {0}", DismExe));
			try
			{
				foreach (string item in GetInfo(FeatureName))
				{
					logger.Output(string.Format("item: {0}", item));
					// This is a prefix match, so an ItemName of "State" would also match any line
					// that begins with "State...".
					if (!string.IsNullOrEmpty(item) && item.StartsWith(ItemName, true, System.Globalization.CultureInfo.InvariantCulture))
					{
						logger.Output(string.Format("Returning: {0}", item.Substring(item.IndexOf(":") + 1).Trim()));
						return item.Substring(item.IndexOf(":") + 1).Trim();
					}
				}
			}
			catch (Exception ex)
			{
				logger.OutputError("[GetFeatureItemValue]exception: " + ex.Message);
			}
			logger.OutputImportant("Returning nostate");
			return "nostate";
		}
		/// <summary>
		/// Get Feature Info
		/// </summary>
		/// <returns>string array of feature state info</returns>
		public static string[] GetInfo(string FeatureName)
		{
			logger.OutputImportant("[GetInfo]");
			logger.OutputImportant(string.Format("FeatureName: {0}", FeatureName));
			try
			{
				var startInfo = new ProcessStartInfo
				{
					FileName = DismExe,
					Arguments = string.Format("/online /get-featureinfo /featurename:{0} /English", FeatureName),
					UseShellExecute = false,
					CreateNoWindow = true,
					RedirectStandardOutput = true
				};
				string stringResult = string.Empty;
				using (var proc = Process.Start(startInfo))
				{
					stringResult = proc.StandardOutput.ReadToEnd();
					proc.WaitForExit();
					logger.Output(string.Format("Process exited with code: {0}", proc.ExitCode));
				}
				// Lines are split on CRLF and empty lines are dropped. Any failure gives an empty
				// array.
				return stringResult.Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
			}
			catch (Exception ex)
			{
				logger.OutputError("[GetInfo]exception: " + ex.Message);
			}
			return new string[0];
		}
		/// <summary>
		/// Get Features list
		/// </summary>
		/// <returns>string array of features</returns>
		public static string[] GetFeatures()
		{
			logger.Output("[GetFeatures]");
			try
			{
				var startInfo = new ProcessStartInfo
				{
					FileName = DismExe,
					Arguments = string.Format("/online /get-features /English"),
					UseShellExecute = false,
					CreateNoWindow = true,
					RedirectStandardOutput = true
				};
				string stringResult = string.Empty;
				using (var proc = Process.Start(startInfo))
				{
					stringResult = proc.StandardOutput.ReadToEnd();
					proc.WaitForExit();
					logger.Output(string.Format("Process exited with code: {0}", proc.ExitCode));
				}
				return stringResult.Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
			}
			catch (Exception ex)
			{
				logger.OutputError("[GetFeatures]exception: " + ex.Message);
			}
			return new string[0];
		}
		/// <summary>
		/// Identifies if a Windows Feature is Enabled
		/// </summary>
		/// <param name="FeatureName"></param>
		/// <returns>sucess - bool</returns>
		public static bool IsFeatureEnabled(string FeatureName)
		{
			logger.Output("[IsFeatureEnabled]");
			logger.Output(string.Format("FeatureName: {0}", FeatureName));
			// Compared without regard to case. "nostate" counts as not enabled.
			return string.Compare(GetFeatureItemValue(FeatureName, "State"), "Enabled", true) == 0;
		}
		/// <summary>
		/// Identifies if a Windows Feature is Enabled using the Windows Management Instrumentation
		/// </summary>
		/// <param name="featureName"></param>
		/// <returns></returns>
		public static bool IsFeatureEnabledWMI(string featureName)
		{
			// Backslashes and single quotes are escaped so the name stays inside the WQL string
			// literal. installstate = 1 selects features that are enabled.
			string safeName = (featureName ?? string.Empty).Replace("\\", "\\\\").Replace("'", "\\'");
			ObjectQuery query = new System.Management.ObjectQuery("select * from win32_optionalfeature where name = '" + safeName + "' AND installstate = 1");
			try
			{
				return RunWmiQuery(query).Count > 0;
			}
			catch (Exception e)
			{
				throw new AggregateException("An unexpected exception occurred while querying the OS for installed windows features. See inner exception for details.", new List<Exception>() { e });
			}
		}
		/// <summary>
		/// Identifies whether a comma separated list of Windows Features are enabled
		/// </summary>
		/// <param name="CommaSepFeatures"></param>
		/// <param name="DismExe"></param>
		/// <returns>true or false </returns>
		public static bool AreFeaturesEnabled(string CommaSepFeatures, string DismExe)
		{
			logger.Output("AreFeaturesEnabled");
			//Check for roles in comma-sep string	
			bool isInstalled = true;
			try
			{
				string[] features = GetFeatures();
				foreach (string feature in CommaSepFeatures.Split(','))
				{
					// Relies on the /English output format: a "Feature Name : X" line followed
					// directly by its "State : ..." line. A feature that does not appear in the
					// output counts as not enabled.
					int FeatureIndex = Array.IndexOf(features, "Feature Name : " + feature);
					if (FeatureIndex > -1)
					{
						// If the name is on the last line, this index is past the end. The
						// exception is caught and the result is false.
						if (features[FeatureIndex + 1].Contains("Disabled"))
						{
							isInstalled = false;
							break;
						}
					}
					else
					{
						isInstalled = false;
						break;
					}
				}
			}
			catch (Exception ex)
			{
				logger.OutputError("[AreFeaturesEnabled]exception: " + ex.Message);
				isInstalled = false;
			}
			return isInstalled;
		}

		/// <summary>
		/// retrieves WQL query using wmi
		/// </summary>
		/// <param name="query"></param>
		/// <returns></returns>
		private static ManagementObjectCollection RunWmiQuery(ObjectQuery query)
		{
			try
			{
				using (var searcher = new ManagementObjectSearcher(query))
				{
					return searcher.Get();
				}
			}
			catch (Exception e)
			{
				throw new AggregateException("An unexpected exception occurred while running WMI Query. See inner exception for details.", new List<Exception>() { e });
			}
		}
	}
}
