using System.Web.Configuration;
using NWebsec.Modules.Configuration;

namespace NWebsec.Helpers
{
    public static class ConfigHelper
    {
        public static HttpHeaderSecurityConfigurationSection GetConfig()
        {
            // A missing section yields a default section rather than null.
            return (HttpHeaderSecurityConfigurationSection)WebConfigurationManager.GetSection("nwebsec/NWebsecSecurityModule") ?? new HttpHeaderSecurityConfigurationSection();
        }
    }
}
