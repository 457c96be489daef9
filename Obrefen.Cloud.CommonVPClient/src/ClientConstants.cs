namespace Obrefen.Cloud.CommonVPClient
{
    /// <summary>
    /// Log category constant
    /// </summary>
    public class ClientConstants
    {
        /// <summary>
        /// Constant for ObrefenVirtualClient, which is the category type for logging events in Client (VPClient and VPClientCore)
        /// </summary>
        public const string VirtualClient = @"ObrefenVirtualClient";

        /// <summary>
        /// Log category for user logout event.
        /// </summary>
        public const string LOGGER_LOGOUT = "UserLogout";

        /// <summary>
        /// Log category for user login event.
        /// </summary>
        public const string LOGGER_LOGIN = "UserAuthentication";
    }
}
