using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;
using Obrefen.MobilePrint.DCEPlugins;
using Obrefen.Parsers.CBPE;

namespace Obrefen.Parsers.Ghostscript
{
    /// <summary>
    /// Runs the Ghostscript console interpreter as a hidden process. It counts XML pages written
    /// during text extraction and reports when the process exits.
    /// </summary>
    public class GSWrapper : IDisposable
    {
        public event FileSystemEventHandler PageExtracted;
        public event EventHandler<ProcessExitedEventArgs> ProcessExited;

        public int TotalExtracted { get; set; } = 0;

        readonly ILoggingInterface _logger;
        GSConfig _config;

        readonly string _gsInterpreterPath;
        readonly StringBuilder _sbStdOut = new StringBuilder();
        readonly StringBuilder _sbStdErr = new StringBuilder();

        Process _gsProcess = null;
        FileSystemWatcher _fileWatcher = null;
        readonly HashSet<string> _extractedPages = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

        public GSWrapper(ILoggingInterface logger)
        {
            if (logger == null) { throw new ArgumentNullException(nameof(logger)); }
            _logger = logger;

            // The interpreter path is resolved against the application base directory. Whether the
            // file exists is checked only when a run starts.
            _gsInterpreterPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Path.Combine("Ghostscript", "gswin64c.exe"));
        }

        public void ExtractText(GSExtractTextConfig config)
        {
            RunGhostscript(config);
        }

        public void RenderPages(GSRenderPagesConfig config)
        {
            RunGhostscript(config);
        }

        private void RunGhostscript(GSConfig config)
        {
            if (config == null) { throw new ArgumentNullException(nameof(config)); }
            if (string.IsNullOrWhiteSpace(config.FileToProcess)) { throw new ArgumentNullException(nameof(config.FileToProcess)); }
            if (string.IsNullOrWhiteSpace(config.OutputDirectory)) { throw new ArgumentNullException(nameof(config.OutputDirectory)); }

            _config = config;

            if (!File.Exists(_gsInterpreterPath)) { throw new FileNotFoundException("Ghostscript interpreter file not found", _gsInterpreterPath); }
            if (!File.Exists(_config.FileToProcess)) { throw new FileNotFoundException("Input file not found", _config.FileToProcess); }
            // A missing output directory is created here so the watcher below and the log file
            // have somewhere to live.
            if (!Directory.Exists(_config.OutputDirectory)) { Directory.CreateDirectory(_config.OutputDirectory); }

            var cfgPath = Path.Combine(_config.WorkingDirectory, "gs.config");
            var args = _config.GetCommandLineArgs(cfgPath);

            // Only text extraction is watched, so TotalExtracted and PageExtracted stay at zero
            // for page rendering.
            if(_config is GSExtractTextConfig)
            {
                // The watcher is armed before the process starts so that pages written early are
                // not missed.
                _fileWatcher = new FileSystemWatcher(_config.OutputDirectory, $"*.xml");
                _fileWatcher.NotifyFilter = NotifyFilters.LastWrite;
                // The watcher may report a single file more than once; only the first
                // LastWrite notification for each file counts as one page.
                lock (_extractedPages) { _extractedPages.Clear(); }
                _fileWatcher.Changed += FileWatcher_Changed;
                _fileWatcher.EnableRaisingEvents = true;             
            }

            var processInfo = new ProcessStartInfo(_gsInterpreterPath, args)
            {
                UseShellExecute = false,
                CreateNoWindow = true,
                WindowStyle = ProcessWindowStyle.Hidden,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            };
            _gsProcess = new Process { StartInfo = processInfo };

            _gsProcess.EnableRaisingEvents = true;
            // Handlers are attached and the buffers cleared before Start. This way no line from
            // this run is lost and none from an earlier run remains.
            _gsProcess.Exited += GsProcess_Exited;
            _gsProcess.OutputDataReceived += GsProcess_OutputDataReceived;
            _gsProcess.ErrorDataReceived += GsProcess_ErrorDataReceived;
            _sbStdOut.Clear();
            _sbStdErr.Clear();

            _logger.LogInfo("Ghostscript PATH {0}.",_gsInterpreterPath);
            _logger.LogDebug("Starting new process with command: \"" + processInfo.FileName + "\" " + processInfo.Arguments);

            _gsProcess.Start();
            var start = DateTime.Now;
            long iKB = 0;

            if (File.Exists(config.FileToProcess))
            {
                var fi = new FileInfo(config.FileToProcess);
                // Integer division, so 2,500,000 bytes logs as 2500 and anything under 1000 bytes
                // logs as 0.
                iKB = fi.Length / 1000;
            }

            _logger.LogInfo($"[ID: {_gsProcess.Id}] Started Ghostscript [{config.GetType()}] interpreter process. File size to process in KB: {iKB}.");
            if (_gsProcess.StartInfo.RedirectStandardOutput)
            {
                // The async reads may begin only after Start. They drain both pipes so the
                // interpreter never blocks on a full pipe.
                _gsProcess.BeginOutputReadLine();
            }
            if (_gsProcess.StartInfo.RedirectStandardError)
            {
                _gsProcess.BeginErrorReadLine();
            }

            if (_config.RunAsync == false)
            {
                // Waiting with no timeout also waits for the redirected output to finish. With
                // RunAsync set, the call returns at once and completion arrives through
                // ProcessExited.
                _gsProcess.WaitForExit();
                _logger.LogInfo($"[ID: {_gsProcess.Id}] Stopped Ghostscript [{config.GetType()}] interpreter process in seconds: {DateTime.Now.Subtract(start).TotalSeconds}");
            }
        }

        /// <summary>
        /// Runs on a watcher thread. Subscriber exceptions are logged here, not thrown.
        /// </summary>
        protected void FileWatcher_Changed(object source, FileSystemEventArgs e)
        {
            try
            {
                lock (_extractedPages)
                {
                    if (!_extractedPages.Add(e.FullPath)) { return; }
                    TotalExtracted += 1;
                }
                PageExtracted?.Invoke(this, e);
                _logger.LogInfo($"[ID: {_gsProcess.Id}] TotalExtracted: {TotalExtracted}");
            }
            catch (Exception ex)
            {
                _logger.LogError($"Failed to raise {nameof(PageExtracted)} event.  Exception: {ex}");
            }
        }

        protected void GsProcess_Exited(object sender, EventArgs e)
        {
            try
            {
                _logger.LogInfo($"[ID: {_gsProcess.Id}] Ghostscript interpreter process has exited.");
                // Unsubscribed so completion is reported only once. Exited also fires after
                // StopProcessing kills the process.
                _gsProcess.Exited -= GsProcess_Exited;
                LogGsStdOutAndStdErr();
                ProcessExited?.Invoke(this, new ProcessExitedEventArgs(_gsProcess?.ExitCode ?? -1, _gsProcess?.ExitTime ?? DateTime.MinValue));
            }
            catch (Exception ex)
            {
                // Nested so that a failing logger cannot throw out of the exit callback.
                try
                {
                    _logger.LogError($"[ID: {_gsProcess.Id}] Exception encountered after Ghostscript exited: {ex}");
                }
                catch { }
            }
        }

        void GsProcess_OutputDataReceived(object sender, DataReceivedEventArgs e)
        {
            // A null Data marks the end of the stream. Empty lines are dropped as well.
            if (!string.IsNullOrEmpty(e?.Data))
            {
                _sbStdOut?.AppendLine(e.Data);
            }
        }

        void GsProcess_ErrorDataReceived(object sender, DataReceivedEventArgs e)
        {
            if (!string.IsNullOrEmpty(e?.Data))
            {
                _sbStdErr?.AppendLine(e.Data);
            }
        }

        void LogGsStdOutAndStdErr()
        {
            var gsStdOut = _sbStdOut?.ToString();
            var gsStdErr = _sbStdErr?.ToString();

            if (!string.IsNullOrWhiteSpace(gsStdOut)) { _logger.LogInfo("Ghostscript StandardOuput: " + gsStdOut); }
            if (!string.IsNullOrWhiteSpace(gsStdErr)) { _logger.LogInfo("Ghostscript StandardError: " + gsStdErr); }

            // Appends, so repeated runs into one output directory accumulate in a single
            // Ghostscript.log. Both sections are written even when empty.
            File.AppendAllText(Path.Combine(_config.OutputDirectory, "Ghostscript.log"), 
                               "stderr: " + gsStdErr + Environment.NewLine + 
                               "stdout: " + gsStdOut);
        }

        public void StopProcessing()
        {
            try
            {
                if (_gsProcess != null && !_gsProcess.HasExited)
                {
                    // Disabled before Kill so that no page events follow a stop.
                    if(_fileWatcher != null)
                    {
                        _fileWatcher.EnableRaisingEvents = false;
                    }

                    _logger.LogDebug($"[ID: {_gsProcess.Id}] Stopping Ghostscript process.");
                    // The process can exit between the HasExited check and Kill; the catch below
                    // absorbs that case.
                    _gsProcess.Kill();
                }
            }
            catch (Exception ex)
            {
                try
                {
                    _logger.LogError($"[ID: {_gsProcess.Id}] Exception encountered stopping Ghostscript: {ex}");
                }
                catch { }
            }
        }

        public void Dispose()
        {
            // The process is stopped before anything is disposed. A second Dispose finds both
            // fields null and does nothing.
            StopProcessing();

            if (_gsProcess != null)
            {
                _gsProcess.Dispose();
                _gsProcess = null;
            }

            if(_fileWatcher != null)
            {
                _fileWatcher.Dispose();
                _fileWatcher = null;
            }
        }
    }
}
