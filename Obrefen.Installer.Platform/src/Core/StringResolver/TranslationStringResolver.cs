using System;
using Obrefen.Installer.Platform.Core.UI;

namespace Obrefen.Installer.Platform.Core.StringResolver
{
    public class TranslationStringResolver : IStringResolver
    {
        int? CultureCode = null;
        Cultures.InstallerCulture Culture = null;
        UIManager uiManager = null;

        public TranslationStringResolver(int cultureCode)
        {
            this.CultureCode = cultureCode;
        }

        public TranslationStringResolver(Cultures.InstallerCulture installerCulture)
        {
            this.Culture = installerCulture;
        }
        public TranslationStringResolver(UIManager uiManager)
        {
            this.uiManager = uiManager;
        }

        #region IStringResolver Members

        /// <summary>
        /// The culture is worked out again on every call rather than cached, so a manager-backed
        /// instance follows culture changes.
        /// </summary>
        public string Resolve(string enumString)
        {
            return Internationalization.GetStringFromEnum(enumString, this.GetInstallerCulture());
        }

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
                // The LCID is read on every call, so it reflects the manager's culture at that
                // moment.
                return Cultures.CultureCodeToInstallerCulture(uiManager.UICultureInfo.LCID);
            }
            else
            {
                throw new Exception("TranslationStringResolver object does not contain culture info");
            }
        }

        #endregion
    }
}
