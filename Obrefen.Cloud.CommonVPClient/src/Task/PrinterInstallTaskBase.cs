using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using Obrefen.Cloud.CommonVPClient.Business;
using Obrefen.Cloud.CommonVPClient.Capi;
using Obrefen.Cloud.CommonVPClient.ServiceClient;
using XP = Obrefen.Cloud.CommonVPClient.Properties;

namespace Obrefen.Cloud.CommonVPClient.Task
{
    /// <summary>
    /// Base for printer install tasks that run on a BackgroundWorker. Subclasses supply only DoWork
    /// and report progress through ReportStatus and ReportFailStatus, which wrap every message in
    /// an InstallResult.
    /// </summary>
    public abstract class PrinterInstallTaskBase : VirtualPrintTask
    {
        private TaskDispatcher _dispatcher;

        public PrinterInstallTaskBase(TaskDispatcher dispatcher)
        {
            _dispatcher = dispatcher;

            this.BackgroundWorker = new BackgroundWorker();
            this.BackgroundWorker.ProgressChanged += new ProgressChangedEventHandler(_backgroundWorker_ProgressChanged);
            this.BackgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_backgroundWorker_RunWorkerCompleted);
            this.BackgroundWorker.DoWork += new DoWorkEventHandler(_backgroundWorker_DoWork);
            this.BackgroundWorker.WorkerReportsProgress = true;
            this.BackgroundWorker.WorkerSupportsCancellation = true;
        }

        #region Backgroundworker event handler

        private void _backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // Reading e.Result rethrows when DoWork ended with an exception or was cancelled,
                // so it is read only when the run ended normally.
                bool ranToEnd = e.Error == null && !e.Cancelled;
                object result = ranToEnd ? e.Result : null;

                this.State = VirtualPrintTaskState.Completed;

                TaskEventArgs eArgs = new TaskEventArgs();
                eArgs.IsAuthenticationError = false;
                // A run that ended with an exception or was cancelled is reported as failed. Other
                // failures reach listeners only through progress events.
                eArgs.Succeed = ranToEnd;

                if (result != null) eArgs.StatusMessage = result.ToString();
                else if (e.Error != null) eArgs.StatusMessage = e.Error.Message;

                this.RaiseCompletedEvent(eArgs);

            }
            catch (Exception) { }     
        }

        private void _backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            try
            {
                TaskEventArgs eArgs = new TaskEventArgs();

                InstallResult installResult = e.UserState as InstallResult;
                if (installResult != null)
                {
                    eArgs.Succeed = installResult.Success;
                    eArgs.StatusMessage = installResult.InternalMessage;
                }
                else
                {
                    Exception exception = e.UserState as Exception;
                    if (exception != null)
                    {
                        eArgs.Succeed = false;
                        eArgs.StatusMessage = exception.Message;
                    }
                    else
                    {
                        eArgs.Succeed = false;
                        // A null UserState throws here and is swallowed, so no changed event is
                        // raised for it.
                        eArgs.StatusMessage = e.UserState.ToString();
                    }
                }

                this.RaiseChangedEvent(eArgs);

            }
            catch (Exception) { }    
        }

        private void _backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            DoWork(sender, e);
        }

        #endregion

        #region Private methods

        protected abstract void DoWork(object sender, DoWorkEventArgs evt);

        protected void ReportStatus(int percent, string message, params object[] args)
        {
            // string.Format runs only when args are given, so a message with literal braces and no
            // args is passed through unchanged.
            this.BackgroundWorker.ReportProgress(percent, new InstallResult() { Success = true, InternalMessage = args == null || args.Length == 0 ? message : string.Format(message, args) });
        }

        protected void ReportFailStatus(int percent, string message, params object[] args)
        {
            this.BackgroundWorker.ReportProgress(percent, new InstallResult() { Success = false, InternalMessage = args == null || args.Length == 0 ? message : string.Format(message, args) });
        }

        #endregion

        protected string CloudServiceUri
        {
            get { return LocalUser.GetCloudServiceUrl(); }
        }

        protected string TaskPath
        {
            get { return LocalUser.GetTasksDirectoryPath(); }
        }

        protected BackgroundWorker BackgroundWorker { get; private set; }

        #region implement abstract members

        protected override void OnStart(string authenticationToken)
        {
            // The last event args and the token are reset even when the worker is already busy,
            // and in that case no new run starts.
            this._lastChangedEventArgs = null;
            this._lastCompletedEventArgs = null;
            this._authenticationToken = authenticationToken;

            if (!this.BackgroundWorker.IsBusy)
            {
                this.BackgroundWorker.RunWorkerAsync();
            }
        }

        #endregion  

        protected void InstallDeviceByDefinitionFile(DeviceMappingManager devManager, params AutoInstallDefinitionFileMetadata[] devices2Install)
        {
            bool needInstall = false;
            string target = null;
            FileDownloadServiceProvider fileDownloadProvider = null;

            InstallDeviceData data = new InstallDeviceData() { Device = new ServiceClient.DeviceInstallParameter() };

            int progressStep = 0;
            // Grouping by FileId keeps devices that share one definition package next to each
            // other. Groups keep the order of their first device.
            AutoInstallDefinitionFileMetadata[] devicesToProcess = devices2Install.GroupBy(d => d.FileId).SelectMany(dd => dd.ToArray()).ToArray();
            int devCountToProcess = devicesToProcess.Length;

            foreach (AutoInstallDefinitionFileMetadata dev in devicesToProcess)
            {
                try
                {
                    // The flag is declared outside the loop, so it must be reset for every device.
                    needInstall = false;
                    ClientLogger.LogDeviceInstall(this.Name, string.Format("Processing device [name={0}] [id={1}] [defId={2}] [defVersion={3}]...", dev.Name, dev.Id, dev.FileId, dev.Version));

                    if (devManager.Need2DownloadDefinitionFile(dev.FileId, dev.Version))
                    {
                        // Inside the loop the count is at least one, so the division cannot be by
                        // zero.
                        int progressPercent = (progressStep * 100) / devCountToProcess;
                        this.ReportStatus(progressPercent, string.Format("{0}", XP.Strings.IDS_STRING_DOWNLOADING_DRV_FILES));

                        // The temporary file is deleted in the finally block whether the download
                        // succeeds or not.
                        target = Path.GetTempFileName();

                        DeviceDefinitionDownloadServiceRequest request = new DeviceDefinitionDownloadServiceRequest(dev.AccountId, dev.FileId);
                        fileDownloadProvider = new FileDownloadServiceProvider(CloudServiceUri, BackgroundWorker, target, true);
                        try
                        {
                            var sz = fileDownloadProvider.Execute(request);
                            devManager.SavePackageFile(dev.FileId, dev.Version, sz);
                            needInstall = true;
                        }
                        catch (IOException)
                        {
                            // IOException passes through unchanged, and any other error is wrapped
                            // with a download message. Both end in the outer catch, which logs the
                            // error and moves on to the next device.
                            throw;
                        }
                        catch (Exception ex)
                        {
                            throw new ApplicationException("Failed to download definition file from server. " + ex.Message, ex);
                        }
                        finally
                        {
                            PathUtils.DeleteFile(target);
                        }
                    }
                    else
                    {
                        // A package already on disk is installed only if the mapping manager or
                        // the driver manager says the device needs it. A freshly downloaded
                        // package is always installed.
                        needInstall = devManager.Need2Install(dev.Id, dev.Name, dev.FileId, dev.Version);

                        if (!needInstall)
                        {
                            // The same InstallDeviceData is reused for every device, so both
                            // fields are overwritten before each check.
                            data.Device.DeviceId = dev.Id;
                            data.Device.DeviceName = dev.Name;

                            InstallRequiredResult required = DeviceDriverManager.IsInstallRequired(data);
                            needInstall = required.IsInstallRequired;
                        }
                    }

                    if (needInstall)
                    {
                        ClientLogger.LogDeviceInstall(this.Name, "Submitting device for installation...");

                        PrinterInstallByDefinitionTask task = new PrinterInstallByDefinitionTask(devManager.GetDefinitionFilePath(dev.FileId, dev.Version), dev.Id, dev.Name, dev.PrinterLanguage, dev.FileId, dev.Version, this._dispatcher);
                        // Installation itself runs as a separate task through the dispatcher. This
                        // method only schedules it.
                        _dispatcher.ScheduleInstallDeviceByDefinitionTask(task);
                    }
                    else
                    {
                        ClientLogger.LogDeviceInstall(this.Name, "PrintDefinitionFile is the same. Skip installation.");
                    }
                }
                catch (Exception ex)
                {
                    ClientLogger.LogDeviceInstallError(this.Name, ex, "failed to process device [name=" + dev.Name + "]. " + ex.Message);
                }
            }
        }

        public override void Dispose()
        {
            if (this.BackgroundWorker != null)
            {
                this.BackgroundWorker.Dispose();
            }
        }

        /// <summary>
        /// Schedules one IPPPrinterInstallTask per device. A device that fails to schedule is
        /// logged and does not stop the rest.
        /// </summary>
        protected void InstallIPPDevice(DeviceMappingManager devManager, bool isManualInstallation, params AutoInstallIPPDeviceMetadata[] devices2Install)
        {
            ClientLogger.Log("Starting the IPP Device installation Process", Name, ClientLogLevel.Information, "IPPInstallation");
            foreach (AutoInstallIPPDeviceMetadata dev in devices2Install)
            {
                try
                {
                    IPPPrinterInstallTask task = new IPPPrinterInstallTask(dev.DeviceName, dev.VirtualDeviceId, dev.ModelName, dev.Manufacturer, isManualInstallation, this._dispatcher);

                    _dispatcher.ScheduleInstallIPPDeviceTask(task);
                    ClientLogger.Log("Dispatched the IPP device " + dev.DeviceName, Name, ClientLogLevel.Information, "IPPInstallation");
                }
                catch (Exception ex)
                {
                    ClientLogger.LogExceptionWithPrefix(this.Name, ex, "failed to process device [name=" + dev.DeviceName + "]. " + ex.Message, "IPPInstallation");
                }
            }
        }
    }
}
