using System.Configuration;

namespace MimeZo.Services
{
    /// <summary>
    /// Discovery settings, read from the "discoveryConfiguration" section of the application
    /// configuration; without the section the defaults apply. BaseKey is the registry key under
    /// which the product keeps its settings (the database DSN among them).
    /// </summary>
    public class discoveryConfiguration : ConfigurationSection
    {
        public static discoveryConfiguration Load()
        {
            discoveryConfiguration section = ConfigurationManager.GetSection("discoveryConfiguration") as discoveryConfiguration;
            return section ?? new discoveryConfiguration();
        }

        [ConfigurationProperty("BaseKey", DefaultValue = @"Software\Obrefen\CentreWare Web")]
        public string BaseKey
        {
            get { return (string)this["BaseKey"]; }
        }
    }
}
