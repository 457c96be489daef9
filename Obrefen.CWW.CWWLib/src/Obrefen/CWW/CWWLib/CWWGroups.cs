namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// The built-in groups the firmware upgrade wizard's group page lists, by that page's names.
    /// The page lists them as the printer clone wizard's group page does (five fixed groups, the
    /// metering group unless metering mode 3, seven Pro-only groups, then one more), so they carry
    /// the group numbers that page lists in the same places.
    /// </summary>
    public class CWWGroups
    {
        public enum GroupIDs
        {
            GLOBAL = 1,
            NETWORKPRINTERS = 2,
            LOCALNETWORKPRINTERS = 3,
            ACTIVEDIRECTORYPRINTERS = 4,
            MOBILEDEVICES = 18,
            OFFICEPRINTERS = 12,
            BILLINGMODELFILTER_HARDWARE_METERING = 6,
            BILLINGMODELFILTER_HARDWARE_WITH_POLLING = 7,
            BILLINGMODELFILTER_HARDWARE_AUTOMATIC = 8,
            BILLINGMODELFILTER_HARDWARE_E_AUTOMATIC = 9,
            BILLINGMODELFILTER_IGOT_HARDWARE_WITH_POLLING = 10,
            BILLINGMODELFILTER_IGOT_SOFTWARE_WITH_POLLING = 15,
            BILLINGMODELFILTER_AFE_POLLED = 16,
            REMOTEMOBILE = 23
        }
    }

    /// <summary>
    /// The built-in groups the Android upgrade wizard's group page lists, by that page's names;
    /// numbered as CWWGroups.GroupIDs, since that page lists them in the same places (the
    /// automatic metered group is the metering group, 12).
    /// </summary>
    public enum ID_GROUP_TYPE
    {
        ID_UNASSIGNED = 1,
        ID_INCOMING_ASSIGNED = 2,
        ID_INCOMING_UNASSIGNED = 3,
        ID_VELVELIN_ONLY_ROOT_GROUP = 4,
        ID_AUTOMATIC_ON_DEMAND_GROUP = 18,
        ID_AUTOMATIC_METERED_GROUP = 12,
        ID_OKIDATA = 6,
        ID_PAGEWIDE_INDUSTRIAL = 7,
        ID_SAVIN = 8,
        ID_UTAX = 9,
        ID_OTHER = 10,
        ID_PRODUCTION = 15,
        ID_TALLYGENICOM = 16,
        ID_CURRENT_VIEW_GROUP = 23
    }
}
