using System.Configuration;
using NWebsec.Modules.Configuration;

namespace NWebsec.Modules.Configuration.Validation
{
    public class RedirectSameHostConfigurationElementValidatorAttribute : ConfigurationValidatorAttribute
    {
        public override ConfigurationValidatorBase ValidatorInstance
        {
            // Every access returns a fresh validator.
            get { return new RedirectSameHostConfigurationElementValidator(); }
        }
    }
}
