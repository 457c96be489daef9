using System;
using System.ComponentModel;
using Obrefen.Cloud.CommonVPClient.Business;
using Obrefen.Cloud.CommonVPClient.Properties;
using Obrefen.Cloud.CommonVPClient.ServiceClient;

namespace Obrefen.Cloud.CommonVPClient.Task
{
    /// <summary>
    /// Printer installation task based on the print definition file.
    /// </summary>
    public class PrinterInstallByDefinitionTask : PrinterInstallTaskBase
    {
        private InstallDeviceDefinitionData _device;
        private Guid _fileId;
        private int _version;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="definitionFilePath">The full path of device definition file.</param>
        /// <param name="deviceId">Device Id.</param>
        /// <param name="deviceName">Device Name.</param>
        /// <param name="printerLanguage">The printer language.</param>
        /// <param name="definitionFileId">The definition file identifier.</param>
        /// <param name="definitionFileVersion">The definition file version.</param>
        /// <param name="dispatcher">The task dispatcher</param>
        public PrinterInstallByDefinitionTask(string definitionFilePath, Guid deviceId, string deviceName, string printerLanguage, Guid definitionFileId, int definitionFileVersion, TaskDispatcher dispatcher) : base(dispatcher)
        {
            // The device is installed by the host service; this class only forwards the definition
            // path, id and name.
            _device = new InstallDeviceDefinitionData
            {
                DefinitionFilePath = definitionFilePath,
                DeviceId = deviceId,
                DeviceName = deviceName
            };

            _fileId = definitionFileId;
            _version = definitionFileVersion;
            IgnoreStartCompleteLogMessage = true;
        }

        /// <summary>
        /// DoWork.
        /// </summary>
        /// <param name="sender">sender.</param>
        /// <param name="evt">evt.</param>
        protected override void DoWork(object sender, DoWorkEventArgs evt)
        {
            try
            {
                ClientLogger.LogDeviceInstall(Name,
                    $"Calling HostService to install device [name={_device.DeviceName}] [id={_device.DeviceId}]...");
                ReportStatus(0, Strings.SDE_PRINTER_FMTSTR_BEING, _device.DeviceName);

                using (ClientExecClient dbuster = new ClientExecClient())
                {
                    var result = dbuster.InstallDeviceByDefinition(_device);
                    ClientLogger.LogDeviceInstall(Name,
                        $"Device installation is completed [success={result.Success}] [message={result.InternalMessage}]");

                    // The mapping is written only after a successful install, so a failed device
                    // stays unknown to the cache and is offered again on the next sync.
                    if (result.Success)
                    {
                        // add to cache only when install succeed.
                        DeviceMappingManager _deviceMappingManager = DeviceMappingManager.GetInstance();
                        _deviceMappingManager.AddOrUpdateDefinition(_device.DeviceId, _fileId, _version, _device.DeviceName);
                        // Saved right away so the next download task does not install the same
                        // definition again.
                        _deviceMappingManager.Save();

                        ReportStatus(100, Strings.SDE_PRINTER_FMTSTR_INSTALLED, _device.DeviceName);
                    }
                    else
                    {
                        // A failure reported by the host service and an exception both end at 100
                        // percent with the same failed message.
                        ReportFailStatus(100, Strings.SDE_PRINTER_FMTSTR_FAILED, _device.DeviceName);
                    }
                }
            }
            catch (Exception ex)
            {
                ClientLogger.LogDeviceInstallError(Name, ex, "failed to install device.");
                ReportFailStatus(100, Strings.SDE_PRINTER_FMTSTR_FAILED, _device.DeviceName);
            }
        }

        /// <summary>
        /// Dispose
        /// </summary>
        public override void Dispose()
        {
            try
            {
                // _device is cleared before the base Dispose; DoWork must not run after disposal,
                // or the catch block would itself dereference null.
                _device = null;
                base.Dispose();
            }
            catch (Exception)
            {
            }
        }
    }
}
