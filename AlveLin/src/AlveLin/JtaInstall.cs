using System;
using System.IO;
using System.Net;
using System.Diagnostics;
using System.Collections.Generic;

using BRAVEBEX;
using AlveLin.Business.WIX;

namespace AlveLin
{
    /// <summary>
    /// Builds the job-tracking client installers on install and publishes them under
    /// InstallDir\JobTracking, carrying the web service address or the settings of an earlier
    /// deployment.
    /// </summary>
    class JtaInstall : InstallTask
    {
        static AlveLin.Business.WIX.Log log = new AlveLin.Business.WIX.Log();
        String MsiFileName = "Obrefen Device Manager - Job Tracking.msi";
        String Msi64FileName = "Obrefen Device Manager - Job Tracking64.msi";
        String JtaInstallerExe  = "XDMJobTrackingInstaller.exe";
        String JtaInstallerExe64  = "XDMJobTrackingInstaller64.exe";
        /// <summary>
        /// InstallDir is expected to end with a backslash, which GetParams appends, so plain
        /// concatenation here gives a valid path.
        /// </summary>
        private string JobTrackingDirectory { get { return inputParams.InstallDir + "JobTracking"; } }

        private string ClientRootDirectory { get { return JobTrackingDirectory + Path.DirectorySeparatorChar + "XDMJobTracking"; } }

        /// <summary>
        /// Source folders under XDMJobTracking are deleted by DoCleanUp once the installers have
        /// been copied out.
        /// </summary>
        private string ClientDirectory { get { return JobTrackingDirectory + Path.DirectorySeparatorChar + "XDMJobTracking" + Path.DirectorySeparatorChar + "Client"; } }

        private string Client64Directory { get { return JobTrackingDirectory + Path.DirectorySeparatorChar + "XDMJobTracking" + Path.DirectorySeparatorChar + "Client64"; } }

        private string SourceMsiFilePath { get { return ClientDirectory + Path.DirectorySeparatorChar + MsiFileName ; } }

        /// <summary>
        /// Both source folders hold an msi with the same file name; only the published 64-bit copy
        /// gets a distinct name, so published files never overwrite each other.
        /// </summary>
        private string SourceMsi64FilePath { get { return Client64Directory + Path.DirectorySeparatorChar + MsiFileName; } }

        private string DestinationMsiFilePath { get { return JobTrackingDirectory + Path.DirectorySeparatorChar + MsiFileName; } }

        private string DestinationMsi64FilePath { get { return JobTrackingDirectory + Path.DirectorySeparatorChar + Msi64FileName; } }

        private string SourceExeFilePath { get { return ClientDirectory + Path.DirectorySeparatorChar + JtaInstallerExe; } }

        private string SourceExe64FilePath { get { return Client64Directory + Path.DirectorySeparatorChar + JtaInstallerExe64; } }

        private string DestinationExeFilePath { get { return JobTrackingDirectory + Path.DirectorySeparatorChar + JtaInstallerExe; } }

        private string DestinationExe64FilePath { get { return JobTrackingDirectory + Path.DirectorySeparatorChar + JtaInstallerExe64; } }


        private string MakeInstallerExePath { get { return inputParams.InstallDir + "bin" + Path.DirectorySeparatorChar + "makepackage.exe"; } }

        private string StubInstallerExePath { get { return inputParams.InstallDir + "bin" + Path.DirectorySeparatorChar + "setupstub.exe"; } }

        public JtaInstall(BRAVEBEXParamters inputParams_)
            : base(inputParams_)
        {

        }

        /// <summary>
        /// Returns false for any operation type other than Install or Remove, so Create, Upgrade or
        /// CheckExists runs stop the task list.
        /// </summary>
        public override bool PerformTask()
        {
            if (inputParams.operationType == OperationType.Install)
            {
                // A published msi left by an earlier run marks this as an upgrade, and its stored
                // properties are carried over instead of writing a fresh address.
                if (File.Exists(DestinationMsiFilePath))
                {
                    return DoInstall(true);
                }
                else
                {
                    return DoInstall(false);
                }
            }
            else if (inputParams.operationType == OperationType.Remove)
            {
                // Nothing is done on Remove; the published files are left in place.
                return true;
            }
            return false;
        }

        /// <summary>
        /// Order matters: msi properties are written before the installer executables are wrapped
        /// around the client folders, and files are published only after both builds succeed. Any
        /// failure stops before publishing, leaving the previously published files untouched.
        /// </summary>
        private bool DoInstall(bool upgrade)
        {
            if (!upgrade)
            {
                //Write URL in msiFile
                if (WriteURLInMsiFile(SourceMsiFilePath) == false)
                {
                    log.WriteLogError("JtaInstall:WriteURLInMsiFile failed for msi file path: " + SourceMsiFilePath);
                    return false;
                }

                if (WriteURLInMsiFile(SourceMsi64FilePath) == false)
                {
                    log.WriteLogError("JtaInstall:WriteURLInMsiFile failed for msi file path: " + SourceMsi64FilePath);
                    return false;
                }
            }
            else
            {
                // On upgrade the properties come from the published msi and are written into both
                // new source msi files, so values set at first install carry over.
                if (ReadAndWriteMsiProperties() == false)
                {
                    log.WriteLogError("JtaInstall:ReadAndWriteMsiProperties failed for one of the msi files");
                    return false;
                }
            }

            if (PrepareAgentInstaller(ClientDirectory) == false)
            {
                log.WriteLogError("JtaInstall:PrepareInstallerExecutable failed for install path: " + ClientDirectory);
                return false;
            }

            if (PrepareAgentInstaller(Client64Directory) == false)
            {
                log.WriteLogError("JtaInstall:PrepareInstallerExecutable failed for install path: " + Client64Directory);
                return false;
            }

            //move msi file to JobTracking folder
            if (PublishInstallerFiles() == false)
            {
                log.WriteLogError("JtaInstall:PublishInstallerFiles failed");
                return false;
            }

            // A failed cleanup is only a warning; the published installers are already in place.
            if (DoCleanUp() == false)
            {
                log.WriteLogWarning("JtaInstall:DoCleanUp failed");
            }

            return true;
        }


        /// <summary>
        /// Reads the property set from the published 32-bit msi and applies it to both new source
        /// msi files; the first failure stops the rest.
        /// </summary>
        private bool ReadAndWriteMsiProperties()
        {
            try
            {
                ModifyMSI mm = new ModifyMSI();
                object props = null;
                string error = null;
                // The error text returned by the msi helper is not logged; only the false result
                // is passed on.
                if (mm.GetJTMSI(DestinationMsiFilePath, out props, out error) == false)
                {
                    return false;
                }

                if (mm.ModifyJTMSI(SourceMsiFilePath, props, out error) == false)
                {
                    return false;
                }

                if (mm.ModifyJTMSI(SourceMsi64FilePath, props, out error) == false)
                {
                    return false;
                }
            }
            catch (ArgumentException error)
            {
                log.WriteLogError("JtaInstall:ReadAndWriteMsiProperties generated exception : " + error.ToString());
                return false;
            }
            catch (MissingMethodException error)
            {
                log.WriteLogError("JtaInstall:ReadAndWriteMsiProperties generated exception : " + error.ToString());
                return false;
            }
            catch (TypeLoadException error)
            {
                log.WriteLogError("JtaInstall:ReadAndWriteMsiProperties generated exception : " + error.ToString());
                return false;
            }
            catch (IOException error)
            {
                log.WriteLogError("JtaInstall:ReadAndWriteMsiProperties generated exception : " + error.ToString());
                return false;
            }
            catch (System.MethodAccessException error)
            {
                log.WriteLogError("JtaInstall:ReadAndWriteMsiProperties generated exception : " + error.ToString());
                return false;
            }
            catch (System.MemberAccessException error)
            {
                log.WriteLogError("JtaInstall:ReadAndWriteMsiProperties generated exception : " + error.ToString());
                return false;
            }
            catch (System.Runtime.InteropServices.InvalidComObjectException error)
            {
                log.WriteLogError("JtaInstall:ReadAndWriteMsiProperties generated exception : " + error.ToString());
                return false;
            }
            catch (NotSupportedException error)
            {
                log.WriteLogError("JtaInstall:ReadAndWriteMsiProperties generated exception : " + error.ToString());
                return false;
            }
            catch (BadImageFormatException error)
            {
                log.WriteLogError("JtaInstall:ReadAndWriteMsiProperties generated exception : " + error.ToString());
                return false;
            }
            catch (System.Reflection.TargetInvocationException error)
            {
                log.WriteLogError("JtaInstall:ReadAndWriteMsiProperties generated exception : " + error.ToString());
                return false;
            }

            return true;
        }

        /// <summary>
        /// Stamps the msi URL property with the job-tracking web service address of this machine.
        /// </summary>
        private bool WriteURLInMsiFile(String msiFilePath)
        {
            try
            {
                String machinename = System.Net.Dns.GetHostName();
 
                string URL = "http://" + machinename + ":" + inputParams.IWS_WWWPORT + "/JobTracking/JobAccounting.asmx?wsdl";
                ModifyMSI mm = new ModifyMSI();
                return mm.SetMSIProperty(msiFilePath, "URL", URL);
            }
            catch (System.Net.Sockets.SocketException error)
            {
                
                log.WriteLogError("JtaInstall:PrepareInstallerExecutable generated exception : " + error.ToString());
                return false;
            }
            catch (ArgumentException error)
            {
                log.WriteLogError("JtaInstall:ReadAndWriteMsiProperties generated exception : " + error.ToString());
                return false;
            }
            catch (MissingMethodException error)
            {
                log.WriteLogError("JtaInstall:ReadAndWriteMsiProperties generated exception : " + error.ToString());
                return false;
            }
            catch (TypeLoadException error)
            {
                log.WriteLogError("JtaInstall:ReadAndWriteMsiProperties generated exception : " + error.ToString());
                return false;
            }

            catch (FileNotFoundException error)
            {
                log.WriteLogError("JtaInstall:ReadAndWriteMsiProperties generated exception : " + error.ToString());
                return false;
            }
            catch (System.MethodAccessException error)
            {
                log.WriteLogError("JtaInstall:ReadAndWriteMsiProperties generated exception : " + error.ToString());
                return false;
            }
            catch (System.MemberAccessException error)
            {
                log.WriteLogError("JtaInstall:ReadAndWriteMsiProperties generated exception : " + error.ToString());
                return false;
            }
            catch (System.Runtime.InteropServices.InvalidComObjectException error)
            {
                log.WriteLogError("JtaInstall:ReadAndWriteMsiProperties generated exception : " + error.ToString());
                return false;
            }
            catch (NotSupportedException error)
            {
                log.WriteLogError("JtaInstall:ReadAndWriteMsiProperties generated exception : " + error.ToString());
                return false;
            }
            catch (BadImageFormatException error)
            {
                log.WriteLogError("JtaInstall:ReadAndWriteMsiProperties generated exception : " + error.ToString());
                return false;
            }
            catch (FileLoadException error)
            {
                log.WriteLogError("JtaInstall:ReadAndWriteMsiProperties generated exception : " + error.ToString());
                return false;
            }
            catch (System.Reflection.TargetInvocationException error)
            {
                log.WriteLogError("JtaInstall:ReadAndWriteMsiProperties generated exception : " + error.ToString());
                return false;
            }
        }

        /// <summary>
        /// Runs makepackage.exe with three quoted arguments: the client folder, the stub executable
        /// and the client folder again. Quoting keeps paths with spaces intact.
        /// </summary>
        private bool PrepareAgentInstaller(String installFilesDirPath)
        {
            try
            {
                String Arg = "\"";
                Arg += installFilesDirPath;
                Arg += "\" \"";
                Arg += StubInstallerExePath;
                Arg += "\" \"";
                Arg += installFilesDirPath;
                Arg += "\"";
                // Process.Start returns null when no new process is started, which is treated as
                // failure.
                Process process = Process.Start(MakeInstallerExePath, Arg);
                
                if (process == null)
                {
                    log.WriteLogError("JtaInstall::PrepareAgentInstaller:Process.Start failed for " + MakeInstallerExePath +
                        " with parameters " + Arg);
                    return false;
                }

                // The package builder gets 60000 ms; on timeout the process is left running and
                // the task fails.
                int timeOut = 60000; //1 min
                bool success = process.WaitForExit(timeOut);
                if (success == false)
                {
                    log.WriteLogError("JtaInstall::PrepareAgentInstaller:Process.WaitForExit timeout for " + MakeInstallerExePath +
                        " with parameters " + Arg);
                    return false;
                }
                int exitCode = process.ExitCode;
                // Any nonzero exit code from the package builder counts as failure.
                if (exitCode != 0)
                {
                    log.WriteLogError("JtaInstall::PrepareAgentInstaller:Process " + MakeInstallerExePath +
                        " with parameters " + Arg + " failed with error " + exitCode.ToString());
                    return false;
                }
            }
            catch (System.InvalidOperationException error)
            {
                log.WriteLogError("JtaInstall:PrepareAgentInstaller generated exception : " + error.ToString());
                return false;
            }
            catch (System.ComponentModel.Win32Exception error)
            {
                log.WriteLogError("JtaInstall:PrepareAgentInstaller generated exception : " + error.ToString());
                return false;

            }
            catch (FileNotFoundException error)
            {
                log.WriteLogError("JtaInstall:PrepareAgentInstaller generated exception : " + error.ToString());
                return false;
            }

            return true;
        }

        /// <summary>
        /// Copies overwrite existing files, so a re-run or upgrade replaces the published
        /// installers. A failure partway can leave some files new and some old.
        /// </summary>
        private bool PublishInstallerFiles()
        {
            try
            {
                File.Copy(SourceMsiFilePath, DestinationMsiFilePath, true);
                File.Copy(SourceMsi64FilePath, DestinationMsi64FilePath, true);
                File.Copy(SourceExeFilePath, DestinationExeFilePath, true);
                File.Copy(SourceExe64FilePath, DestinationExe64FilePath, true);
            }
            catch (IOException error)
            {
                log.WriteLogError("JtaInstall:MoveMsiFiles generated exception : " + error.ToString());
                return false;
            }
            catch (System.ArgumentException error)
            {
                log.WriteLogError("JtaInstall:MoveMsiFiles generated exception : " + error.ToString());
                return false;
            }
            catch (System.UnauthorizedAccessException error)
            {
                log.WriteLogError("JtaInstall:MoveMsiFiles generated exception : " + error.ToString());
                return false;
            }
            catch (System.NotSupportedException error)
            {
                log.WriteLogError("JtaInstall:MoveMsiFiles generated exception : " + error.ToString());
                return false;
            }
            return true;
        }

        /// <summary>
        /// Deletes the whole XDMJobTracking tree, including both client source folders, so it must
        /// run only after publishing.
        /// </summary>
        private bool DoCleanUp()
        {
            try
            {
                Directory.Delete(ClientRootDirectory, true);
            }
            catch (IOException error)
            {
                log.WriteLogError("JtaInstall:DoCleanUp generated exception : " + error.ToString());
                return false;
            }
            catch (System.UnauthorizedAccessException error)
            {
                log.WriteLogError("JtaInstall:DoCleanUp generated exception : " + error.ToString());
                return false;
            }
            catch (System.ArgumentException error)
            {
                log.WriteLogError("JtaInstall:DoCleanUp generated exception : " + error.ToString());
                return false;
            }
            return true;
        }
    }
}
