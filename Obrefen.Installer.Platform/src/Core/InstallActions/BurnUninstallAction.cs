using System;
using System.Collections.Generic;
using Obrefen.Installer.Platform.InfoLogging;
using System.Threading;
using Microsoft.Win32;
using Obrefen.Installer.Platform.Core.Threading;

namespace Obrefen.Installer.Platform.Core.InstallActions
{
    /// <summary>
    /// Runs the quiet uninstall of every bundle registered under the Uninstall key whose
    /// BundleUpgradeCode matches UpgradeCode. It always reports success.
    /// </summary>
    public class BurnUninstallAction
        : LoggingClass, IInstallAction
    {
        public Guid Id { get; set; } = Guid.NewGuid();
        public String Name { get; set; }

        public bool SuccessRequired { get; set; }

        public long? InitialEstimatedExecutionTimeInSeconds { get; set; }

        /// <summary>
        /// Converted to milliseconds for the command wait. The default of 1800 gives 1,800,000 ms,
        /// which is 30 minutes per matching bundle.
        /// </summary>
        public int UninstallTimeoutInSeconds = 1800;

        public event ProgressUpdateEventHandler OnProgressUpdate;
        public event EstimatedRemainingExecutionTimeUpdateEventHandler OnEstimatedRemainingExecutionTimeUpdate;
        public event ProgressDetailsUpdateEventHandler OnProgressDetailsUpdate;
        public event ActionUIMessageEventHandler OnUIMessage;
        public event EventHandler OnInternalCancel;
        public event CancellableUpdateEventHandler OnCancellableUpdate;
        public event FilesInUseEventHandler OnFilesInUse;

        protected String _ProductName;

        public readonly String UpgradeCode;

        public BurnUninstallAction(String productName, String upgradeCode, long? initialEstimatedExecutionTimeInSeconds)
        {
            _ProductName = productName;
            UpgradeCode = upgradeCode;
            InitialEstimatedExecutionTimeInSeconds = initialEstimatedExecutionTimeInSeconds;
        }

        public InstallationResult DoAction(CancellationToken cancellationToken, PauseToken pauseToken)
        {
            // Name is set only here, so calling UndoAction before DoAction uses a null Name.
            Name = _ProductName;

            if (String.IsNullOrEmpty(Name))
            {
                Name = Id.ToString();
            }

            logger.OutputHeader("[BurnUninstallAction](" + Name.ToString() + ") DoAction");
            if (OnProgressUpdate != null)
            {
                OnProgressUpdate(this, new ProgressUpdateEventArgs() { Progress = 0 });
            }

            try
            {
                List<RegistryKey> keys = new List<RegistryKey>();

                // The two reads of the same path differ only in the first flag passed to
                // Registry.GetKey, so both registry listings are searched. A bundle found in both
                // is uninstalled twice.
                keys.Add(Registry.GetKey(RegistryHive.LocalMachine, @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall", true, false, false));
                keys.Add(Registry.GetKey(RegistryHive.LocalMachine, @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall", false, false, false));

                if (keys != null)
                {
                    foreach (RegistryKey regKey in keys)
                    {

                        if (regKey != null)
                        {
                            // A subkey without BundleUpgradeCode, or with a value that is not a
                            // GUID array, throws and is skipped silently.
                            foreach (string keyProd in regKey.GetSubKeyNames())
                            {
                                try
                                {
                                    using (var iamChocolateProductKey = regKey.OpenSubKey(keyProd, false))
                                    {
                                        // Only the first upgrade code of the bundle is compared.
                                        // Comparing as Guid ignores case and braces. An
                                        // UpgradeCode that is not a valid GUID makes every entry
                                        // fail.
                                        if ((new Guid(((string[])iamChocolateProductKey.GetValue("BundleUpgradeCode"))[0])) == (new Guid(UpgradeCode)))
                                        {
                                            string UnInstallString = iamChocolateProductKey.GetValue("QuietUninstallString").ToString();

                                            // Runs through cmd /c so that a quoted path with
                                            // arguments in QuietUninstallString is parsed by the
                                            // shell.
                                            CommandLine.RunDOSCommand("cmd.exe", "/c " + UnInstallString, null, 1000 * UninstallTimeoutInSeconds, false);
                                        }
                                    }
                                }
                                catch 
                                {
                                }
                            }
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                logger.OutputError("[BurnUninstallAction]Error: " + ex.Message);
            }

            if (OnProgressUpdate != null)
            {
                OnProgressUpdate(this, new ProgressUpdateEventArgs() { Progress = 100, ProgressText = null });
            }

            logger.OutputHeader("[BurnUninstallAction](" + Name.ToString() + ") DoAction complete!");

            // Success is returned even when nothing matched or the uninstall failed, so this
            // action never triggers rollback.
            return new InstallationResult() { ResultCode = 0, ResultType = InstallationResult.InstallationResultType.Success };
        }

        public void UndoAction()
        {
            logger.OutputHeader("[BurnUninstallAction](" + Name.ToString() + ") UndoAction - does nothing");
        }
    }
}
