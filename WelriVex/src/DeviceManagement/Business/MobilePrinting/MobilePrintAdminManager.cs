using System.Collections.Generic;
using Data_Devices = Obrefen.DeviceManagement.Data.Devices;

namespace Obrefen.DeviceManagement.Business.MobilePrinting
{
    /// <summary>
    /// One mobile print device's network address and its print alias.
    /// </summary>
    public class AliasEntry
    {
        public string IPAddress { get; set; }
        public string Alias { get; set; }
    }

    /// <summary>
    /// The mobile print administration's alias list, used by PrinterAliasDuplicates to show aliases that
    /// more than one device shares.
    /// </summary>
    public static class MobilePrintAdminManager
    {
        /// <summary>
        /// The mobile print enabled devices, each with its alias taken from the column printAlias names,
        /// ordered by alias so that devices sharing one follow each other.
        /// </summary>
        public static IList<AliasEntry> GetAliasEntries(PrintAlias printAlias)
        {
            List<AliasEntry> entries = new List<AliasEntry>();
            foreach (Data_Devices.IDevice device in Data_Devices.DeviceByAlias.GetEnabledDevicesWithAlias((int)printAlias))
            {
                entries.Add(new AliasEntry { IPAddress = device.p_ipAddress, Alias = device.Alias });
            }
            entries.Sort((a, b) => string.CompareOrdinal(a.Alias, b.Alias));
            return entries;
        }
    }
}
