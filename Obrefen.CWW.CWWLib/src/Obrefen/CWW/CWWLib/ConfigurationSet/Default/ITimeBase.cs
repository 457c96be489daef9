namespace Obrefen.CWW.CWWLib.ConfigurationSet.Default
{
    /// <summary>
    /// Each setting is a pair: the ...Enabled flag says whether the matching ...Value is part of
    /// this set, and the value means nothing while its flag is false. Clearing a flag drops the
    /// setting without losing the stored value.
    /// </summary>
    public interface ITimeBase
    {
        /// <summary>The timeID of the TimeBase value</summary>
        System.Guid TimeID
        {
            get;
            set;
        }
        /// <summary>
        /// Paired with SyncTimeZoneEnabled below. The number is kept as it is given and is not
        /// checked here.
        /// </summary>
        int SyncTimeZoneValue
        {
            get;
            set;
        }

        bool SyncTimeZoneEnabled
        {
            get;
            set;
        }

        int DeviceTimeZoneID
        {
            get;
            set;
        }

        bool DeviceAutoDSTEnabled
        {
            get;
            set;
        }

        /// <summary>
        /// This int sits beside the bool DeviceAutoDSTEnabled. Both are stored, so readers must not
        /// assume they agree.
        /// </summary>
        int DeviceAutoDST
        {
            get;
            set;
        }

        bool DSTOn
        {
            get;
            set;
        }

        /// <summary>
        /// LegacyModeEnabled gates LegacyModeValue further down, because the pair members are not
        /// declared next to each other.
        /// </summary>
        bool  LegacyModeEnabled
        {
            get;
            set;
        }

        string PrimaryServerValue
        {
            get;
            set;
        }

        bool PrimaryServerEnabled
        {
            get;
            set;
        }

        string SecondaryServerValue
        {
            get;
            set;
        }

        bool SecondaryServerEnabled
        {
            get;
            set;
        }

        bool NTPPortEnabled
        {
            get;
            set;
        }

        /// <summary>
        /// NTPPortEnabled gates this value. An int accepts out-of-range numbers, so any port range
        /// check has to be done by the code that applies it.
        /// </summary>
        int NTPPortValue
        {
            get;
            set;
        }

        bool LegacyModeValue
        {
            get;
            set;
        }
        bool DeviceTimeZoneIDEnabled
        {
            get;
            set;
        }

        bool DSTOnEnabled
        {
            get;
            set;
        }
        int DateFormatValue
        {
            get;
            set;
        }

        bool DateFormatEnabled
        {
            get;
            set;
        }
        /// <summary>
        /// Unlike DateFormatValue, this is a bool, so only two time formats can be chosen.
        /// </summary>
        bool TimeFormatValue
        {
            get;

            set;
        }

        bool TimeFormatEnabled
        {
            get;
            set;
        }
    }
}
