using System;
using System.Collections.Generic;
using Obrefen.DeviceManagement.Business.MobilePrinting;
using Obrefen.DeviceManagement.Entities.Devices;
using Data_Devices = Obrefen.DeviceManagement.Data.Devices;

namespace Obrefen.DeviceManagement.Business.Devices
{
    /// <summary>
    /// Looks devices up in the device tables and hands them out as entities: only the members of
    /// the device interface are copied from the data object.
    /// </summary>
    public static class DeviceManager
    {
        public static Device GetDeviceByIPAddress(string ipAddress)
        {
            return GetDeviceByIPAddress(ipAddress, true);
        }

        /// <summary>
        /// The device with that address; null when none is stored. With forceGet false a device
        /// that is not a mobile print device is not handed out.
        /// </summary>
        public static Device GetDeviceByIPAddress(string ipAddress, bool forceGet)
        {
            Data_Devices.Device dataDevice = Data_Devices.Device.GetByp_ipAddress(ipAddress);
            if (dataDevice == null || dataDevice.IsNew || (!forceGet && !dataDevice.IsMobilePrint))
            {
                return null;
            }
            return ToEntity(dataDevice);
        }

        /// <summary>The device with that MAC address; null when none is stored.</summary>
        public static Device GetDeviceByMACAddress(string macAddress)
        {
            Data_Devices.Device dataDevice = Data_Devices.Device.GetByp_macAddress(macAddress);
            if (dataDevice == null || dataDevice.IsNew)
            {
                return null;
            }
            return ToEntity(dataDevice);
        }

        /// <summary>The mobile print device whose device id is given; null when none has it.</summary>
        public static Device GetDeviceById(string id)
        {
            Guid deviceId;
            if (!Guid.TryParse(id, out deviceId))
            {
                return null;
            }
            return GetEnabledDevicesWithAlias().Find(device => device.DeviceID == deviceId);
        }

        /// <summary>
        /// The mobile print device known by that alias under the alias setting of the mobile print
        /// administration. Throws BusinessException when several devices share the alias.
        /// </summary>
        public static Device GetDeviceByAliasName(string aliasName)
        {
            List<Device> matches = GetEnabledDevicesWithAlias().FindAll(device => string.Equals(device.Alias, aliasName, StringComparison.OrdinalIgnoreCase));
            if (matches.Count > 1)
            {
                throw new BusinessException("More than one device has the alias " + aliasName);
            }
            return matches.Count == 1 ? matches[0] : null;
        }

        /// <summary>
        /// The mobile print enabled devices, each with its alias taken from the column that the
        /// mobile print administration names (the IPv4 address when none is set).
        /// </summary>
        public static List<Device> GetEnabledDevicesWithAlias()
        {
            PrintAlias alias = MobilePrintManager.GetPrintAlias();
            List<Device> devices = new List<Device>();
            foreach (Data_Devices.IDevice dataDevice in Data_Devices.DeviceByAlias.GetEnabledDevicesWithAlias((int)alias))
            {
                devices.Add(ToEntity(dataDevice));
            }
            return devices;
        }

        private static Device ToEntity(Data_Devices.IDevice dataDevice)
        {
            Device device = new Device();
            BusinessManager.CopyPropertiesTo<Data_Devices.IDevice>(dataDevice, device);
            return device;
        }
    }
}
