// Stand-in for Enterprise Library's Common block (Microsoft.Practices.EnterpriseLibrary.Common):
// the configuration source the application blocks read their sections from, over System.Configuration.
using System.Configuration;

namespace Microsoft.Practices.EnterpriseLibrary.Common.Configuration
{
    /// <summary>Where the blocks read their configuration sections from.</summary>
    public interface IConfigurationSource
    {
        ConfigurationSection GetSection(string sectionName);
    }

    /// <summary>The application's own .config file.</summary>
    public class SystemConfigurationSource : IConfigurationSource
    {
        public ConfigurationSection GetSection(string sectionName)
        {
            return ConfigurationManager.GetSection(sectionName) as ConfigurationSection;
        }
    }

    public static class ConfigurationSourceFactory
    {
        public static IConfigurationSource Create()
        {
            return new SystemConfigurationSource();
        }
    }
}

namespace Microsoft.Practices.EnterpriseLibrary.Common
{
    /// <summary>Marks the namespace of the Common block.</summary>
    internal static class CommonBlock
    {
    }
}
