using Obrefen.Installer.Platform.Core;
using Obrefen.Installer.Platform.Core.StringResolver;

namespace InstallerResources
{
    /// <summary>
    /// The installer's translated strings for one culture, looked up by their SDE_ keys through
    /// the platform's Internationalization (product resources first, then the core ones).
    /// </summary>
    public class StringResources : IStringResolver
    {
        private readonly string culturePrefix;

        public StringResources(string culturePrefix)
        {
            this.culturePrefix = culturePrefix;
        }

        /// <summary>Culture string for a Windows language id, e.g. 1033 gives "en".</summary>
        public static string GetCulturePrefix(int lcid)
        {
            return Cultures.CultureCodeToCultureString(lcid);
        }

        public string Resolve(string key)
        {
            return GetTranslation(key);
        }

        public string GetTranslation(string key)
        {
            return Internationalization.GetStringFromEnum(key, culturePrefix);
        }
    }
}
