using System.Collections.Generic;
using Obrefen.CWW.CWWLib.FirmwareUpgrade;
using MimeZo.Services;

namespace Obrefen.CWW.CWWLib.FirmwareUpgrade
{
    public class DeviceFileDistributionPolling:FirmwareUpgradeBase
    {
        public DeviceFileDistributionPolling()
        {
        }
        public void PollFirmwareVersion(RemoteServicesDeviceCollection collection, FirmwareUpgradeEnums.FirmwareToSave version)
        {
            // An empty collection returns before any rediscovery runs.
            if (collection.Count == 0)
                return;

            Device device = new Device(GS);
            
            List<int> devicesToRediscover = new List<int>();

            foreach (RemoteServicesDevice deviceCol in collection)
            {
                devicesToRediscover.Add(deviceCol.PrinterId);
            }
            // All devices are rediscovered in one batch before any firmware version is recorded,
            // so the versions set below are read after the refresh.
            device.RediscoverDevices(devicesToRediscover);

            foreach (RemoteServicesDevice deviceCol in collection)
            {
                if (version == FirmwareUpgradeEnums.FirmwareToSave.OriginalFirmware)
                {
                    deviceCol.SetOriginalFirmware();
                }
                else if (version == FirmwareUpgradeEnums.FirmwareToSave.SetFirmwareForRetry)
                {
                    // For a retry, devices whose status is Warning keep their current recorded
                    // firmware. All other devices are reset to their original firmware.
                    if(!(deviceCol.OperationStatus == FirmwareUpgradeEnums.PrinterUpgradeStatus.Warning))
                        deviceCol.SetOriginalFirmware();
                }
                else
                {
                    deviceCol.SetFinalFirmware();
                }
            }
        }
    }
}
