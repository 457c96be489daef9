using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Obrefen.Cloud.CommonVPClient.Capi
{
    /// <summary>
    /// Asks which devices this client should install for the account, leaving out the ones
    /// already installed.
    /// </summary>
    public class AutoInstallDeviceServiceRequest : BasicRequest
    {
        public AutoInstallDeviceServiceRequest(Guid accountId, int driverOperatingSystem, int driverLanguage,
            List<string> extraCustomGenericPrintersToInclude, List<string> defaultCustomGenericPrintersToExclude, List<Guid> installedDevices)
            : base("POST", $"account/{accountId}/autoinstalldevices/", false, new JsonSerializer())
        {
            Content = new AutoInstallDeviceQuery
            {
                DriverOperatingSystem = driverOperatingSystem,
                DriverLanguage = driverLanguage,
                ExtraCustomGenericPrintersToInclude = extraCustomGenericPrintersToInclude,
                DefaultCustomGenericPrintersToExclude = defaultCustomGenericPrintersToExclude,
                InstalledDevices = installedDevices
            };
        }
    }

    [DataContract(Namespace = "http://cloudprint.cloudapp.net/contract", Name = "AutoInstallDeviceQuery")]
    public class AutoInstallDeviceQuery
    {
        [DataMember(Order = 1)]
        public int DriverOperatingSystem { get; set; }

        [DataMember(Order = 1)]
        public int DriverLanguage { get; set; }

        [DataMember(Order = 1)]
        public List<string> ExtraCustomGenericPrintersToInclude { get; set; }

        [DataMember(Order = 1)]
        public List<string> DefaultCustomGenericPrintersToExclude { get; set; }

        [DataMember(Order = 1)]
        public List<Guid> InstalledDevices { get; set; }
    }
}
