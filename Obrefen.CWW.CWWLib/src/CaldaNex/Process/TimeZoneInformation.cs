using System;
using System.IO;
using Microsoft.Win32;

namespace CaldaNex.Process
{
    /// <summary>
    /// The server's time zone as the Windows registry's time-zone database describes it;
    /// ProcessStatus sends its Index in the site identification.
    /// </summary>
    public class TimeZoneInformation
    {
        private const string TimeZonesKey = @"SOFTWARE\Microsoft\Windows NT\CurrentVersion\Time Zones\";

        private readonly string id;

        private TimeZoneInformation(string id)
        {
            this.id = id;
        }

        /// <summary>
        /// The time zone the server runs in.
        /// </summary>
        public static TimeZoneInformation CurrentTimeZone
        {
            get { return new TimeZoneInformation(TimeZoneInfo.Local.Id); }
        }

        /// <summary>
        /// The zone's "Index" value in the registry; an IOException when the registry has none for it.
        /// </summary>
        /// <summary>The zone's display name, as the time settings page shows the server's zone.</summary>
        public string DisplayName
        {
            get { return TimeZoneInfo.FindSystemTimeZoneById(id).DisplayName; }
        }

        public int Index
        {
            get
            {
                using (RegistryKey key = Registry.LocalMachine.OpenSubKey(TimeZonesKey + id))
                {
                    object index = key == null ? null : key.GetValue("Index");
                    if (index == null)
                    {
                        throw new IOException("No time zone index in the registry for " + id);
                    }
                    return Convert.ToInt32(index);
                }
            }
        }
    }
}
