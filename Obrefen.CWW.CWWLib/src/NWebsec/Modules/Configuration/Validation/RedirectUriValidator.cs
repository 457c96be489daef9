using System;
using System.Configuration;

namespace NWebsec.Modules.Configuration.Validation
{
    public class RedirectUriValidator : ConfigurationValidatorBase
    {
        public override bool CanValidate(Type type)
        {
            // Applies only to Uri-typed properties.
            return (type == typeof(Uri));
        }

        public override void Validate(object value)
        {
            var redirectUri = (Uri)value;
            if (!redirectUri.IsAbsoluteUri)
            {
                throw new RedirectValidationConfigurationException("You must specify an absolute URI. Got: " + redirectUri);
            }

            if (!string.IsNullOrEmpty(redirectUri.Query))
            {
                throw new RedirectValidationConfigurationException("You must specify an absolute URI without a query string. Got: " + redirectUri);
            }
        }
    }

    public class RedirectUriValidatorAttribute : ConfigurationValidatorAttribute
    {
        public override ConfigurationValidatorBase ValidatorInstance
        {
            get { return new RedirectUriValidator(); }
        }
    }
}
