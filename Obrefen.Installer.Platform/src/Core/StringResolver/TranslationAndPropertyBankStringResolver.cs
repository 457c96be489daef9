using System;
using Obrefen.Installer.Platform.Core.UI;
using Obrefen.Installer.Platform.Parameters.PropertyBank;

namespace Obrefen.Installer.Platform.Core.StringResolver
{
    public class TranslationAndPropertyBankStringResolver : IStringResolver
    {
        int? CultureCode = null;
        Cultures.InstallerCulture Culture = null;
        UIManager uiManager = null;

        public IPropertyBank<string, string> PropertyBank;
        public IStringResolver StringResolver = null;

        public TranslationAndPropertyBankStringResolver(IStringResolver stringResolver, IPropertyBank<string, string> propertyBank)
        {
            this.StringResolver = stringResolver;
            this.PropertyBank = propertyBank;
        }

        public TranslationAndPropertyBankStringResolver(int CultureCode, IPropertyBank<string, string> propertyBank)
        {
            this.CultureCode = CultureCode;
            this.PropertyBank = propertyBank;
        }

        public TranslationAndPropertyBankStringResolver(Cultures.InstallerCulture installerCulture, IPropertyBank<string, string> propertyBank)
        {
            this.Culture = installerCulture;
            this.PropertyBank = propertyBank;
        }
        public TranslationAndPropertyBankStringResolver(UIManager uiManager, IPropertyBank<string, string> propertyBank)
        {
            this.uiManager = uiManager;
            this.PropertyBank = propertyBank;
        }

        #region IStringResolver Members

        /// <summary>
        /// Translation always runs first and property values are filled in afterwards, so
        /// translated text may itself contain property references.
        /// </summary>
        public string Resolve(string enumString)
        {
            string resolvedString = null;
            // A resolver passed to the constructor replaces the built-in lookup entirely. No
            // culture is needed in that case.
            if (StringResolver != null)
            {
                resolvedString = StringResolver.Resolve(enumString);
            }
            else
            {
                resolvedString = Internationalization.GetStringFromEnum(enumString, this.GetInstallerCulture());
            }
            return this.PropertyBank.ResolveStringWithProperty(resolvedString);
        }

        /// <summary>
        /// Only one culture source is ever set, because each constructor fills in just one of them.
        /// The checks still run in a fixed order: numeric code, then culture object, then the
        /// manager's current culture.
        /// </summary>
        private Cultures.InstallerCulture GetInstallerCulture()
        {
            if (CultureCode != null)
            {
                return Cultures.CultureCodeToInstallerCulture(CultureCode.Value);
            }
            else if (Culture != null)
            {
                return Culture;
            }
            else if (uiManager != null)
            {
                // The culture is read from the manager on every call, so a later change to
                // UICultureInfo takes effect immediately.
                return Cultures.CultureCodeToInstallerCulture(uiManager.UICultureInfo.LCID);
            }
            else
            {
                // Reached only when the instance was built from an external resolver but that
                // resolver is missing.
                throw new Exception("TranslationStringResolver object does not contain culture info");
            }
        }
    }
}
#endregion
