using Obrefen.DotNetServiced.Print;

namespace Obrefen.DotNetLib.Print
{
    /// <summary>
    /// The printer drivers installed on a print server, looked up by driver name. The driver
    /// configuration control (driverConfig) reads the manufacturer of a queue's driver from it.
    /// </summary>
    public class InstalledDrivers
    {
        private readonly Driver[] m_drivers;

        /// <summary>
        /// Enumerates the server's drivers (the Windows 9x environment for a 9x server); a failed
        /// enumeration leaves the list empty.
        /// </summary>
        public InstalledDrivers(string serverAddress, OSType osType)
        {
            new EnumInstalledDrivers().EnumDrivers(serverAddress, osType == OSType.Windows9x, out m_drivers);
        }

        /// <summary>
        /// The installed driver with this name (case-insensitive), or null.
        /// </summary>
        public Driver this[string name]
        {
            get
            {
                foreach (Driver driver in m_drivers)
                {
                    if (string.Equals(driver.Name, name, System.StringComparison.OrdinalIgnoreCase))
                        return driver;
                }
                return null;
            }
        }
    }
}
