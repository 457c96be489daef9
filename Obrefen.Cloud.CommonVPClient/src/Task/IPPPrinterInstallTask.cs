using System;
using System.ComponentModel;
using Obrefen.Cloud.CommonVPClient.ServiceClient;
using XP = Obrefen.Cloud.CommonVPClient.Properties;

namespace Obrefen.Cloud.CommonVPClient.Task
{
    /// <summary>
    /// Installs one printer over IPP through the client exec service. JobOutputPath is read once,
    /// when the task is constructed.
    /// </summary>
    public class IPPPrinterInstallTask : PrinterInstallTaskBase
    {
        private IPPDeviceInstallationParameter _ippParam;


        public IPPPrinterInstallTask(string deviceName, Guid deviceId, string deviceModel, string deviceManufacture, bool isManualInstallation, TaskDispatcher dispatcher)
            : base(dispatcher)
        {
            _ippParam = new IPPDeviceInstallationParameter()
            {
                DeviceId = deviceId,
                DeviceManufacture = deviceManufacture,
                DeviceModel = deviceModel,
                DeviceName = deviceName,
                JobOutputPath = LocalUser.GetJobDirectoryPath(),
                IsManualInstallation = isManualInstallation
            };
        }

        protected override void DoWork(object sender, DoWorkEventArgs evt)
        {
            try
            {
                // Progress goes from 0 straight to 100, with no intermediate steps.
                ReportStatus(0, XP.Strings.SDE_PRINTER_FMTSTR_BEING, _ippParam.DeviceName);

                using (ClientExecClient client = new ClientExecClient())
                {
                    ClientLogger.Log("Task started to process the IPP device request", Name, ClientLogLevel.Information, "IPPInstallation");
                    InstallResult installResult = client.InstallIPPDevice(_ippParam);

                    if (installResult.Success)
                    {
                        ClientLogger.Log("Task started to process the IPP device request", Name, ClientLogLevel.Information, "IPPInstallation");
                        ReportStatus(100, XP.Strings.SDE_PRINTER_FMTSTR_INSTALLED, _ippParam.DeviceName);
                    }
                    else
                    {
                        ClientLogger.Log("Task started to process the IPP device request", Name, ClientLogLevel.Information, "IPPInstallation");
                        ReportFailStatus(100, XP.Strings.SDE_PRINTER_FMTSTR_FAILED, _ippParam.DeviceName);
                    }
                }

            }
            catch (Exception ex)
            {
                ClientLogger.LogExceptionWithPrefix(Name, ex, "failed to install device.", "IPPInstallation");
                // Any exception, including one from creating the client, ends as a failed status
                // at 100 percent rather than a worker error. The base completion handler therefore
                // still raises its event.
                ReportFailStatus(100, XP.Strings.SDE_PRINTER_FMTSTR_FAILED, _ippParam.DeviceName);
            }
        }



        public override void Dispose()
        {
            try
            {
                // Exceptions from disposal are swallowed so Dispose never throws.
                _ippParam = null;
                base.Dispose();
            }
            catch (Exception) { }
        }
    }
}
