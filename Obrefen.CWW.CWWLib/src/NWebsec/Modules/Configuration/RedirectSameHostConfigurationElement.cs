using System;
using System.Configuration;
using System.Linq;
using NWebsec.Core.HttpHeaders.Configuration;

namespace NWebsec.Modules.Configuration
{
    public class RedirectSameHostConfigurationElement : ConfigurationElement, ISameHostRedirectConfiguration
    {
        private int[] _httpsPorts;

        [ConfigurationProperty("enabled", IsRequired = true, DefaultValue = false)]
        public bool Enabled
        {
            get { return (bool)this["enabled"]; }
            set { this["enabled"] = value; }
        }

        [ConfigurationProperty("httpsPorts", IsRequired = false, DefaultValue = "")]
        public string HttpsPorts
        {
            get { return (string)this["httpsPorts"]; }
            set { this["httpsPorts"] = value; }
        }

        public int[] Ports
        {
            get
            {
                // A blank list always yields a new empty array and overwrites any value given
                // through the setter.
                if (string.IsNullOrEmpty(HttpsPorts.Trim()))
                {
                    return _httpsPorts = new int[0];
                }

                // Parsed once, then cached. "443, 8443" gives {443, 8443}. A non-numeric entry
                // makes int.Parse throw FormatException.
                return _httpsPorts ?? (_httpsPorts = HttpsPorts.Split(',').Select(c => int.Parse(c.Trim())).ToArray());
            }
            set
            {
                _httpsPorts = value;
            }
        }
    }
}
