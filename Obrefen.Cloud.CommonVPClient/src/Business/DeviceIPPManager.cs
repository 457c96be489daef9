using System;
using System.IO;
using System.Linq;
using Obrefen.Cloud.CommonVPClient.ClientService;
using Obrefen.Cloud.CommonVPClient.XmlFile;
using WinSpool = Obrefen.Workplace.PrintUtil.Winspool;

namespace Obrefen.Cloud.CommonVPClient.Business
{
    /// <summary>
    /// Tells jobs printed through an IPP queue apart: such a job folder carries the job's IPP
    /// attributes in jobattributes.bin, and the queue is one of the IPP devices in the mapping file.
    /// The client service installs such a queue (InstallDevice).
    /// </summary>
    public class DeviceIPPManager
    {
        public const string JobAttributesFileName = "jobattributes.bin";
        private static readonly DeviceIPPManager _instance = new DeviceIPPManager();

        public static DeviceIPPManager GetInstance()
        {
            return _instance;
        }

        /// <summary>
        /// Installs the IPP device's queue through the spooler: the device's name on its port
        /// "WSD-&lt;id&gt;" (kept from an earlier install; the prefix GetDeviceIds reads IPP queues
        /// back by), any queue already on that port removed first, with the device's model as the
        /// driver; then the device is kept in the mapping file.
        /// </summary>
        public InstallResult InstallDevice(IPPDeviceInstallationParameter ippParam)
        {
            DeviceMappingManager devManager = DeviceMappingManager.GetInstance();
            string portName = devManager.GetIPPDevicePortDetails(ippParam.DeviceId)?.IPPPortName ?? "WSD-" + Guid.NewGuid().ToString("D");
            InstallPrinterDriver.UninstallQueues(portName);
            InstallPrinterDriver.RunInstallProcess(ippParam.DeviceName, string.Format("printui.dll,PrintUIEntry /if /q /b {0} /r {1} /m {2}",
                InstallPrinterDriver.QuoteArgument(ippParam.DeviceName), InstallPrinterDriver.QuoteArgument(portName), InstallPrinterDriver.QuoteArgument(ippParam.DeviceModel)));

            if (!WinSpool.EnumLocalPrinters().Any(q => q.pPrinterName == ippParam.DeviceName))
            {
                return new InstallResult { Success = false, InternalMessage = $"The queue [{ippParam.DeviceName}] was not created." };
            }

            devManager.AddOrUpdateIPPDrivers(new IPPMappingData { DeviceId = ippParam.DeviceId, PortName = portName, DeviceName = ippParam.DeviceName, Manufacturer = ippParam.DeviceManufacture, Model = ippParam.DeviceModel, IsManualInstallation = ippParam.IsManualInstallation });
            devManager.Save();
            return InstallResult.CreateSuccessResult();
        }

        public static bool IsIppQueueJob(string jobDirectoryPath)
        {
            return !string.IsNullOrEmpty(jobDirectoryPath) && File.Exists(Path.Combine(jobDirectoryPath, JobAttributesFileName));
        }

        public static bool IsIPPQueueSubmittedJob(string queueName)
        {
            if (string.IsNullOrEmpty(queueName))
            {
                return false;
            }

            return DeviceMappingManager.GetInstance().GetIPPDeviceDetails()
                .Any(d => string.Equals(d.DeviceName, queueName, StringComparison.OrdinalIgnoreCase)
                       || string.Equals(d.IPPPortName, queueName, StringComparison.OrdinalIgnoreCase));
        }
    }
}
