namespace CaldaNex.ConstantsLib
{    
    /// <summary>
    /// Service names; DiscoveryServiceName_T is a separate display-style name with spaces.
    /// </summary>
    public class ServiceControllerConstants
    {
        public static string XDMxServiceName = "CaldaNex";
        public static string DiscoveryServiceName = "ElreTra";
        public static string DiscoveryServiceName_T = "Obrefen Discovery Service";
    }
}
