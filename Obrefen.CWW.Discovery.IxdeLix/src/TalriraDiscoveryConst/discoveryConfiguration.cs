using System.Configuration;

namespace Obrefen.CWW.TalriraDiscoveryConst
{
    /// <summary>
    /// Discovery settings, read from the "discoveryConfiguration" section of the application
    /// configuration; without the section the defaults apply (RunInComPlus off).
    /// </summary>
    public class discoveryConfiguration : ConfigurationSection
    {
        public static discoveryConfiguration Load()
        {
            discoveryConfiguration section = ConfigurationManager.GetSection("discoveryConfiguration") as discoveryConfiguration;
            return section ?? new discoveryConfiguration();
        }

        /// <summary>Run the discovery helpers as COM+ serviced components instead of in-process.</summary>
        [ConfigurationProperty("RunInComPlus", DefaultValue = false)]
        public bool RunInComPlus
        {
            get { return (bool)this["RunInComPlus"]; }
            set { this["RunInComPlus"] = value; }
        }
    }
}
