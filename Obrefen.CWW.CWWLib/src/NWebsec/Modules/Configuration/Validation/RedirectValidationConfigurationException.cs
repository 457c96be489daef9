using System;
using System.Configuration;

namespace NWebsec.Modules.Configuration.Validation
{
    /// <summary>
    /// Derives from ConfigurationErrorsException, so invalid redirect settings surface as
    /// configuration errors.
    /// </summary>
    [Serializable]
    public class RedirectValidationConfigurationException : ConfigurationErrorsException
    {
        public RedirectValidationConfigurationException(string message) : base(message)
        {
        }
    }
}
