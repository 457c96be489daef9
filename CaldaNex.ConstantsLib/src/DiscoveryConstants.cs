namespace CaldaNex.ConstantsLib
{
    /// <summary>
    /// Names and association ids for the built-in discovery methods. The fields are static but not
    /// readonly, so any caller can reassign them at run time.
    /// </summary>
    public class DiscoveryConstants
    {
        /// <summary>
        /// Default DiscoveryMethod
        /// </summary>
        public static string DefaultMethodName = "IP Sweep";

        /// <summary>
        /// Default ReDiscoveryMethod
        /// </summary>
        public static string DefaultReDiscoveryMethodName = "Re-Discovery";

        /// <summary>
        /// Default ReDiscovery ReDiscoveryAssociationId
        /// </summary>
        public static string RediscoveryAssociationId = "5C7DF184-5B21-48af-A4DB-E6A067DA21E4";
        
        /// <summary>
        /// Default Datastore AssociationID
        /// </summary>        
        public static string DefaultMethodAssociationId = "6C7DF184-5B21-58af-A4DB-E6A067DA21E6";

        /// <summary>
        /// Default DiscoveryMethod
        /// </summary>        
        public static string DefaultSnmpV3MethodName = "SNMP v3 IP Sweep";

        /// <summary>
        /// Default Datastore AssociationID
        /// </summary>
        public static string DefaultSnmpV3MethodAssociationId = "5707aadb-25ef-492d-82a3-4ee35edc15e8";
        
    }
}
