using System.Configuration;
using NWebsec.Modules.Configuration.Validation;

namespace NWebsec.Modules.Configuration
{
    public class RedirectUriConfigurationElement : ConfigurationElement
    {
        /// <summary>
        /// This Uri is the element's key in RedirectUriElementCollection. It must be absolute and
        /// must have no query string.
        /// </summary>
        [ConfigurationProperty("allowedDestination", IsKey = true, IsRequired = true)]
        [RedirectUriValidator]
        public System.Uri RedirectUri
        {
            get { return (System.Uri)this["allowedDestination"]; }
            set { this["allowedDestination"] = value; }
        }
    }
}
