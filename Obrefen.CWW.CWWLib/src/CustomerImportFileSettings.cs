using Obrefen.GALDELOR.RemoteDeviceManagement;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Adds the folder the import files are read from.
    /// </summary>
    public class CustomerImportFileSettings : CustomerImportSettings
    {
        public string ImportDirectory;
        /// <summary>
        /// Hides the base field; assign it through this type so it reaches the file settings.
        /// </summary>
        public new string EventLogUsername;
        public new string EventLogSourceIPAddress;
    }    
}
