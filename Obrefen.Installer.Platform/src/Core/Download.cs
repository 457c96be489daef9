/*
 * Downloads one HTTP response body to a file on a background task, optionally driving a progress
 * UI with pause and cancel, and reports the outcome as a bool plus a code from ReturnValues. All
 * overloads funnel into the one with an out Result, defaulting the UI context to the caller's
 * SynchronizationContext.Current. That method prepares the target path and runs the download on a
 * long-running task. When a UI is given, it keeps pumping window messages on the calling thread so
 * the UI calls the task posts or sends there can run. ShowDownloadError maps failure codes to
 * localized messages shown through the same context.
 */
namespace Obrefen.Installer.Platform.Core
{
    using System;
    using System.IO;
    using System.Net;
    using System.Threading;
    using System.Threading.Tasks;
    using System.Windows.Forms;
    using Obrefen.Installer.Platform.Core;
    using Obrefen.Installer.Platform.Core.UI.DownloadProgress;
    using Obrefen.Installer.Platform.InfoLogging;

    /// <summary>
    /// Generic function to download a file
    /// </summary>
    public class Download : LoggingClass
    {
        /// <summary>
        /// Return values for download.
        /// </summary>
        public static class ReturnValues
        {
            /// <summary>
            /// Return value for success.
            /// </summary>
            public const int Success = 0;

            /// <summary>
            /// could not reach the server error code.
            /// </summary>
            public const int CouldNotReachServer = 101;

            /// <summary>
            /// Error code for download error.
            /// </summary>
            public const int DownloadError = 102;

            /// <summary>
            /// Error code if download was canceled.
            /// </summary>
            public const int DownloadCanceled = 103;

            /// <summary>
            /// Error code for unknown error.
            /// </summary>
            public const int UnknownError = 1001;
        }

        /// <summary>
        /// Holds if the download finish wait time, to allow last download progress events.
        /// </summary>
        public static TimeSpan DownloadFinishWaitTime = new TimeSpan(0, 0, 0, 5, 0);

        /// <summary>
        /// Downloads a package.
        /// </summary>
        /// <param name="FilePath">Path of the file.</param>
        /// <param name="request">The http web request.</param>
        /// <returns>
        /// Returns true on success otherwise false.
        /// </returns>
        public static bool DownloadPackage(string FilePath, HttpWebRequest request)
        {
            // No UI and no parent window; the result code is dropped and only the bool is
            // returned.
            return DownloadPackage(FilePath, request, null, null, SynchronizationContext.Current);
        }

        /// <summary>
        /// Downloads a package.
        /// </summary>
        /// <param name="FilePath">Path of the file.</param>
        /// <param name="request">The HTTP request.</param>
        /// <param name="DownloadUI">The Download UI.</param>
        /// <returns>
        /// Returns true on success otherwise false.
        /// </returns>
        public static bool DownloadPackage(string FilePath, HttpWebRequest request, IDownloadProgressUI DownloadUI)
        {
            return DownloadPackage(FilePath, request, DownloadUI, null, SynchronizationContext.Current);
        }

        /// <summary>
        /// Downloads a package.
        /// </summary>
        /// <param name="FilePath">Path of the file.</param>
        /// <param name="request">The HTTP request.</param>
        /// <param name="DownloadUI">The Download UI.</param>
        /// <param name="Parent">The parent window.</param>
        /// <returns>
        /// Returns true on success otherwise false.
        /// </returns>
        public static bool DownloadPackage(string FilePath, HttpWebRequest request, IDownloadProgressUI DownloadUI, IWin32Window Parent)
        {
            return DownloadPackage(FilePath, request, DownloadUI, Parent, SynchronizationContext.Current);
        }

        /// <summary>
        /// Downloads a package.
        /// </summary>
        /// <param name="FilePath">Path of the file.</param>
        /// <param name="request">The HTTP request.</param>
        /// <param name="DownloadUI">The Download UI.</param>
        /// <param name="Parent">The parent window.</param>
        /// <param name="UIContext">The UI context of the calling thread to be used for cross thread accesses</param>
        /// <returns>
        /// Returns true on success otherwise false.
        /// </returns>
        public static bool DownloadPackage(string FilePath, HttpWebRequest request, IDownloadProgressUI DownloadUI, IWin32Window Parent, SynchronizationContext UIContext)
        {
            int result;

            // The code is discarded here; callers that need to tell a cancel from a failure must
            // use the overload with out Result.
            return DownloadPackage(FilePath, request, DownloadUI, Parent, UIContext, out result);
        }

        /// <summary>
        /// Downloads a package.
        /// </summary>
        /// <param name="FilePath">Path of the file.</param>
        /// <param name="request">The HTTP request.</param>
        /// <param name="DownloadUI">The Download UI.</param>
        /// <param name="Parent">The parent window.</param>
        /// <param name="UIContext">The UI context of the calling thread to be used for cross thread accesses</param>
        /// <param name="Result">Holds the Result of the download.</param>
        /// <returns>
        /// Returns true on success otherwise false.
        /// </returns>
        public static bool DownloadPackage(string FilePath, HttpWebRequest request, IDownloadProgressUI DownloadUI, IWin32Window Parent, SynchronizationContext UIContext, out int Result)
        {
            logger.Output("[DownloadPackage] Start");
            bool DownloadOK = true;
            // UnknownError is the starting value both here and inside the task, where it means
            // that no outcome has been recorded yet.
            Result = ReturnValues.UnknownError;

            try
            {
                string asDirectory = Path.GetDirectoryName(FilePath);
                // A bare file name gives an empty directory, which the IsNullOrEmpty test keeps
                // from reaching CreateDirectory.
                if (!Directory.Exists(asDirectory) && !string.IsNullOrEmpty(asDirectory))
                {
                    Directory.CreateDirectory(asDirectory);
                }

                if (File.Exists(FilePath))
                {
                    logger.Output("[DownloadPackage] The specified file already exists - attempt to delete it.");
                    // An old file must go because the task treats the mere existence of the file
                    // at the end as success.
                    File.Delete(FilePath);
                }

                Func<object, int> DownloadFunc = (syncContext) =>
                {
                    int result = ReturnValues.UnknownError;
                    // Raises the priority of whichever thread runs the task; with LongRunning that
                    // is normally a dedicated thread.
                    Thread.CurrentThread.Priority = ThreadPriority.Highest;
                    // The state argument is the UIContext handed to StartNew; it is null when the
                    // caller had no synchronization context, and every UI call below is skipped
                    // then.
                    SynchronizationContext taskUIContext = syncContext as SynchronizationContext;

                    try
                    {
                        if (DownloadUI != null && taskUIContext != null)
                        {
                            // Post returns at once, so StartUI runs on the UI thread while the
                            // request continues here.
                            taskUIContext.Post(delegate(object d)
                            {
                                DownloadUI.StartUI(Parent);
                            }, null);
                        }

                        // HttpWebRequest throws WebException for failed connections and for error
                        // status codes, which the catch maps to CouldNotReachServer.
                        HttpWebResponse response = (HttpWebResponse)request.GetResponse();

                        using (Stream contentStream = response.GetResponseStream())
                        {                        
                            // Only exactly 200 is accepted; any other success status, such as 206,
                            // lands here, and this plain Exception maps to DownloadError.
                            if (response.StatusCode != HttpStatusCode.OK)
                            {
                                throw new Exception("Download server did not return OK response - instead returned: " + response.StatusCode.ToString());
                            }

                            logger.Output("[DownloadPackage] Create the file stream");
                            // FileMode.Create creates or truncates the file; it stays open until
                            // this using block ends, which the cancel deletion further down waits
                            // for.
                            using (FileStream streamWriter = new FileStream(FilePath, FileMode.Create))
                            {
                                byte[] buffer = new byte[8192];
                                long totalBytesRead = 0;
                                int BytesRead = 0;
                                string StatusMessage = "";
                                if (DownloadUI != null && taskUIContext != null)
                                {
                                    // The localized text is fetched once and reused by every
                                    // progress update.
                                    StatusMessage = Internationalization.GetStringFromEnum("SDE_DOWNLOADING", DownloadUI.UICultureInfo);
                                }

                                if (DownloadUI != null && taskUIContext != null)
                                {
                                    // The delegate captures totalBytesRead, so each update shows
                                    // the count at the moment it runs on the UI thread, not when
                                    // it was posted; ContentLength is -1 when the server sends no
                                    // length.
                                    SendOrPostCallback UpdateDelegate = delegate(object d)
                                    {
                                        DownloadUI.UpdateUI(new DownloadStatus()
                                        {
                                            BytesDownloaded = totalBytesRead,
                                            TotalBytes = response.ContentLength,
                                            StatusMessage = StatusMessage
                                        });
                                    };

                                    while ((BytesRead = contentStream.Read(buffer, 0, buffer.Length)) > 0)
                                    {
                                        // Cancel is checked after a read and before writing, so
                                        // the chunk just read is dropped and the loop ends.
                                        if (DownloadUI.isCanceled)
                                        {
                                            logger.Output("[DownloadPackage] Cancel requested");
                                            break;
                                        }

                                        totalBytesRead += BytesRead;
                                        streamWriter.Write(buffer, 0, BytesRead);

                                        // Pause holds the loop between chunks, polling every 50
                                        // ms; nothing is read while paused.
                                        while (DownloadUI.isPaused)
                                        {
                                            Thread.Sleep(50);
                                        }

                                        // UIContext is the same object as taskUIContext, passed in
                                        // as the task state; at most one update is queued per
                                        // 8192-byte chunk.
                                        UIContext.Post(UpdateDelegate, null);
                                    }
                                }
                                else
                                {
                                    // Without a UI or a context there is no cancel, pause or
                                    // progress, just a plain copy loop.
                                    while ((BytesRead = contentStream.Read(buffer, 0, buffer.Length)) > 0)
                                    {
                                        totalBytesRead += BytesRead;
                                        streamWriter.Write(buffer, 0, BytesRead);
                                    }
                                }

                                if (DownloadUI != null && !DownloadUI.isCanceled)
                                {
                                    // Waits DownloadFinishWaitTime, 5 seconds by default, so
                                    // updates already queued can reach the UI before FinishUI
                                    // closes it; the wait is skipped after a cancel.
                                    Thread.Sleep(DownloadFinishWaitTime);
                                }

                                if (DownloadUI != null)
                                {
                                    // A pause set during that wait is also honored before the file
                                    // is closed.
                                    while (DownloadUI.isPaused)
                                    {
                                        Thread.Sleep(50);
                                    }
                                }
                            }

                            if (DownloadUI != null && DownloadUI.isCanceled)
                            {
                                result = ReturnValues.DownloadCanceled;
                            }

                            // The file is deleted only here, after the using block has closed the
                            // FileStream, since deleting a file that is still open would fail.
                            if (DownloadUI != null && DownloadUI.isCanceled && File.Exists(FilePath))
                            {
                                logger.Output("[DownloadPackage] Download was canceled - attempt to delete the file");
                                File.Delete(FilePath);
                            }
                        }
                        }
                    catch (Exception ex)
                    {
                        logger.OutputError(ex.Message);
                        result = ReturnValues.DownloadError;
                        // WebException covers the failed request; every other error, including the
                        // non-200 status and file errors, counts as DownloadError.
                        if (ex is WebException)
                        {
                            result = ReturnValues.CouldNotReachServer;
                        }

                        try
                        {
                            // A partial file is removed; a failure to delete is ignored so the
                            // error code still reaches the caller.
                            File.Delete(FilePath);
                        }
                        catch
                        {
                        }

                        try
                        {
                            if (DownloadUI != null && taskUIContext != null)
                            {
                                // ShowDownloadError uses Send, which blocks this thread until the
                                // UI thread has shown the message.
                                ShowDownloadError(DownloadUI, taskUIContext, result);
                            }
                        }
                        catch
                        {
                        }
                    }
                    finally
                    {
                        if (DownloadUI != null && taskUIContext != null)
                        {
                            // Send rather than Post makes the task wait until FinishUI has run, on
                            // success, cancel and error alike, so the UI is closed before the
                            // task's result is available.
                            taskUIContext.Send(delegate(object d)
                            {
                                DownloadUI.FinishUI();
                            }, null);
                        }
                    }

                    // Success is derived, never set directly: the code must still be UnknownError,
                    // meaning no cancel or error was recorded, and the file must exist. An empty
                    // response body still creates the file and so counts as success.
                    if (result == ReturnValues.UnknownError && File.Exists(FilePath))
                    {
                        logger.Output("[DownloadPackage] Success!");
                        result = ReturnValues.Success;
                    }

                    return result;
                };

                // LongRunning hints at a dedicated thread; UIContext becomes the syncContext
                // argument of DownloadFunc.
                Task<int> downloadTask = Task.Factory.StartNew<int>(DownloadFunc, UIContext, TaskCreationOptions.LongRunning);

                if (DownloadUI != null && UIContext != null)
                {
                    // Ensures the modal dialog is pumping window messages which is needed for the callbacks to come through
                    while (!downloadTask.Wait(0))
                    {
                        // A blocking Wait on the UI thread would deadlock here, because the task's
                        // Send calls for errors and FinishUI need this thread to run them.
                        Application.DoEvents();
                    }
                }
                else
                {
                    // Without a UI the task never posts or sends to this thread, so a blocking
                    // wait is enough.
                    downloadTask.Wait();
                }

                Result = downloadTask.Result;

                // Only Success yields true; Result still lets the caller tell 101, 102, 103 and
                // 1001 apart.
                if (Result == ReturnValues.Success)
                {
                    DownloadOK = true;
                }
                else
                {
                    DownloadOK = false;
                }
            }
            catch (Exception ex)
            {
                logger.OutputError("[DownloadPackage] " + ex.Message);
                DownloadOK = false;
                // Reached for failures outside the task's own handling, such as creating the
                // directory or deleting the old file; these always report UnknownError.
                Result = ReturnValues.UnknownError;
            }

            return DownloadOK;
        }

        /// <summary>
        /// Shows the download error.
        /// </summary>
        /// <param name="DownloadUI">The download UI.</param>
        /// <param name="UIContext">The UI context.</param>
        /// <param name="ErrorCode">The error code.</param>
        public static void ShowDownloadError(IDownloadProgressUI DownloadUI, SynchronizationContext UIContext, int ErrorCode)
        {
            // Does nothing unless both a UI and a context are given.
            if (DownloadUI != null && UIContext != null)
            {
                try
                {
                    string ErrorMessage = null;
                    if (ErrorCode == ReturnValues.CouldNotReachServer)
                    {
                        ErrorMessage = Internationalization.GetStringFromEnum("SDE_CONNECTION_SERVER_COULD", DownloadUI.UICultureInfo);
                    }
                    else if (ErrorCode == ReturnValues.DownloadError)
                    {
                        ErrorMessage = Internationalization.GetStringFromEnum("SDE_ERROR_OCCURRED_DOWNLOAD", DownloadUI.UICultureInfo);
                    }

                    if (string.IsNullOrEmpty(ErrorMessage))
                    {
                        // Any other code, including DownloadCanceled and UnknownError, or an empty
                        // lookup result, falls back to the generic unknown-error text.
                        ErrorMessage = Internationalization.GetStringFromEnum("SDE_UNKNOWN_ERROR_OCCURRED1", DownloadUI.UICultureInfo);
                    }

                    if (!string.IsNullOrEmpty(ErrorMessage))
                    {
                        // Send runs ShowError on the UI thread and returns only after it has
                        // finished; every error in this method, including a failed lookup, is
                        // swallowed.
                        UIContext.Send(delegate(object d)
                        {
                            DownloadUI.ShowError(ErrorMessage);
                        }, null);
                    }
                }
                catch
                {
                }
            }
        }
    }
}
