using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;

namespace Obrefen.Workplace.PrintUtil
{
    /// <summary>
    /// Package Execution Processor class.
    /// </summary>
    public class MicrosoftPackageProcessor
    {
        /// <summary>
        /// Gets the name of the server.
        /// </summary>
        /// <value>
        /// The name of the server.
        /// </value>
        private static string ServerName = System.Environment.MachineName.ToString();
        /// <summary>
        /// The result
        /// </summary>
        public static StringBuilder Result = new StringBuilder();
        /// <summary>
        /// The error exit
        /// </summary>
        public bool errorExit = false;
        /// <summary>
        /// Initializes a new instance of the <see cref="MicrosoftPackageProcessor"/> class.
        /// </summary>
        /// <param name="logger">The logger.</param>
        public MicrosoftPackageProcessor(IPrintUtilLogger logger)
        {
            Log = logger;
        }

        /// <summary>
        /// Gets or sets the log.
        /// </summary>
        /// <value>
        /// The log.
        /// </value>
        public IPrintUtilLogger Log
        {
            set
            {
                PrintUtilLogger.SetLogger(value);
            }
        }

        /// <summary>
        /// Initializes the command.
        /// </summary>
        /// <param name="command">The command.</param>
        /// <returns>PrintUtilStatusCodes</returns>
        public PrintUtilStatusCodes ExecuteCommand(string command)
        {
            try
            {
                // This is the system folder, for example C:\Windows\System32. It is used both as
                // the working directory and to locate RUNDLL32.
                string path = System.Environment.GetFolderPath(Environment.SpecialFolder.System);
                ProcessStartInfo startInfo = new ProcessStartInfo();
                startInfo.RedirectStandardOutput = true;
                startInfo.UseShellExecute = false;
                startInfo.CreateNoWindow = true;
                startInfo.RedirectStandardOutput = true; startInfo.UseShellExecute = false;
                startInfo.CreateNoWindow = true;
                startInfo.WorkingDirectory = path;
                startInfo.FileName = path + "/RUNDLL32";
                startInfo.Arguments = command;
                startInfo.UseShellExecute = false;
                Process exeProcess = new Process { StartInfo = startInfo };
                // Runs synchronously. Output is read only after the process exits.
                exeProcess.Start();
                exeProcess.WaitForExit();
                string result = exeProcess.StandardOutput.ReadToEnd();
                PrintUtilLogger.LogInfo(string.Format("Printer Rename is completed with result {0}", result));
                // Returns None whenever the process starts, whatever it did. Callers confirm the
                // effect by enumerating printers again.
                return PrintUtilStatusCodes.None;
            }
            catch (Exception e)
            {
                PrintUtilLogger.LogError("Microsoft package execution failed for Printer Rename." + e.Message.ToString());
                return PrintUtilStatusCodes.PrinterRenameFailed;
            }
        }

        /// <summary>
        /// Initializes the Microsoft package.
        /// </summary>
        /// <param name="command">The command.</param>
        /// <param name="commandType">Type of the command.</param>
        /// <returns>PrintUtilStatusCodes</returns>
        public PrintUtilStatusCodes ExecuteMicrosoftPackage(string command, MicrosoftPackageExecutionType commandType, string directoryPath, string printerOrPrinterDriverName)
        {
            if (string.IsNullOrEmpty(command) == false)
            {
                // Result is static and shared by all instances. It is cleared per call, so it
                // holds only the latest run's output.
                Result.Clear();
                string path = Environment.ExpandEnvironmentVariables(@"%Windir%\System32\spool\tools\");

                ProcessStartInfo startInfo = new ProcessStartInfo(
                string.Format(
                    "{0}{1}", path, "Printbrm.exe"), command);
                startInfo.RedirectStandardOutput = true;
                startInfo.UseShellExecute = false;
                startInfo.CreateNoWindow = true;

                System.Diagnostics.Process process = new Process();
                process.OutputDataReceived += new DataReceivedEventHandler(OutputDataReceived);
                process.ErrorDataReceived += new DataReceivedEventHandler(ErrorDataReceived);
                process.StartInfo = startInfo;
                process.Start();
                process.BeginOutputReadLine();
                // The exit code is not checked. Success is decided below for each command type,
                // from the file system or the printer list.
                process.WaitForExit();
                bool status = false;

                switch (commandType)
                {
                    case MicrosoftPackageExecutionType.GenerateBackupFile:
                        if (Directory.Exists(directoryPath))
                        {
                            // The backup file is expected to be named after this machine, matching
                            // the GenerateBackupFile command template.
                            var file = new FileInfo(string.Format(@"{0}\{1}.printerExport", directoryPath, Environment.MachineName.ToString()));
                            status = file.Exists && file.Length > 0;
                        }

                        if (!status)
                        {
                            PrintUtilLogger.LogInfo("PrintBrm Command Validation [GenerateBackupFile] Failed : directoryPath or printerExport File does not exist");

                        }
                        break;

                    case MicrosoftPackageExecutionType.UnPackBackupFile:
                        if (Directory.Exists(directoryPath))
                        {

                            // The appSettings key UnpackFolderFiles must exist, or this throws. It
                            // is a comma-separated list. Entries are trimmed and resolved under
                            // directoryPath.
                            var filesAndFolders = ConfigurationManager.AppSettings["UnpackFolderFiles"].ToString().Split(',');
                            int found = 0;
                            foreach (var ff in filesAndFolders)
                            {
                                var filePath = Path.Combine(directoryPath, ff.Trim());
                                if (File.Exists(filePath) || Directory.Exists(filePath))
                                {
                                    found++;
                                }
                                else if (string.Compare(ff.Trim(), "PRTPROCS", StringComparison.InvariantCultureIgnoreCase) == 0)
                                {
                                    found++;
                                }

                            }
                            status = found == filesAndFolders.Length;
                        }

                        if (!status)
                        {
                            PrintUtilLogger.LogInfo("PrintBrm Command Validation [UnPackBackupFile] Failed : directoryPath does not exist or  Required Unpack Files/Folder Missing");
                        }
                        break;

                    case MicrosoftPackageExecutionType.RePackDefinitionFile:
                        if (Directory.Exists(directoryPath))
                        {
                            var file = new FileInfo(Path.Combine(directoryPath, printerOrPrinterDriverName));
                            status = file.Exists && file.Length > 0;
                        }

                        if (!status)
                        {
                            PrintUtilLogger.LogInfo("PrintBrm Command Validation [RePackDefinitionFile] Failed : directoryPath or packaged File does not exist");
                        }
                        break;

                    case MicrosoftPackageExecutionType.RestoreBackupFile:
                        // For a restore, directoryPath is the package file itself, not a folder.
                        if (new FileInfo(directoryPath).Exists)
                        {
                            // Printbrm runs a second time only when the printer is already listed
                            // after the first run. The final status requires the printer to still
                            // be listed afterwards.
                            status = Winspool.EnumLocalPrinters().Where(t => t.pPrinterName == printerOrPrinterDriverName).Any();

                            if (status)
                            {
                                System.Diagnostics.Process process2 = new Process();
                                process2.OutputDataReceived += new DataReceivedEventHandler(OutputDataReceived);
                                process2.ErrorDataReceived += new DataReceivedEventHandler(ErrorDataReceived);
                                process2.StartInfo = startInfo;
                                process2.Start();
                                process2.BeginOutputReadLine();
                                process2.WaitForExit();
                                
                                status = Winspool.EnumLocalPrinters().Where(t => t.pPrinterName == printerOrPrinterDriverName).Any();
                            }
                        }

                        if (!status)
                        {
                            PrintUtilLogger.LogInfo("PrintBrm Command Validation [RestoreBackupFile] Failed : directoryPath does not exist or Driver install failed");
                        }
                        break;
                    default:
                        break;
                }

                if (status == true)
                {
                    PrintUtilLogger.LogInfo("Microsoft package execution completed.");
                    return PrintUtilStatusCodes.None;
                }
                else
                {
                    PrintUtilLogger.LogError("Microsoft package execution failed.");
                    return PrintUtilStatusCodes.PackageExecutionFailed;
                }
            }
            else
            {
                PrintUtilLogger.LogError("Microsoft package execution failed with null command.");

                return PrintUtilStatusCodes.PackageExecutionFailed;
            }
        }

        /// <summary>
        /// Outputs the data received.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="DataReceivedEventArgs" /> instance containing the event data.</param>
        private void OutputDataReceived(object sender, DataReceivedEventArgs e)
        {
            Result.Append(e.Data + "\n");
            PrintUtilLogger.LogInfo(e.Data + "\n");
        }

        /// <summary>
        /// Errors the data received.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="DataReceivedEventArgs" /> instance containing the event data.</param>
        private void ErrorDataReceived(object sender, DataReceivedEventArgs e)
        {
            PrintUtilLogger.LogError(e.Data + "\n");

            // Error output is not redirected or read, so this flag may never be set. Nothing in
            // this class reads it.
            errorExit = true;
        }

        /// <summary>
        /// Gets the microsoft package execution command.
        /// </summary>
        /// <param name="executionType">Type of the execution.</param>
        /// <returns></returns>
        public string GetMicrosoftPackageExecutionCommand(MicrosoftPackageExecutionType executionType)
        {
            switch (executionType)
            {
                case MicrosoftPackageExecutionType.GenerateBackupFile:
                    // Placeholders: {0} is the machine name and {1} is the target folder. This
                    // matches the file name checked in GenerateBackupFile.
                    return " -b -f \"{1}\\{0}.printerExport\" -o force";

                case MicrosoftPackageExecutionType.RePackDefinitionFile:
                    return " -b -d \"{0}\" -f  \"{1}\" -o force";

                case MicrosoftPackageExecutionType.UnPackBackupFile:
                    // The package is unpacked into an "Unpack" subfolder of {1}. That is the
                    // folder the UnpackFolderFiles check should receive.
                    return " -r -f \"{0}\" -d \"{1}\\Unpack\"";


                case MicrosoftPackageExecutionType.RestoreBackupFile:
                    // {0} is the package file path, inserted in quotes.
                    return " -r -f \"{0}\" -o force";
                default:
                    return null;
            }
        }
    }
}
