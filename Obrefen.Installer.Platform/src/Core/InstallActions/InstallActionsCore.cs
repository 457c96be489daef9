using System;
using System.Collections.Generic;
using System.Linq;
using Obrefen.Installer.Platform.InfoLogging;
using System.Threading;
using Obrefen.Installer.Platform.Core.Threading;

namespace Obrefen.Installer.Platform.Core.InstallActions
{
    public class InstallActionsCore
        : LoggingClass
    {
        /// <summary>
        /// Runs without cancellation, pause, callbacks or observer.
        /// </summary>
        public static void RunInstallActions(List<IInstallAction> installActions, ref InstallationResult installationResult)
        {
            InstallActionsCore.RunInstallActions(installActions, ref installationResult, null, null, null, null, null, null);
        }

        /// <summary>
        /// Runs the actions in order and stops at the first cancel, Error or Interrupted result. On
        /// Error or Interrupted it undoes every executed action in reverse order, including the
        /// action that failed.
        /// </summary>
        public static void RunInstallActions(List<IInstallAction> installActions, ref InstallationResult installationResult, CancellationTokenSource cancellationTokenSource, PauseTokenSource pauseTokenSource, Action<IInstallAction> OnActionStart, Action OnCancelInstallActions, Action OnCannotCancelProcess, IInstallActionObserver installActionObserver)
        {
            logger.Output("[InstallActionsCore] RunInstallActions");

            if (installationResult == null)
            {
                installationResult = new InstallationResult();
            }

            Stack<IInstallAction> executedInstallActions = new Stack<IInstallAction>();
            
            foreach (IInstallAction installAction in installActions)
            {
                // When cancellation is requested, the loop stops without calling
                // OnCancelInstallActions. That callback fires only on a failed result.
                if (cancellationTokenSource != null && cancellationTokenSource.IsCancellationRequested == true)
                {
                    break;
                }

                if (installationResult.ResultType == InstallationResult.InstallationResultType.Error || installationResult.ResultType == InstallationResult.InstallationResultType.Interrupted)
                {
                    if (OnCancelInstallActions != null)
                    {
                        OnCancelInstallActions();
                    }

                    break;
                }

                if (OnActionStart != null)
                {
                    OnActionStart(installAction);
                }

                // Blocks this thread while paused, checking every 50 ms, before each action
                // starts.
                if (pauseTokenSource != null)
                {
                    while (pauseTokenSource.IsPaused)
                    {
                        Thread.Sleep(50);
                    }
                }

                if (installActionObserver != null)
                {
                    installAction.OnUIMessage += installActionObserver.OnUIMessageObserved;
                    installAction.OnFilesInUse += installActionObserver.OnFilesInUseObserved;
                    installAction.OnProgressDetailsUpdate += installActionObserver.OnProgressDetailsUpdateObserved;
                    installAction.OnProgressUpdate += installActionObserver.OnProgressUpdateObserved;
                    installAction.OnEstimatedRemainingExecutionTimeUpdate += installActionObserver.OnEstimatedRemainingExecutionTimeUpdateObserved;
                    installAction.OnInternalCancel += installActionObserver.OnInternalCancelObserved;

                    // True only for the last action, since the stack holds every action already
                    // run. Only that one reports cancellability to the observer.
                    if ((installActions.Count - executedInstallActions.Count) == 1)
                    {
                        installAction.OnCancellableUpdate += installActionObserver.OnCancellableUpdateObserved;
                    }
                }


                try
                {
                    //Below section is where actions are run....
                    CancellationToken cancellationToken = new CancellationToken();
                    if (cancellationTokenSource != null)
                    {
                        cancellationToken = cancellationTokenSource.Token;
                    }

                    PauseToken pauseToken = new PauseToken();
                    if (pauseTokenSource != null)
                    {
                        pauseToken = pauseTokenSource.Token;
                    }

                    InstallationResult actionResult = installAction.DoAction(cancellationToken, pauseToken);

                    installationResult.SetActionResult(installAction, actionResult, installAction.SuccessRequired);

                    // A failed action that is not required still gets a 100% progress report,
                    // unless cancellation was requested.
                    if (installationResult.ResultType == InstallationResult.InstallationResultType.Success || installationResult.ResultType == InstallationResult.InstallationResultType.SuccessRebootRequired || (installAction.SuccessRequired == false && (cancellationTokenSource == null || cancellationTokenSource.IsCancellationRequested == false)))
                    {
                        if (installActionObserver != null)
                        {
                            installActionObserver.OnProgressUpdateObserved(installAction, new ProgressUpdateEventArgs() { Progress = 100 });
                        }
                    }
                }
                catch (Exception exx)
                {
                    logger.OutputError("[InstallProgress] Action error: " + exx.Message);
                    installationResult.ResultType = InstallationResult.InstallationResultType.Error;

                    // An exception marks the whole run as Error. The finally block still pushes
                    // the action, so it is undone too.
                    continue;
                }
                finally
                {
                    executedInstallActions.Push(installAction);
                }
            }

            // Fires after the loop on every path, before any rollback starts.
            if (OnCannotCancelProcess != null)
            {
                OnCannotCancelProcess();
            }

            if (pauseTokenSource != null)
            {
                while (pauseTokenSource.IsPaused)
                {
                    Thread.Sleep(50);
                }
            }

            // This relies on enum order, where values above Interrupted count as less severe. It
            // turns a successful or ignored result into Interrupted after a cancel, and leaves
            // Error as it is.
            if (cancellationTokenSource != null && cancellationTokenSource.IsCancellationRequested == true && installationResult.ResultType > InstallationResult.InstallationResultType.Interrupted)
            {
                installationResult.ResultType = InstallationResult.InstallationResultType.Interrupted;
            }


            if (installationResult.ResultType == InstallationResult.InstallationResultType.Error || installationResult.ResultType == InstallationResult.InstallationResultType.Interrupted)
            {
                if (executedInstallActions.Count > 0)
                {
                    //Undo in reverse order of installation
                    while (executedInstallActions.Count > 0)
                    {
                        if (pauseTokenSource != null)
                        {
                            while (pauseTokenSource.IsPaused)
                            {
                                Thread.Sleep(50);
                            }
                        }

                        IInstallAction executedAction = executedInstallActions.Pop();

                        try
                        {
                            // An exception from one undo is logged and does not stop the rest of
                            // the undo.
                            executedAction.UndoAction();
                        }
                        catch (Exception exx)
                        {
                            logger.OutputError("[InstallProgress] Action UNDO error: " + exx.Message);
                        }
                    }
                }
            }

        }
    }
}
