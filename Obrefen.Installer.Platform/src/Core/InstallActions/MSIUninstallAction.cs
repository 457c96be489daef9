using System;
using System.Threading;
using Obrefen.Installer.Platform.InfoLogging;
using Obrefen.Installer.Platform.Core.Threading;
using System.Diagnostics;
using Obrefen.Installer.Platform.Core.UI;
using Obrefen.Installer.Platform.Core.StringResolver;

namespace Obrefen.Installer.Platform.Core.InstallActions
{
    /// <summary>
    /// Runs one silent msiexec removal of ProductCode and turns its exit code into an
    /// InstallationResult. UndoAction cannot reinstall the product.
    /// </summary>
    public class MSIUninstallAction : LoggingClass, IInstallAction
    {
        #region events

        public event ProgressUpdateEventHandler OnProgressUpdate;
        public event EstimatedRemainingExecutionTimeUpdateEventHandler OnEstimatedRemainingExecutionTimeUpdate;
        public event ProgressDetailsUpdateEventHandler OnProgressDetailsUpdate;
        public event ActionUIMessageEventHandler OnUIMessage;
        public event EventHandler OnInternalCancel;
        public event CancellableUpdateEventHandler OnCancellableUpdate;
        public event FilesInUseEventHandler OnFilesInUse;

        #endregion

        #region IInstallAction

        public Guid Id { get; set; } = Guid.NewGuid();
        public string Name { get; set; }
        public bool SuccessRequired { get; set; } = true;
        public long? InitialEstimatedExecutionTimeInSeconds { get; set; }

        #endregion

        #region Misc

        public readonly string ProductCode;
        public int UninstallTimeoutInSeconds = 1800;
        protected string _ProductName;
        public string CommandLineProperties;
        #endregion

        #region Constructors

        public MSIUninstallAction(string productName, string productCode, string commandLineProperties,
            bool successRequired, long? initialEstimatedExecutionTimeInSeconds) {

            _ProductName = productName;
            ProductCode = productCode;
            CommandLineProperties = commandLineProperties;
            SuccessRequired = successRequired;
            InitialEstimatedExecutionTimeInSeconds = initialEstimatedExecutionTimeInSeconds;
        }

        #endregion

        #region Actions

        public InstallationResult DoAction(CancellationToken cancellationToken, PauseToken pauseToken) {
            // The name shown in the log comes from the installed product. If the product is no
            // longer registered it falls back to the action Id, so the header is never empty.
            Name = MSI.GetProductInfo(ProductCode, MSI.ProductInfo.InstalledProductName);
            if (String.IsNullOrEmpty(Name))
                Name = Id.ToString();
            ILoggerExtension.OutputHeader(logger, "[MSIUninstallAction]" +
                                                  $"({Name.ToString()})" +
                                                  " DoAction");


            var strResolver = new TranslationStringResolver(UIManager.ApplicationUICultureInfo.LCID);
            // The progress text uses the caller's _ProductName, not the looked-up Name, so it can
            // still be shown when the product is not found.
            var progressText = string.Format(strResolver.Resolve("SDE_UNINSTALLING_FMTSTR"), _ProductName);

            if (OnProgressUpdate != null)
                OnProgressUpdate(this, new ProgressUpdateEventArgs() {
                    Progress = 0f,
                    ProgressText = progressText
                });

            var msiResult = new InstallationResult();
            msiResult.ResultCode = -1;
            msiResult.ResultType = InstallationResult.InstallationResultType.NotStarted;
            string exe = MSI.GetMsiexecPath();
            // /QN runs with no UI at all and /X removes the product. Extra properties are appended
            // after the product code, separated by a space.
            string args = "/QN /X " + ProductCode;
            if (!String.IsNullOrEmpty(CommandLineProperties))
                args += " " + CommandLineProperties;

            ILoggerExtension.Output(logger, "pvCmd: " + exe + " " + args);

            // Use ProcessStartInfo class
            var startInfo = new ProcessStartInfo(exe);
            startInfo.Arguments = args;
            startInfo.CreateNoWindow = true;
            startInfo.WindowStyle = ProcessWindowStyle.Hidden;
            
            Process pv = Process.Start(startInfo);
            // Waits at most UninstallTimeoutInSeconds; 1800 gives 1,800,000 ms. A run still going
            // after that is reported as an error, and the process is left running.
            pv.WaitForExit(1000 * UninstallTimeoutInSeconds);
            if (!pv.HasExited) {
                ILoggerExtension.OutputError(logger, "MSIUninstallAction[Exception]:" +
                                                     " Timeout (seconds) exceeded > " + UninstallTimeoutInSeconds.ToString());
                // A timeout has no exit code of its own, so it is given 1603, the same code
                // Windows Installer uses for a fatal failure.
                msiResult.ResultCode = 1603;
                msiResult.ResultType = InstallationResult.InstallationResultType.Error;
            }
            else if (pv.ExitCode == 1641 || pv.ExitCode == 3010) {
                ILoggerExtension.OutputError(logger, "MSIUninstallAction: Success - reboot");
                msiResult.ResultCode = pv.ExitCode;
                msiResult.ResultType = InstallationResult.InstallationResultType.SuccessRebootRequired;
                if (OnProgressUpdate != null)
                    OnProgressUpdate(this, new ProgressUpdateEventArgs() {
                        Progress = 100f
                    });
            }
            else if (pv.ExitCode != 0) {
                ILoggerExtension.OutputError(logger, "MSIUninstallAction[Exception]: " +
                                                     "Exit code = " + pv.ExitCode.ToString());
                msiResult.ResultCode = pv.ExitCode;
                msiResult.ResultType = InstallationResult.InstallationResultType.Error;
            }
            else {
                ILoggerExtension.OutputError(logger, "MSIUninstallAction: Success");
                msiResult.ResultCode = pv.ExitCode;
                msiResult.ResultType = InstallationResult.InstallationResultType.Success;
                if (OnProgressUpdate != null)
                    OnProgressUpdate(this, new ProgressUpdateEventArgs() {
                        Progress = 100f
                    });
            }
            
            // An optional action still moves the bar to 100 after a failure, so a failed optional
            // uninstall does not stall the progress display.
            if (!SuccessRequired && OnProgressUpdate != null)
                OnProgressUpdate(this, new ProgressUpdateEventArgs() {
                    Progress = 100f
                });
            
            ILoggerExtension.OutputHeader(logger, "[MSIUninstallAction]" +
                                                  $"({Name.ToString()})" +
                                                  " DoAction " +
                                                  "complete!");

            return msiResult;
        }

        public void UndoAction() {
            ILoggerExtension.OutputHeader(logger, "[MSIUninstallAction]" +
                                                  $"({Name.ToString()})" +
                                                  " UndoAction - does nothing");
        }

        #endregion
    }
}
