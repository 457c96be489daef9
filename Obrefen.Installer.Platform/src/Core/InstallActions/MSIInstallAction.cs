using System;
using System.Collections.Generic;
using System.Threading;
using Obrefen.Installer.Platform;
using Obrefen.Installer.Platform.Core.Threading;
using Obrefen.Installer.Platform.Core.StringResolver;
using Obrefen.Installer.Platform.Core.UI;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Diagnostics;
using Obrefen.Installer.Platform.Parameters.PropertyBank;
using Obrefen.Installer.Platform.InfoLogging;
using System.Runtime.InteropServices;

namespace Obrefen.Installer.Platform.Core.InstallActions
{
    /// <summary>
    /// Class that handles msi files as an installation action
    /// </summary>
    public class MSIInstallAction : LoggingClass, IInstallAction
    {
        public string Name { get; set; }
        public Guid Id { get; set; } = System.Guid.NewGuid();

        public bool SuccessRequired { get; set; } = true;

        /// <summary>
        /// The MSI file source where the action should acquire the MSI - file or resource
        /// </summary>
        protected enum MSIFileSource
        {
            File,
            Resource
        }

        protected MSIFileSource _MSIFileSource;

        // The path to the MSI file
        protected string _MSIFilePath;

        // Command line parameters to pass to the MSI
        public string MSICommandLine;

        // Func for returning the Stream of the MSI resource
        protected System.Func<Stream> _MSIResourceStreamFunc;

        protected string _MSILogPath;

        protected bool _VerboseLogging;

        /// <summary>
        /// Setting this to true will call MSIEXEC and uninstall this MSI
        /// if this InstallAction is undone
        /// </summary>
        public bool UninstallOnUndo;

        /// <summary>
        /// Should the user be allowed to cancel this action
        /// </summary>
        protected bool _IsCancellable = true;

        /// <summary>
        /// Should the user be shown an error dialog if the install fails
        /// We will not show UI if the install is cancelled
        /// </summary>
        protected bool _ShowErrorOnFail = true;



        /// <summary>
        /// The CancellationToken passed into the action that allows us to handle user cancellation
        /// </summary>
        protected CancellationToken _CancellationToken;


        protected PauseToken _PauseToken;



        // The current progress message (from the MSI)
        protected string _CurrentProgressActionMessage;

        // The total amount of action steps the MSI should take
        protected int _TotalProgressSteps;

        // The number of steps the MSI has taken so far
        protected int _CurrentProgressSteps;

        // The current step size (to check progress against)
        protected int _ProgressStepSize;

        // Are we moving forward progress wise (rolling forwad) or backwards (rolling backwards)
        protected bool _ForwardProgress;


        // The total amount of extraction steps (e.g. resource size)
        protected Int64 _ExtractionProgressSteps;

        // The current amount of extraction steps
        protected Int64 _CurrentExtractionProgressSteps;

        // The current percentage of extraction complete
        protected float _ExtractionProgressPercentage;

        // The current percentage install progress
        protected float _InstallProgressPercentage;



        private System.Timers.Timer _ElapsedTimeTimer;

        // The amount of time we've spent extracting in seconds
        private Int64 _ElapsedExtractionTimeInSeconds;

        // The amount of time we've spent installing in seconds
        private Int64 _ElapsedInstallTimeInSeconds;



        /// <summary>
        /// Initial estimated extraction time for this action.
        /// </summary>
        public Int64 InitialEstimatedExtractionTimeInSeconds;

        /// <summary>
        /// Initial estimated install time for this action.
        /// </summary>
        public Int64 InitialEstimatedInstallTimeInSeconds;

        /// <summary>
        /// Helper calculation to calculate this install actions initialized estimated execution time.
        /// If the estimated extraction time has not been set, then use
        /// the <see cref="InitialEstimatedInstallTimeInSeconds"/> for the whole time - otherwise, use both
        /// the install and extraction estimated times to get a higher accuracy. 
        /// </summary>
        public Int64? InitialEstimatedExecutionTimeInSeconds
        {
            get
            {
                // If the estimated install time has not been set, then we shouldn't estimate the execution time at all
                if (InitialEstimatedInstallTimeInSeconds < 0)
                    return null;

                // If this action is from a file, then estimated execution time = estimated install time
                if (_MSIFileSource == MSIFileSource.File)
                    return InitialEstimatedInstallTimeInSeconds;

                // Otherwise - include the time to extract into the estimation
                if (_MSIFileSource == MSIFileSource.Resource)
                {
                    // If we haven't set the extraction time, we cannot estimate the execution time
                    if (InitialEstimatedExtractionTimeInSeconds < 0)
                        return null;
                   
                    return InitialEstimatedInstallTimeInSeconds + InitialEstimatedExtractionTimeInSeconds;
                }

                return null;
            }
        }



        /// <summary>
        /// When the progress of this action has been updated
        /// </summary>
        public event ProgressUpdateEventHandler OnProgressUpdate;

        /// <summary>
        /// Fires when the MSI reports a new remaining execute time estimation
        /// </summary>
        public event EstimatedRemainingExecutionTimeUpdateEventHandler OnEstimatedRemainingExecutionTimeUpdate;

        /// <summary>
        /// Fires whenever the MSI reports new progress details
        /// </summary>
        public event ProgressDetailsUpdateEventHandler OnProgressDetailsUpdate;

        /// <summary>
        /// Fires when this MSI needs to display a UI message to the user
        /// </summary>
        public event ActionUIMessageEventHandler OnUIMessage;

        /// <summary>
        /// Fires whenever this MSI install action reports that its cancellable state has changed
        /// </summary>
        public event CancellableUpdateEventHandler OnCancellableUpdate;

        /// <summary>
        /// Fires when the MSI reports that files are in use
        /// </summary>
        public event FilesInUseEventHandler OnFilesInUse;

        /// <summary>
        /// Fires when this MSI install action has been internally told to cancel
        /// This is useful for knowing that the user has cancelled in the UI so you can
        /// clean up UI dialogs or the like
        /// </summary>
        public event EventHandler OnInternalCancel;

        /// <summary>
        /// Holds the current state of this <see cref="MSIInstallAction"/>
        /// </summary>
        public enum MSIInstallActionState
        {
            NotStarted,
            Initializing,
            Extracting,
            Installing
        }

        // The current state of this action 
        protected MSIInstallActionState _State;


        // When we are cancelled
        protected bool _HasBeenCanceled;

        // Stores the exit code of this MSI
        protected int _ExitCode;

        // The msi product code
        protected string _ProductCode;

        // The product name
        protected string _ProductName;

        protected bool _ActionDataProgressUpdatesEnabled;




        /// <summary>
        /// Helper to create an MSI install action where the MSI is from an existing file
        /// </summary>
        /// <param name="MSIFilePath">The path to the MSI file</param>
        /// <param name="commandLine">The commandline passed to the MSI when the action is performed</param>
        /// <param name="productName">The human-readable product name this MSI will be installing - 
        ///                           make this something like 'Obrefen Directory Service' (this will
        ///                           be formatting into this action's name)</param>
        /// <param name="uninstallOnUndo">Whether this MSI should attempt to be uninstalled if this action is undone</param>
        /// <param name="initialEsitimatedInstallTimeInSeconds">An initial estimation of how long this action will take to install</param>
        /// <param name="verboseLogging">Whether we should enable verbose logging </param>
        /// <param name="successRequired">Whether success is required for the overall installation to be successful or whether it is allowed to fail</param>
        /// <returns></returns>
        public static MSIInstallAction FromFile(string MSIFilePath, string commandLine,
                                                string productName, bool uninstallOnUndo, Int64 initialEsitimatedInstallTimeInSeconds, bool verboseLogging = false, bool successRequired = true, bool showErrorOnFail = true)
        {
            return new MSIInstallAction(MSIFilePath, commandLine, productName, uninstallOnUndo, initialEsitimatedInstallTimeInSeconds, verboseLogging, successRequired, showErrorOnFail);
        }

        /// <summary>
        /// Creates a new MSI install action where the MSI is a resource in another executable
        /// </summary>
        /// <param name="getResourceStreamFunc">A Func stream, that when invoked, returns a stream to the MSI resource</param>
        /// <param name="commandLine">A command line to pass to the MSI when the action is performed</param>
        /// <param name="productName">The human-readable product name this MSI will be installing. This will be
        ///                           formatted into the humanreadable name for this action</param>
        /// <param name="uninstallOnUndo">Whether this MSI should attempt to be uninstalled if this action is undone</param>
        /// <param name="initialEstimatedExtractionTimeInSeconds">A rough estimate of how many seconds it takes to extract the MSI from the resource</param>
        /// <param name="initialEsitimatedInstallTimeInSeconds">A rough estimate of how many seconds it takes to install this MSI</param>
        public static MSIInstallAction FromResource(Func<Stream> getResourceStreamFunc, string commandLine, string productName, bool uninstallOnUndo, Int64 initialEstimatedExtractionTimeInSeconds, Int64 initialEsitimatedInstallTimeInSeconds, bool verboseLogging = false, bool successRequired = true, bool showErrorOnFail = true)
        {
            var newAction = new MSIInstallAction()
            {
                _MSIFileSource = MSIFileSource.Resource,
                _MSIResourceStreamFunc = getResourceStreamFunc,
                MSICommandLine = commandLine,
                _ProductName = productName,
                Name = "Install " + productName,
                UninstallOnUndo = uninstallOnUndo,
                InitialEstimatedExtractionTimeInSeconds = initialEstimatedExtractionTimeInSeconds,
                InitialEstimatedInstallTimeInSeconds = initialEsitimatedInstallTimeInSeconds,
                _VerboseLogging = verboseLogging,
                SuccessRequired = successRequired,
                _ShowErrorOnFail = showErrorOnFail
            };

            return newAction;
        }


        /// <summary>
        /// Prevent the default creation of an action
        /// </summary>
        private MSIInstallAction()
        {

        }

        public MSIInstallAction(string MSIFilePath, string commandLine,
                                   string productName, bool uninstallOnUndo, Int64 initialEsitimatedInstallTimeInSeconds, bool verboseLogging = false, bool successRequired = true, bool showErrorOnFail = true)
        {
            _MSIFileSource = MSIFileSource.File;

            _MSIFilePath = MSIFilePath;
            MSICommandLine = commandLine;
            _ProductName = productName;

            Name = "Install " + productName;

            UninstallOnUndo = uninstallOnUndo;
            InitialEstimatedInstallTimeInSeconds = initialEsitimatedInstallTimeInSeconds;
            _VerboseLogging = verboseLogging;
            SuccessRequired = successRequired;
            _ShowErrorOnFail = showErrorOnFail;


        }

        
        InstallationResult IInstallAction.DoAction(CancellationToken cancellationToken, PauseToken pauseToken)
        {
            logger.OutputHeader($"[MSIInstallAction]({Name.ToString()}) DoAction");

            // The result object we will return
            InstallationResult installResult = new InstallationResult();
            installResult.ResultType = InstallationResult.InstallationResultType.NotStarted;
            
            // Handles the MSI installation UI
            MSI.MsiExternalUIRecordHandler o_ExternalUILogHandler = null;
            MSI.MsiExternalUIRecordHandler o_OldHandler = null;


            var stringResolver = new TranslationStringResolver(UIManager.ApplicationUICultureInfo.LCID);
            var propertyBank = new DictionaryPropertyBank<string, string>(new Dictionary<string, string>() { { "ProductName", _ProductName } });
            var stringPropertyResolver = new TranslationAndPropertyBankStringResolver(stringResolver, propertyBank);


            // For estimating time - we need to create a timer to track how much time we've executed
            _ElapsedTimeTimer = new System.Timers.Timer();
            _ElapsedTimeTimer.Interval = 1000;
            _ElapsedTimeTimer.Enabled = true;
            _ElapsedTimeTimer.Elapsed += _ElapsedTimeTimer_Tick;


            try
            {
                _State = MSIInstallActionState.Initializing;

                _CancellationToken = cancellationToken;
                _PauseToken = pauseToken;

                string progressText;
                

                // If this MSI is coming from a resource, we need to extract it to a temp file first
                if(_MSIFileSource == MSIFileSource.Resource)
                {
                    logger.Output("[DoAction] specified MSI is a resource - we need to extract it");

                    _State = MSIInstallActionState.Extracting;
                    

                    // Let's start our elapsed time tracking timer
                    _ElapsedTimeTimer.Start();


                    // Report we are extracting the MSI
                    progressText = stringPropertyResolver.Resolve("SDE_UNPACKING_PRODUCTNAME");

                    if (OnProgressUpdate != null)
                    {
                        OnProgressUpdate(this, new ProgressUpdateEventArgs() { Progress = _ProgressPercentage, ProgressText = progressText });
                    }

                    // The path to the temp file where our MSI should be extracted to
                    _MSIFilePath = Path.GetTempFileName();

                    logger.Output("[DoAction] Extract to: " + _MSIFilePath);

                    // Load the MSI from the resource stream
                    using (var sourceStream = _MSIResourceStreamFunc())
                    {
                        using (var fileStream = new FileStream(_MSIFilePath, System.IO.FileMode.Create))
                        {
                            // Length must be available on the resource stream. A stream that
                            // cannot report its length throws here and fails the action.
                            _ExtractionProgressSteps = sourceStream.Length;

                            Boolean paused = false;

                            // Simple arbitrary buffer size
                            Byte[] buffer = new Byte[16384];
                            int bytesRead;
                            while ((bytesRead = sourceStream.Read(buffer, 0, buffer.Length)) > 0)
                            {
                                // The same pause rule applies during extraction. No further bytes
                                // are written while paused, and the paused time is left out of the
                                // elapsed time.
                                while (_PauseToken.Paused)
                                {
                                    // Pause the estimated time tracking while we pause
                                    if (!paused)
                                    {
                                        paused = true;
                                        _ElapsedTimeTimer.Stop();
                                    }

                                    Thread.Sleep(50);
                                }

                                // Resume the timer tracking if the pause token has been resumed
                                if (paused)
                                {
                                    paused = false;
                                    _ElapsedTimeTimer.Start();
                                }

                                // Check the cancellation token on each file read - if cancelled we bail
                                _CancellationToken.ThrowIfCancellationRequested();

                                fileStream.Write(buffer, 0, bytesRead);

                                _CurrentExtractionProgressSteps += bytesRead;
                                UpdateExtractionProgress();
                            }

                            fileStream.Close();
                        }
                    }


                    // We've extracted the file!
                    _ElapsedTimeTimer.Stop();

                    logger.Output("[DoAction] MSI extraction complete");

                    _ExtractionProgressPercentage = 100.0f;
                    UpdateExtractionProgress();
                }


                // The product code is kept for UndoAction. It is read before the install so that
                // it is available even if the install later fails.
                _ProductCode = MSI.GetMsiProperty(_MSIFilePath, "ProductCode");

                logger.Output("[DoAction] MSI ProductCode: " + _ProductCode);

                // Setup the MSI internal logging
                if (_VerboseLogging)
                {

                    logger.Output("[DoAction] Set Verbose Logging");

                    // Both log modes append, so repeated runs against the same path add to one log
                    // file.
                    MSI.MsiEnableLog(MSI.INSTALLLOGMODE.INSTALLLOGMODE_VERBOSE, GetMSILogPath(), MSI.INSTALLLOGATTRIBUTES.INSTALLLOGATTRIBUTES_APPEND);
                }
                else
                {
                    logger.Output("[DoAction] Set Regular Logging");

                    MSI.MsiEnableLog(MSI.INSTALLLOGMODE.INSTALLLOGMODE_FATALEXIT |
                                             MSI.INSTALLLOGMODE.INSTALLLOGMODE_ERROR |
                                             MSI.INSTALLLOGMODE.INSTALLLOGMODE_WARNING |
                                             MSI.INSTALLLOGMODE.INSTALLLOGMODE_OUTOFDISKSPACE |
                                             MSI.INSTALLLOGMODE.INSTALLLOGMODE_PROPERTYDUMP,
                                             GetMSILogPath(), MSI.INSTALLLOGATTRIBUTES.INSTALLLOGATTRIBUTES_APPEND);
                }



                // Set the internal UI level (this allows communication)
                IntPtr UILevelOriginal = IntPtr.Zero;
                // Level 2 is the no-UI level, so the installer shows none of its own dialogs.
                // Every message then reaches ExternalUIRecordHandler instead.
                MSI.MsiSetInternalUI(2, ref UILevelOriginal);

                logger.Output("[DoAction] Set External UI handler");

                // Redirect the UI handling to our custom C# delegate
                o_ExternalUILogHandler = new MSI.MsiExternalUIRecordHandler(ExternalUIRecordHandler);

                // A non-zero return means the handler was not installed. Continuing would run the
                // install with no progress, prompts or cancel support, so this is treated as a
                // failure.
                if (MSI.MsiSetExternalUIRecord(o_ExternalUILogHandler,
                         MSI.INSTALLLOGMODE.INSTALLLOGMODE_FATALEXIT |
                         MSI.INSTALLLOGMODE.INSTALLLOGMODE_ERROR |
                         MSI.INSTALLLOGMODE.INSTALLLOGMODE_WARNING |
                         MSI.INSTALLLOGMODE.INSTALLLOGMODE_OUTOFDISKSPACE |
                         MSI.INSTALLLOGMODE.INSTALLLOGMODE_ACTIONSTART |
                         MSI.INSTALLLOGMODE.INSTALLLOGMODE_ACTIONDATA |
                         MSI.INSTALLLOGMODE.INSTALLLOGMODE_COMMONDATA |
                         MSI.INSTALLLOGMODE.INSTALLLOGMODE_PROPERTYDUMP |
                         MSI.INSTALLLOGMODE.INSTALLLOGMODE_FILESINUSE |
                         MSI.INSTALLLOGMODE.INSTALLLOGMODE_RMFILESINUSE
                     , IntPtr.Zero, out o_OldHandler) != 0)

                    throw new Exception("Error setting internal ui record");


                // Report we are installing the MSI
                progressText = stringPropertyResolver.Resolve("SDE_INSTALLING_PRODUCTNAME");
                if (OnProgressUpdate != null)
                {

                    OnProgressUpdate(this, new ProgressUpdateEventArgs() { Progress = _ProgressPercentage, ProgressText = progressText });
                }

                // Indicate we are now begin the action (installing)
                _State = MSIInstallActionState.Installing;

                // Start the elapsed time tracking (for estimated remaining time)
                _ElapsedTimeTimer.Start();



                // Perform the installation

                logger.OutputImportant("[DoAction] Start the install!");

                _ExitCode = MSI.MsiInstallProduct(_MSIFilePath, MSICommandLine);

                logger.OutputImportant("[DoAction] Install process complete");
                logger.Output("[DoAction] Exit code = " + _ExitCode.ToString());

                // Stop the estimated time tracking
                _ElapsedTimeTimer.Stop();

                installResult.ResultCode = _ExitCode;
                // Cancellation is checked before the exit code, so a cancelled run counts as
                // Interrupted whatever code the installer returned.
                if (cancellationToken.IsCancellationRequested)
                {
                    installResult.ResultType = InstallationResult.InstallationResultType.Interrupted;
                }
                else if (_ExitCode == 0)
                {
                    // Successful install
                    installResult.ResultType = InstallationResult.InstallationResultType.Success;
                }
                else if (_ExitCode == 1641 || _ExitCode == 3010)
                {
                    installResult.ResultType = InstallationResult.InstallationResultType.SuccessRebootRequired;
                }
                else
                {
                    installResult.ResultType = InstallationResult.InstallationResultType.Error;
                }

                logger.Output("[DoAction] Result type = " + installResult.ResultType.ToString());



                // When success is not required, the bar is filled to 100 whatever the outcome, so
                // an optional failure still shows as complete.
                if (!SuccessRequired && OnProgressUpdate != null)
                    OnProgressUpdate(this, new ProgressUpdateEventArgs() { Progress = 100 });

                if (installResult.ResultType == InstallationResult.InstallationResultType.Success ||
                    installResult.ResultType == InstallationResult.InstallationResultType.SuccessRebootRequired)
                {
                    if (OnProgressUpdate != null)
                    {
                        OnProgressUpdate(
                            this, new ProgressUpdateEventArgs() { Progress = 100 }
                            );
                    }
                }
                else if(installResult.ResultType == InstallationResult.InstallationResultType.Interrupted)
                {
                    logger.OutputImportant("[DoAction] Install cancelled!");
                }
                else
                {
                    // Errors are thrown here so that an exit-code failure goes through the same
                    // catch path as an exception, including the error dialog and the Error result.
                    throw new Exception("Install error");
                }
            }
            catch (Exception e)
            {
                logger.OutputError($"[DoAction] ERROR: {e.Message}");

                // No failure dialog is shown when the user cancelled, either through the token or
                // through a Cancel answer in an installer prompt.
                if (_ShowErrorOnFail && !_CancellationToken.IsCancellationRequested && !_HasBeenCanceled)
                {
                    // Failed to install

                    var errorMessage = stringPropertyResolver.Resolve("SDE_PRODUCTNAME_FAILED_INSTALL");

                    if (OnUIMessage != null)
                    {
                        OnUIMessage(this, new ActionUIMessageEventArgs() { Message = errorMessage, MessageType = ActionUIMessageEventArgs.UIMessageType.Error });
                    }
                }

                installResult.ResultType = InstallationResult.InstallationResultType.Error;
            }
            finally
            {
                _ElapsedTimeTimer.Stop();

                try
                {
                    // Restore the original UI handler if there was one
                    if (o_OldHandler != null)
                        MSI.MsiSetExternalUIRecord(o_OldHandler, 0, IntPtr.Zero, out o_ExternalUILogHandler);
                }
                catch { }
            }



            // Keep the handler alive as we need it
            GC.KeepAlive(o_ExternalUILogHandler);


            // If this action was an extract action, we should clean up here
            try
            {
                // The temp MSI is deleted only after the UI handler has been restored and the
                // install has ended. A failed delete is logged and does not change the result.
                if (_MSIFileSource == MSIFileSource.Resource)
                {
                    logger.Output("[DoAction] Delete MSI - " + _MSIFilePath);
                    File.Delete(_MSIFilePath);
                    logger.Output("[DoAction] Delete success");
                }
            }
            catch(Exception e)
            {
                logger.OutputError($"[DoAction] ERROR: {e.Message}");
            }

            logger.OutputImportant($"[MSIInstallAction]({Name.ToString()}) DoAction complete!");

            return installResult;
        }


        public void UndoAction()
        {
            logger.OutputHeader($"[MSIInstallAction]({Name.ToString()}) UndoAction");

            if (UninstallOnUndo)
            {
                string msiexecPath = MSI.GetMsiexecPath();
                // This relies on _ProductCode having been set by DoAction. Without that, the
                // command has no product code.
                string commandLine = $"/qn /x {_ProductCode}";

                logger.OutputImportant("[UndoAction] uninstall the MSI");
                CommandLine.RunDOSCommand(msiexecPath, commandLine, null, 1800, false);
            }
            
            logger.OutputImportant($"[MSIInstallAction]({Name.ToString()}) UndoAction complete");
        }


        // Custom handler for MSI install UI events 
        MSI.UIHANDLERRETURNVALUE ExternalUIRecordHandler(IntPtr context, UInt32 messageTypeInfo, IntPtr recordHandle)
        {

            // Support pausing of the MSI installation by blocking within this event
            bool paused = false;
            // Pausing works by blocking the installer's own callback thread. The install therefore
            // makes no progress until the token resumes, and the timer is stopped so the paused
            // time is not counted as elapsed time.
            while (_PauseToken.Paused)
            {
                // Pause the estimated time tracking while we pause
                if (!paused)
                {
                    paused = true;
                    _ElapsedTimeTimer.Stop();
                }

                Thread.Sleep(50);
            }

            // Resume the timer tracking if the pause token has been resumed
            if (paused)
            {
                paused = false;
                _ElapsedTimeTimer.Start();
            }


            // Extract the message contents
            string message = "";
            try
            {
                // The 32K capacity is both the buffer and the size passed in. A message longer
                // than that comes back truncated or empty. Any failure leaves the message empty
                // rather than breaking the callback.
                int size = 32 * 1024;
                var sb = new System.Text.StringBuilder(size);
                MSI.MsiFormatRecord(context, recordHandle, sb, ref size);
                message = sb.ToString();
            }
            catch { }

            // The 32-bit message type packs several fields, and each mask pulls out one of them.
            // The top byte holds the INSTALLMESSAGE kind, the low nibble the button set, the next
            // nibble the icon, and the nibble after that the default button. For example,
            // 0x01000031 gives kind 0x01000000, buttons 0x1, icon 0x30 and default button 0x000.
            MSI.INSTALLMESSAGE messageType = (MSI.INSTALLMESSAGE)(messageTypeInfo & 0xFF000000);
            MSI.UIHANDLERMBSTYLE windowButtons = (MSI.UIHANDLERMBSTYLE)(messageTypeInfo & 0x0000000F);
            MSI.UIHANDLERMBICON windowIcon = (MSI.UIHANDLERMBICON)(messageTypeInfo & 0x000000F0);
            MSI.UIHANDLERMBDEFBUTTON windowDefaultButton = (MSI.UIHANDLERMBDEFBUTTON)(messageTypeInfo & 0x00000F00);

            ActionUIMessageEventArgs args = new ActionUIMessageEventArgs();
            // A button code that MessageBoxButtons does not define falls back to 0, which is OK
            // only.
            args.MessageButtons = (MessageBoxButtons)(Enum.IsDefined(typeof(MessageBoxButtons), (int)windowButtons) ? (int)windowButtons : 0);


            // Determine the MessageType
            args.MessageType = ActionUIMessageEventArgs.UIMessageType.Generic;
            if (windowIcon == MSI.UIHANDLERMBICON.MB_ICONERROR)
                args.MessageType = ActionUIMessageEventArgs.UIMessageType.Error;
            else if (windowIcon == MSI.UIHANDLERMBICON.MB_ICONINFORMATION)
                args.MessageType = ActionUIMessageEventArgs.UIMessageType.Info;
            else if (windowIcon == MSI.UIHANDLERMBICON.MB_ICONQUESTION)
                args.MessageType = ActionUIMessageEventArgs.UIMessageType.Question;
            else if (windowIcon == MSI.UIHANDLERMBICON.MB_ICONWARNING)
                args.MessageType = ActionUIMessageEventArgs.UIMessageType.Warning;

            // Determine the default message button
            args.DefaultButton = 1;
            if (windowDefaultButton == MSI.UIHANDLERMBDEFBUTTON.MB_DEFBUTTON2)
                args.DefaultButton = 2;
            else if (windowDefaultButton == MSI.UIHANDLERMBDEFBUTTON.MB_DEFBUTTON3)
                args.DefaultButton = 3;


            // The return value of this handler
            args.Result = WinFormsUtilities.GetButtonResult(args.MessageButtons, args.DefaultButton);

            // Message kinds with no case below but a handled filter answer IDOK. Unlisted kinds
            // answer NO_ACTION, so the installer handles them itself.
            MSI.UIHANDLERRETURNVALUE retval = MSI.UIHANDLERRETURNVALUE.RESPONSE_IDOK;


            // Handle the different UI message types
            switch (messageType)
            {
                case MSI.INSTALLMESSAGE.INSTALLMESSAGE_FATALEXIT:
                    {
                        // The installer stops with a fatal error.
                        logger.OutputImportant("[MSIInstallAction] INSTALLMESSAGE_FATALEXIT");

                        args.Message = message;
                        if (args.MessageType == ActionUIMessageEventArgs.UIMessageType.Generic)
                            args.MessageType = ActionUIMessageEventArgs.UIMessageType.Error;

                        if (OnUIMessage != null)
                        {
                            OnUIMessage(this, args);

                        }

                        retval = (MSI.UIHANDLERRETURNVALUE)args.Result;
                    }
                    break;

                case MSI.INSTALLMESSAGE.INSTALLMESSAGE_ERROR:
                    {
                        // Intermediate and terminating error - This message type in a msiexec command line establishes an error mode for the UI level parameter.This specifies that errors or warnings will appear in a basic user interface.This setting may not be used with MsiSetInternalUI (Windows SDK).
                        logger.OutputImportant("[MSIInstallAction] INSTALLMESSAGE_ERROR");

                        args.Message = message;
                        if (args.MessageType == ActionUIMessageEventArgs.UIMessageType.Generic)
                            args.MessageType = ActionUIMessageEventArgs.UIMessageType.Error;

                        if (OnUIMessage != null)
                        {
                            OnUIMessage(this, args);
                        }

                        retval = (MSI.UIHANDLERRETURNVALUE)args.Result;
                    }
                    break;

                case MSI.INSTALLMESSAGE.INSTALLMESSAGE_WARNING:
                    {
                        // Nonfatal warning message.
                        logger.OutputImportant("[MSIInstallAction] INSTALLMESSAGE_WARNING");

                        // Nonfatal warning message.
                        args.Message = message;
                        if (args.MessageType == ActionUIMessageEventArgs.UIMessageType.Generic)
                            args.MessageType = ActionUIMessageEventArgs.UIMessageType.Warning;

                        if (OnUIMessage != null)
                        {
                            OnUIMessage(this, args);
                        }

                        retval = (MSI.UIHANDLERRETURNVALUE)args.Result;
                    }
                    break;

                case MSI.INSTALLMESSAGE.INSTALLMESSAGE_OUTOFDISKSPACE:
                    {
                        logger.OutputImportant("[MSIInstallAction] INSTALLMESSAGE_OUTOFDISKSPACE");
                        // The disk is full.
                        args.Message = message;
                        if (args.MessageType == ActionUIMessageEventArgs.UIMessageType.Generic)
                            args.MessageType = ActionUIMessageEventArgs.UIMessageType.Error;

                        if (OnUIMessage != null)
                        {
                            OnUIMessage(this, args);
                        }

                        retval = (MSI.UIHANDLERRETURNVALUE)args.Result;
                    }
                    break;

                case MSI.INSTALLMESSAGE.INSTALLMESSAGE_FILESINUSE:
                    {
                        logger.OutputImportant("[MSIInstallAction] INSTALLMESSAGE_FILESINUSE");
                        // Files used by other processes are in use.The application should query for a list of the processes that have files in use.
                        List<string> filesInUseApplications = GetFilesInUseApplications(recordHandle, MSI.INSTALLMESSAGE.INSTALLMESSAGE_FILESINUSE);

                        // Forward this to any listeners for resolution
                        var filesInUseArgs = new FilesInUseEventArgs();
                        filesInUseArgs.Applications = filesInUseApplications;
                        filesInUseArgs.UseRestartManager = false;
                        // If no listener changes it, a plain files-in-use prompt answers Cancel.
                        // Cancel then goes through the cancel path below.
                        var result = DialogResult.Cancel;
                        filesInUseArgs.Result = result;

                        if (OnFilesInUse != null)
                        {
                            OnFilesInUse(this, filesInUseArgs);
                        }

                        // The listener's DialogResult value is passed straight back as the
                        // installer response. This depends on the two enums sharing the
                        // IDOK/IDCANCEL numbering.
                        retval = (MSI.UIHANDLERRETURNVALUE)filesInUseArgs.Result;
                    }
                    break;

                case MSI.INSTALLMESSAGE.INSTALLMESSAGE_RMFILESINUSE:
                    {
                        logger.OutputImportant("[MSIInstallAction] INSTALLMESSAGE_RMFILESINUSE");
                        // This is the strongest warning message. If the Restart Manager is being used, the message box displays the names of the applications that this installer has detected press Restart then Windows Installer will automatically kill the application because it will be told INSTALLMESSAGE_RMFILESRESTART. Log message is documented as INSTALLLOGMODE_RMFILESINUSE.
                        List<string> filesInUseApplications = GetFilesInUseApplications(recordHandle, MSI.INSTALLMESSAGE.INSTALLMESSAGE_RMFILESINUSE);

                        // Forward this to any listeners for resolution
                        var filesInUseArgs = new FilesInUseEventArgs();
                        filesInUseArgs.Applications = filesInUseApplications;
                        filesInUseArgs.UseRestartManager = true;
                        // If no listener changes it, a Restart Manager prompt answers OK and lets
                        // the installer go ahead.
                        var result = DialogResult.OK;
                        filesInUseArgs.Result = result;

                        if (OnFilesInUse != null)
                        {
                            OnFilesInUse(this, filesInUseArgs);
                        }

                        retval = (MSI.UIHANDLERRETURNVALUE)filesInUseArgs.Result;
                    }
                    break;

                case MSI.INSTALLMESSAGE.INSTALLMESSAGE_ACTIONSTART:
                    {
                        // The installer is beginning the execution of an action. message contains the action's name and description.

                        _ActionDataProgressUpdatesEnabled = false;

                        // We resolve the action name from the action start so we know what we are currently performing
                        if (!String.IsNullOrEmpty(message) && OnProgressDetailsUpdate != null)
                        {
                            /*
                             * MSI looks like it formats the messages some fixed space for 'Action', so in my test, 
                             * my log showed occaisonal extra spaces at the start (when action names were of
                             * different lengths) like this:
                             * 
                             * ' Registering product'
                             * '   Executing action'
                             * ' Cleaning up'
                             * 
                             * The text also comes in in this format at the moment:
                             * 
                             * 'Action: Startup.The action is starting'
                             * 
                             * so we need to do some mid-string extraction to get just the action name
                             */

                            int actionEndIndex = message.LastIndexOf(':');
                            int descriptionStartIndex = message.IndexOf('.', actionEndIndex);
                            string action = message.Substring(0, actionEndIndex).Trim();
                            string actionDescription = message.Substring(actionEndIndex + 1, descriptionStartIndex - actionEndIndex - 1 < 0 ? 0 : descriptionStartIndex - actionEndIndex - 1).Trim();
                            string extra = message.Substring(descriptionStartIndex + 1).Trim();

                            if (OnProgressDetailsUpdate != null)
                            {
                                OnProgressDetailsUpdate(this, new ProgressDetailsUpdateEventArgs() { ProgressDetailsUpdate = message });
                            }

                        }
                    }
                    break;

                case MSI.INSTALLMESSAGE.INSTALLMESSAGE_ACTIONDATA:
                    {
                        // The progress gauge contains data defined by specific action defined by the author of this package
                        if (_TotalProgressSteps > 0 && _ActionDataProgressUpdatesEnabled)
                        {

                            // Fill in action details for the progress bar
                            if (OnProgressDetailsUpdate != null)
                            {
                                OnProgressDetailsUpdate(this, new ProgressDetailsUpdateEventArgs() { ProgressDetailsUpdate = message });
                            }

                            _CurrentProgressActionMessage = message;

                            // Update the progress
                            _CurrentProgressSteps += _ForwardProgress ? _ProgressStepSize : (_ProgressStepSize) * -1;

                            UpdateInstallProgress();
                        }
                    }
                    break;

                case MSI.INSTALLMESSAGE.INSTALLMESSAGE_PROGRESS:
                    {

                        // The progress gauge is showing progress toward completion

                        // Type 0 - At the beginning of an action that sends Type 2 and Type 3 or 4 messages, this allows the estimation of the time required to show progress.                        
                        // Type 1 - At the beginning of an action that sends Type 2 messages, this indicates how much to advance the progress bar each time a Type 2 message is received.
                        // Type 2 - Advances the progress bar.
                        // Type 3 - Specifies an increment or decrement of the progress bar.
                        if (!string.IsNullOrEmpty(message))
                        {
                            // Type 0 - Progress total
                            // 0: <total_ticks>: <forward_direction>

                            // Type 1 - Progress tick step size
                            // 1: <tick_step_size> 

                            // Type 2 - Progress step
                            // 2: <ticks>

                            // Type 3 - Type 0 increase
                            // 3: <ticks>

                            string[] messageInfo = message.Replace("1:", "").Replace("2:", ":").Replace("3:", ":").Replace("4:", ":").Split(':');

                            if (messageInfo.Length > 0)
                            {
                                string progressMessageType = messageInfo[0].Trim();

                                // Only a forward, normal-mode type 0 record resets the counters.
                                // Any other type 0 record leaves the current totals alone.
                                if (progressMessageType == "0")
                                {
                                    // [0] = Type message

                                    // [1] = Total ticks in progress bar & change direction: This is an example: 0:106:1:0. This indicates that out of 106 ticks, 1 will be changed and a 0 indicates the tick count will be incremented. If the last column is 1 then the gauge should be decremented
                                    int totalProgressSteps = Convert.ToInt32(messageInfo[1].Trim());
                                    bool forwardProgress = messageInfo[2].Trim() == "0";
                                    bool progressTypeCheck = messageInfo[3].Trim() == "0";

                                    if (forwardProgress && progressTypeCheck)
                                    {
                                        _TotalProgressSteps = totalProgressSteps;
                                        _ForwardProgress = forwardProgress;

                                        // Increase the total progress bar size and reset to 0
                                        _CurrentProgressSteps = _ForwardProgress ? 0 : _TotalProgressSteps;
                                    }

                                    // This sets the progress updates - "_TotalProgressSteps" is the last type 0, "_ForwardProgress" is a bool - forward or backward
                                }
                                else if (progressMessageType == "1")
                                {
                                    // First parameter = Type message (1) - This was 1 - NOT 0!
                                    bool enableActionDataProgressUpdates = messageInfo[2].Trim() == "1";

                                    if (enableActionDataProgressUpdates)
                                    {
                                        _ActionDataProgressUpdatesEnabled = true;
                                        //[2] = Progress step or ratio: This specifies how much the progress bar will update. In the example, a 4 is used. This is also almost always the same number as in the 2nd column of the ActionData message. This number means that when a sequence of steps that has a message mode of 4 and type 0. The ticks specified for all the steps in the sequence must not exceed the total that the sequence has set.
                                        int stepSize = Convert.ToInt32(messageInfo[1].Trim());
                                        _ProgressStepSize = stepSize;
                                    }
                                    else
                                    {
                                        _ActionDataProgressUpdatesEnabled = false;
                                    }
                                }
                                else if (progressMessageType == "2")
                                {
                                    // This determies the current forward count (MSI.INSTALLLOGMODE.INSTALLLOGMODE_ACTIONDATA progress count message) will be advanced from the current position.
                                    int stepTicks = Convert.ToInt32(messageInfo[1].Trim());

                                    // A type 2 record moves the count by its tick value. The move
                                    // goes forward or backward depending on the direction of the
                                    // last type 0 record.
                                    _CurrentProgressSteps = _CurrentProgressSteps + (_ForwardProgress ? stepTicks : stepTicks * -1);
                                }
                                else if (progressMessageType == "3")
                                {
                                    // Not sure - but usually matches type 0, only with an extra '4' at the end
                                    int stepTicks = Convert.ToInt32(messageInfo[1].Trim());

                                    // A type 3 record enlarges the total. A backward-moving count
                                    // grows by the same amount so that it stays in step with the
                                    // new total.
                                    _TotalProgressSteps += stepTicks;

                                    if (!_ForwardProgress)
                                        _CurrentProgressSteps += stepTicks;
                                }

                                UpdateInstallProgress();
                            }
                        }
                    }
                    break;

                case MSI.INSTALLMESSAGE.INSTALLMESSAGE_COMMONDATA:
                    {
                        // Sent prior to the display of a dialog to prompt for disk information.
                        // responses indicate whether the installer can display a MSI.INSTALLMESSAGE_PROGRESS, and they also indicate whether the installer can initiate a cancel.

                        // Update to the UI
                        if (!string.IsNullOrEmpty(message))
                        {
                            // This uses the same label-stripping trick as the progress parse. "1:
                            // 2 2: 0" becomes " 2 : 0", so [0] is the common-data subtype and [1]
                            // its value.
                            string[] messageMode = message.Replace("1:", "").Replace("2:", ":").Replace("3:", ":").Split(':');

                            // Common-data subtype 2 carries the cancel-button state, and [1]="1"
                            // means the cancel button is shown.
                            if (messageMode[0].Trim() == "2")
                            {

                                bool cancellable = messageMode[1].Trim() == "1";

                                // The listener hears only about the change from cancellable to not
                                // cancellable. Changes back to cancellable are stored but not
                                // announced.
                                if (_IsCancellable && !cancellable && OnCancellableUpdate != null)
                                {
                                    // Cancel can no longer be clicked
                                    OnCancellableUpdate(this, new CancellableUpdateEventArgs() { IsCancellable = cancellable });
                                }

                                _IsCancellable = cancellable;
                            }
                        }
                    }
                    break;

                default:
                    // NO_ACTION lets the installer apply its own default handling to kinds this
                    // handler does not process.
                    retval = MSI.UIHANDLERRETURNVALUE.NO_ACTION;
                    break;
            }

            // Support an external cancellation of the action - if we receive a cancellation, tell the MSI to cancel
            // But - we must only signal this once to the MSI only
            if (_CancellationToken.IsCancellationRequested && !_HasBeenCanceled && this._IsCancellable)
            {
                _HasBeenCanceled = true;
                retval = MSI.UIHANDLERRETURNVALUE.RESPONSE_IDCANCEL;
            }
            else if (retval == MSI.UIHANDLERRETURNVALUE.RESPONSE_IDCANCEL)
            {
                // Keep a note of this
                _HasBeenCanceled = true;

                // Let any listeners know this action has been internally cancelled
                if (OnInternalCancel != null)
                    OnInternalCancel(this, new EventArgs());
            }

            return retval;
        }



        private void UpdateExtractionProgress()
        {
            // A zero-length resource would divide by zero, so no progress is reported for it.
            if (_ExtractionProgressSteps > 0 && OnProgressUpdate != null)
            {
                float newProgressPercentage = ((float)_CurrentExtractionProgressSteps / (float)_ExtractionProgressSteps) * 100.0f;

                // Progress only ever moves forward. Backward steps during rollback, or a reset to
                // 0 by a new type 0 record, never lower the reported bar.
                if (newProgressPercentage > _ExtractionProgressPercentage)
                {
                    _ExtractionProgressPercentage = newProgressPercentage;

                    if (_ExtractionProgressPercentage < 0) _ExtractionProgressPercentage = 0;
                    if (_ExtractionProgressPercentage > 100) _ExtractionProgressPercentage = 100;

                    OnProgressUpdate(this, new ProgressUpdateEventArgs() { Progress = _ProgressPercentage });
                }

                



            }
        }

        private void UpdateInstallProgress()
        {
            
            // No percentage can be computed until a type 0 record has set the tick total.
            if (_TotalProgressSteps > 0 && OnProgressUpdate != null)
            {

                // Example: 53 of 106 ticks gives 50%. A rollback count can push the value above
                // 100 or below 0, and the clamps below correct that.
                float newInstallProgressPercentage = ((float)_CurrentProgressSteps / (float)_TotalProgressSteps) * 100.0f;

                // This applies the same forward-only rule as extraction. The value stays within
                // 0-100 because of the clamps that follow.
                if (newInstallProgressPercentage > _InstallProgressPercentage)
                {
                    _InstallProgressPercentage = newInstallProgressPercentage;

                    if (_InstallProgressPercentage < 0) _InstallProgressPercentage = 0;
                    if (_InstallProgressPercentage > 100) _InstallProgressPercentage = 100;

                    OnProgressUpdate(this, new ProgressUpdateEventArgs() { Progress = _ProgressPercentage });
                }


            }

        }

        protected float _ProgressPercentage
        {
            get
            {

                /*
                 * If the developer has specified estimated extraction and install times
                 * then we should use that as an overall percentage for extraction and install
                 * 
                 * e.g. 40 seconds may be spent on extracting, and 60 may be spent on installing
                 * If the Installer is current at 50% through extraction, this gives us a progress that resembles
                 * this:
                 * 
                 *   20% Extraction + 0% Install = 20%
                 */

                float extractionPercentageRatio = 0;
                float installPercentageRatio = 0;

                /*
                 * If we don't have an estimation for install and extraction times, 
                 * give us a 50% each split
                 */
                if (_MSIFileSource == MSIFileSource.File)
                {
                    extractionPercentageRatio = 0.0f;
                    installPercentageRatio = 1.0f;
                }
                else if(_MSIFileSource == MSIFileSource.Resource)
                {
                    if (InitialEstimatedExecutionTimeInSeconds.HasValue)
                    {
                        // The two ratios always add up to 1, because the execution estimate is the
                        // sum of the two estimates. A total of zero makes both ratios NaN.
                        extractionPercentageRatio = (float)InitialEstimatedExtractionTimeInSeconds / (float)InitialEstimatedExecutionTimeInSeconds.Value;
                        installPercentageRatio = (float)InitialEstimatedInstallTimeInSeconds / (float)InitialEstimatedExecutionTimeInSeconds.Value;
                    }
                    else
                    {
                        extractionPercentageRatio = 0.5f;
                        installPercentageRatio = 0.5f;
                    }
                }

                // Example: an estimated 40 s of extraction and 60 s of install give ratios of 0.4
                // and 0.6. At 50% extracted and 0% installed, the overall progress is 0.4*50 +
                // 0.6*0 = 20%.
                float progressPercentage = ((extractionPercentageRatio * _ExtractionProgressPercentage) + (installPercentageRatio * _InstallProgressPercentage));

                return progressPercentage;
            }
        }


        /// <summary>
        /// Gets the estimated remaining execution time for this action based on elapsed execution
        /// in seconds
        /// </summary>
        public Int64 EstimatedRemainingTimeInSeconds
        {
            get
            {

                /*
                 * If the developer has specified estimated extraction and install times
                 * then we should use that as a calculation for total remaining time
                 */

                // Time left on extraction
                float extractionRemainingTimeInSeconds = 0;

                float extractionRatio = _ExtractionProgressPercentage / 100;
                float installRatio = _InstallProgressPercentage / 100;

                // Of the extraction - if the ratio is > 0, we can track elapsed time - otherwise we need to use our initial estimate
                if (extractionRatio > 0)
                {
                    // Add the elapsed extraction time to our remaining time
                    extractionRemainingTimeInSeconds += _ElapsedExtractionTimeInSeconds;
                }

                // The remainder of extraction may not be <1, in which case, we need to estimate some of the remaining time
                // to account for the amount of extraction process that has remaining (1-extractionRatio)
                if(extractionRatio < 1)
                {
                    // Add the amount of our estimated time that, based on the extraction raio remains to our total remaining time
                    extractionRemainingTimeInSeconds += InitialEstimatedExtractionTimeInSeconds * (1 - extractionRatio);
                }

                // Of the installation
                if (installRatio > 0)
                {
                    // Add the elapsed install time to our remaining time
                    extractionRemainingTimeInSeconds += _ElapsedInstallTimeInSeconds;
                }

                // The remainder of install may not be <1, in which case, we need to estimate some of the remaining time
                // to account for the amount of installation process that has remaining (1-installRatio)
                if (installRatio < 1)
                {
                    // Add the amount of our estimated time that, based on the install raio remains to our total remaining time
                    extractionRemainingTimeInSeconds += InitialEstimatedInstallTimeInSeconds * (1 - installRatio);
                }



                // Now - both of our calculatiosn include how long they've been running
                // so we need to subtract the elapsed time away to get the remaining time
                return (Int64)extractionRemainingTimeInSeconds - _ElapsedExtractionTimeInSeconds - _ElapsedInstallTimeInSeconds;
            }
        }



        /// <summary>
        /// Returns the MSI log file path - or generates one if it hasn't been set yet
        /// </summary>
        /// <returns></returns>
        public string GetMSILogPath()
        {
            // The path is built once and then cached. It reads properties from the MSI file, so
            // for a resource it can only be built after extraction unless SetMSILogPath was called
            // first.
            if (_MSILogPath == null)
            {
                // MSI log file name = 'Obrefen_[ShortName]_[Version]_MsiLog.txt' in the install log folder
                string productName = MSI.GetMsiProperty(_MSIFilePath, "ShortName");

                if (string.IsNullOrWhiteSpace(productName))
                {
                    productName = MSI.GetMsiProperty(_MSIFilePath, "ProductName");
                }

                string productVersion = MSI.GetMsiProperty(_MSIFilePath, "ProductVersion");

                _MSILogPath = Logging.GetObrefenInstallLogFolder() +
                    String.Format("Obrefen_{0}_{1}_MsiLog.txt", productName, productVersion);
            }

            return _MSILogPath;
        }

        /// <summary>
        /// Sets the MSI log path to use for extra MSI or additional output logging
        /// </summary>
        /// <param name="MSILogPath"></param>
        public void SetMSILogPath(string MSILogPath)
        {
            // The log path is locked once DoAction begins, because logging is enabled from it
            // during the run.
            if (_State != MSIInstallActionState.NotStarted)
                throw new Exception("Cannot set the MSI log once the action has started");

            logger.Output("[SetMSILogPath] MSILogPath Set to " + MSILogPath);

            _MSILogPath = MSILogPath;
        }

        private List<string> GetFilesInUseApplications(System.IntPtr recordHandle, MSI.INSTALLMESSAGE messageType)
        {
            // Get all the files in use application names
            List<string> rawList = new List<string>();

            StringBuilder sb = new StringBuilder(32 * 1024);
            int fieldCount = MSI.MsiRecordGetFieldCount(recordHandle);
            // Record fields are numbered from 1, so field 0 is skipped by starting the loop at 1.
            // Null fields add nothing to the list.
            for (int i = 1; i <= fieldCount; ++i)
            {
                if (!MSI.MsiRecordIsNull(recordHandle, (UInt32)i))
                {
                    // One is added to the data size to leave room for the terminating null that
                    // the native call writes.
                    int len = MSI.MsiRecordDataSize(recordHandle, i) + 1;

                    MSI.MsiRecordGetString(recordHandle, i, sb, ref len);
                    rawList.Add(sb.ToString());
                }

                // Clear the string builder in preparation for the next message:
                sb.Clear();
            }

            GC.KeepAlive(sb);


            List<string> filesInUseApplications = new List<string>();

            // Format the app list into something sensible
            try
            {
                // Fields are read as pairs. A trailing odd field is ignored, and an empty record
                // gives an empty list. The order inside each pair differs by message: RMFILESINUSE
                // sends the app first and then the file, while FILESINUSE sends the file first and
                // then the app.
                for (int i = 0; i + 1 < rawList.Count; i += 2)
                {
                    string appName;
                    string filePath;

                    if (messageType == MSI.INSTALLMESSAGE.INSTALLMESSAGE_RMFILESINUSE)
                    {
                        appName = rawList[i];
                        filePath = rawList[i + 1];
                    }
                    else if (messageType == MSI.INSTALLMESSAGE.INSTALLMESSAGE_FILESINUSE)
                    {
                        appName = rawList[i + 1];
                        filePath = rawList[i];
                    }
                    else
                        continue;

                    // Get the process ID (the app name might be the process ID here and we might be able to extract
                    // the proper name
                    try
                    {
                        // The first run of digits in the app text is taken as a process id, and
                        // the window title of that process replaces the text. If there are no
                        // digits, the process has exited, or it has no title access, the exception
                        // is swallowed and the raw text is kept.
                        appName = Process.GetProcessById(Convert.ToInt32(Regex.Match(appName, @"\d+").Value)).MainWindowTitle;
                    }
                    catch { }
                    string appLine = appName + " (" + filePath + ")";
                    filesInUseApplications.Add(appLine);
                }
            }
            catch
            {
            }

            // Debug this
            logger.Output("[GetFilesInUseApplications]:");
            foreach (string s in filesInUseApplications)
            {
                logger.Output("FilesInUseApp = " + s);
            }

            return filesInUseApplications;
        }

        private void NotifyRemainingTime()
        {
            if (OnEstimatedRemainingExecutionTimeUpdate != null)
            {
                OnEstimatedRemainingExecutionTimeUpdate(this, new EstimatedRemainingExecutionTimeUpdateEventArgs() { EstimatedRemainingExecutionTimeInSeconds = EstimatedRemainingTimeInSeconds });
            }
        }

        void _ElapsedTimeTimer_Tick(object sender, EventArgs e)
        {
            // One tick is one second, and it is counted against the current phase. Ticks in any
            // other state are not counted but still trigger a notification.
            if(_State == MSIInstallActionState.Extracting)
                _ElapsedExtractionTimeInSeconds++;
            else if (_State == MSIInstallActionState.Installing)
                _ElapsedInstallTimeInSeconds++;

            NotifyRemainingTime();
        }
    }
}
