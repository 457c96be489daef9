using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using Obrefen.MobilePrint.DCEPlugins;

namespace Obrefen.Parsers.CBPE
{
    /// <summary>
    /// Wraps up the CBPE C# API to simplify things to a manageable level.
    /// </summary>
    public class CBPEWrapper : IDisposable
    {
        // Logger object.
        private readonly ILoggingInterface _logger;

        // Object containing configuration data for running CBPE.
        private CBPEConfig _config;

        // Path to CBPE controller.
        private readonly String _cbpeFrameworkControllerPath;

        // Process to run CBPE
        private Process _cbpeProcess;

        // FileSystemWatcher object to monitor for creation of new files in
        // the output directory.
        private FileSystemWatcher _fileWatcher;

        // StringBuilder objects to capture output of StandardOut and StandardError streams of CBPE process.
        private readonly StringBuilder _sbStdOut = new StringBuilder();
        private readonly StringBuilder _sbStdErr = new StringBuilder();

        /// <summary>
        /// A count of how many pages (files) have been extracted thusfar.
        /// </summary>
        public int TotalExtracted { get; set; }

        /// <summary>
        /// AN event that is raised to indicate that a new page (file) has been extracted.
        /// </summary>
        public event FileSystemEventHandler PageExtracted;


        /// <summary>
        /// Another event after the CBPE C++ framework has finished its processing.
        /// </summary>
        public event EventHandler<ProcessExitedEventArgs> ProcessExited;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="logger">Object implementing the ILoggingInterface interface.  This parameter is required;
        /// CBPE will log messages to the logger object.</param>
        public CBPEWrapper(ILoggingInterface logger)
        {
            if (logger == null)
            {
                throw new ArgumentNullException("logger");
            }
            _logger = logger;

            bool is64bit = Environment.Is64BitProcess;
            // The controller must match this process's bitness, which selects either the x64 or
            // the x86 folder.
            string bitnessFolderName = is64bit ? "x64" : "x86";

            // Determine where the CBPEFrameworkController resides (this is different for 32-bit and 64-bit)
            _cbpeFrameworkControllerPath = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CBPE\\" + bitnessFolderName + "\\CBPEFrameworkController.exe");
        }

        /// <summary>
        /// Calls CBPE to extract text and pages images from the file specified in the FileToProcess property
        /// and places the results in the directory specified in the OutputDirectory propery.
        /// </summary>
        /// <param name="config">The configuration to process the file.</param>
        public void ExtractText(CBPEExtractTextConfig config)
        {
            RunCbpe(config);
        }

        /// <summary>
        /// Calls CBPE to render the pages (no text) in the file specified in the FileToProcess property
        /// and places the results in the directory specified in the OutputDirectory propery.
        /// </summary>
        /// <param name="config">The configuration to process the file.</param>
        public void RenderPages(CBPERenderPagesConfig config)
        {
            RunCbpe(config);
        }

        /// <summary>
        /// Runs CBPE with the given configuration.
        /// </summary>
        /// <param name="config"></param>
        private void RunCbpe(CBPEConfig config)
        {
            if (config == null)
            {
                throw new ArgumentNullException("config");
            }

            // Blank or whitespace-only paths are rejected too, with the same exception type as
            // null.
            if (String.IsNullOrWhiteSpace(config.FileToProcess))
            {
                throw new ArgumentNullException("FileToProcess");
            }

            if (String.IsNullOrWhiteSpace(config.OutputDirectory))
            {
                throw new ArgumentNullException("OutputDirectory");
            }

            // The config is kept so the exit handler can find the output directory after this
            // method returns.
            _config = config;

            // Verify that the CBPE file exists
            if (!File.Exists(_cbpeFrameworkControllerPath))
            {
                throw new FileNotFoundException("CBPE Framework Controller file not found", _cbpeFrameworkControllerPath);
            }

            // Verify that the file to be processed exists.
            if (!File.Exists(_config.FileToProcess))
            {
                throw new FileNotFoundException("Input file not found", _config.FileToProcess);
            }

            // Create the output directory if it does not already exist.
            if (!Directory.Exists(_config.OutputDirectory))
            {
                Directory.CreateDirectory(_config.OutputDirectory);
            }

            // Write all of the config data out to a file so that CBPE may consume it.
            string configFileToUse = Path.Combine(_config.WorkingDirectory, "cbpe.config");
            _config.WriteToFile(configFileToUse);

            // Get the command line arguments for calling CBPE, including a reference to the cbpe.config file we just created.
            string cmd = _config.GetCommandLineArgs(configFileToUse);
         
            // If this is a text extraction CBPE run, then create a file system watcher and monitor the output directory for new files.
            // When new files appear, that signals a new page has been extracted, which calls the PageExtracted event.
            CBPEExtractTextConfig extractTextConfig = _config as CBPEExtractTextConfig;
            // Only text extraction runs watch the output folder. Render runs never raise
            // PageExtracted or change TotalExtracted.
            if (extractTextConfig != null)
            {
                _fileWatcher = new FileSystemWatcher(_config.OutputDirectory, "*.xml");
                // Only last-write changes to .xml files directly inside the output folder are
                // reported, so TotalExtracted counts change notifications rather than distinct
                // files.
                _fileWatcher.NotifyFilter = NotifyFilters.LastWrite;
                _fileWatcher.Changed += this.FileWatcher_Changed;
                _fileWatcher.EnableRaisingEvents = true;
            }

            // Create the process start info (to contain everything we need to start the CBPE process).
            var cbpeProcessStartInfo = new ProcessStartInfo(_cbpeFrameworkControllerPath, cmd)
            {
                UseShellExecute = false,
                CreateNoWindow = true,
                WindowStyle = ProcessWindowStyle.Hidden,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            };

            // Create the process to run CBPE.  Monitor for it to exit.
            // If not raising events when changes occur to StandardError or StandardOutput,
            // then we'll have to buffer stderr and stdout and queue up a C# thread to
            // periodically flush the StringBuilder objects.. feels hackish.  Since that's the
            // case, we'll go ahead and raise events and create application level StringBuilders.
            _cbpeProcess = new Process()
            {
                StartInfo = cbpeProcessStartInfo
            };
            // Exited is only raised when this is set, and the handlers below are attached before
            // Start so no early output line or exit notification is missed.
            _cbpeProcess.EnableRaisingEvents = true;
            _cbpeProcess.Exited += this.CbpeProcess_Exited;
            _cbpeProcess.OutputDataReceived += this.CbpeProcess_OutputDataReceived;
            _cbpeProcess.ErrorDataReceived += this.CbpeProcess_ErrorDataReceived;

            // Prepare the StringBuilders to contain the program output
            _sbStdOut.Clear();
            _sbStdErr.Clear();

            this._logger.LogInfo("CBPE PATH {0}.", _cbpeFrameworkControllerPath);
            this._logger.LogDebug("Starting new process with command: \"" + cbpeProcessStartInfo.FileName + "\" " + cbpeProcessStartInfo.Arguments);

            // Go!
            _cbpeProcess.Start();
            
            // Both flags are always set above, so both readers always start.
            if (_cbpeProcess.StartInfo.RedirectStandardOutput)
            {
                // Reading asynchronously keeps the redirected pipes drained so CBPE does not stall
                // on a full buffer. The parameterless WaitForExit below also waits for these
                // readers to finish.
                _cbpeProcess.BeginOutputReadLine();
            }

            if (_cbpeProcess.StartInfo.RedirectStandardError)
            {
                _cbpeProcess.BeginErrorReadLine();
            }

            // Wait for the process to finish when not running asynchronously.
            if (!_config.RunAsync)
            {
                // With RunAsync set, this method returns as soon as CBPE starts, and completion is
                // reported only through ProcessExited. Either way, Exited is raised on another
                // thread.
                _cbpeProcess.WaitForExit();
            }
        }

        /// <summary>
        /// Called when the _FileWatcher is notified that a new file has appeared.
        /// Indicating a new page has been extracted.
        /// </summary>
        /// <param name="source"></param>
        /// <param name="e"></param>
        protected void FileWatcher_Changed(object source, FileSystemEventArgs e)
        {
            // Exceptions from subscribers are logged and swallowed so the watcher keeps raising
            // events.
            try
            {
                ++TotalExtracted;
                
                if (this.PageExtracted != null)
                {
                    // Raise the page extracted event.
                    this.PageExtracted(this, e);
                }
            }
            catch (Exception ex)
            {
                this._logger.LogError(String.Format("Failed to raise {0} event.  Exception: {1}", "PageExtracted", ex));
            }
        }

        /// <summary>
        /// Called after the CBPE process has exited.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void CbpeProcess_Exited(object sender, EventArgs e)
        {
            // This runs on a background thread, so nothing may escape it. An unhandled exception
            // there would end the host process.
            try
            {
                this._logger.LogInfo("CBPE process has exited.");

                // Now we are done monitoring it.
                _cbpeProcess.Exited -= this.CbpeProcess_Exited;

                // The output is logged and written to cbpe.log before ProcessExited is raised, so
                // handlers of that event can already read the log file.
                // The parameterless WaitForExit also waits until the output readers reach the end
                // of both streams.
                _cbpeProcess.WaitForExit();
                LogCbpeStdOutAndStdErr();

                // Raise the ProcessExited event handler
                if (this.ProcessExited != null)
                {
                    // If _cbpeProcess is null by now, an exit code of -1 and DateTime.MinValue are
                    // reported instead.
                    this.ProcessExited(this, new ProcessExitedEventArgs(this._cbpeProcess?.ExitCode ?? -1, this._cbpeProcess?.ExitTime ?? DateTime.MinValue));
                }
            }
            catch (Exception ex)
            {
                // The logger itself may throw, so that failure is swallowed too.
                try
                {
                    this._logger.LogError(String.Format("Exception encountered after CBPE exited: {0}", ex));
                }
                catch
                {
                    // Don't care.  Don't have a way to log.
                }
            }

        }

        /// <summary>
        /// Called when CBPE sends data, direct our output to the StringBuilder.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CbpeProcess_OutputDataReceived(object sender, DataReceivedEventArgs e)
        {
            // A null Data value marks the end of the stream. Empty lines are skipped as well.
            if (!String.IsNullOrEmpty(e?.Data))
            {
                this._sbStdOut?.AppendLine(e.Data);
            }
        }

        /// <summary>
        /// Called when CBPE sends error data, direct our output to the StringBuilder.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CbpeProcess_ErrorDataReceived(object sender, DataReceivedEventArgs e)
        {
            if (!String.IsNullOrEmpty(e?.Data))
            {
                this._sbStdErr?.AppendLine(e.Data);
            }
        }

        /// <summary>
        /// We captured the StdOut and StdErr of the CBPE process into StringBuilders.  Let's dump those to the logger.
        /// </summary>
        private void LogCbpeStdOutAndStdErr()
        {
            String cbpeStdOut = this._sbStdOut?.ToString();
            String cbpeStdErr = this._sbStdErr?.ToString();

            if (!String.IsNullOrWhiteSpace(cbpeStdOut))
            {
                this._logger.LogInfo("CBPE StandardOuput: " + cbpeStdOut);
            }

            if (!String.IsNullOrWhiteSpace(cbpeStdErr))
            {
                this._logger.LogInfo("CBPE StandardError: " + cbpeStdErr);
            }

            // This appends, so repeated runs into the same output directory add to one cbpe.log.
            // The file is written even when both streams are empty.
            File.AppendAllText(Path.Combine(_config.OutputDirectory, "cbpe.log"), "stderr: " + cbpeStdErr + Environment.NewLine + "stdout: " + cbpeStdOut);
        }

        /// <summary>
        /// Halts the CBPE process.
        /// </summary>
        public void StopProcessing()
        {
            try
            {
                // Killing is skipped when no process was created or it has already exited. If
                // HasExited throws, the catch below logs it.
                if (_cbpeProcess != null && !_cbpeProcess.HasExited)
                {
                    if (_fileWatcher != null)
                    {
                        // The watcher is switched off first so no page events are raised for a run
                        // being stopped.
                        _fileWatcher.EnableRaisingEvents = false;
                    }

                    this._logger?.LogDebug("Stopping CBPE process.");
                    _cbpeProcess.Kill();
                }
            }
            catch (Exception ex)
            {
                try
                {
                    this._logger.LogError(String.Format("Exception encountered stopping CBPE: {0}", ex));
                }
                catch
                {
                    // Don't care.  Don't have a way to log.
                }
            }
        }

        #region IDisposable Members

        public void Dispose()
        {
            // The process is stopped before its handle is disposed. Fields are set to null so a
            // second Dispose call does nothing more.
            StopProcessing();
            if (_cbpeProcess != null)
            {
                _cbpeProcess.Dispose();
                _cbpeProcess = null;
            }

            if (_fileWatcher != null)
            {
                _fileWatcher.Dispose();
                _fileWatcher = null;
            }
        }

        #endregion

    }
}
