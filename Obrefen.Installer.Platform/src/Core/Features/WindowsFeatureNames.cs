using System;
using System.Reflection;
using System.Windows.Forms;
using Obrefen.Installer.Platform.InfoLogging;

namespace Obrefen.Installer.Platform.Core.Features
{
    public class WindowsFeatureNames : LoggingClass
    {
        /// <summary>
        /// Returns the translated name for featureName, or featureName itself when the culture,
        /// table or key is missing. Any lookup exception is swallowed.
        /// </summary>
        public static string GetWindowsFeatureDisplayName(string featureName, Int32 cultureCode)
        {
            string displayName = featureName;

            try
            {
                string sCulture = Cultures.CultureCodeToCultureString(cultureCode);
                var resManager = new System.Resources.ResourceManager($"Obrefen.Installer.Platform.Core.Features.WindowsFeatureNames_{sCulture}", Assembly.GetExecutingAssembly());
                // Resource keys cannot contain '-', so "IIS-WebServerRole" is looked up as
                // "IIS_WebServerRole".
                displayName = resManager.GetString(featureName.Replace("-", "_"));
            }
            catch (Exception e)
            {
            }

            if (string.IsNullOrEmpty(displayName)) return featureName;
            return displayName;
        }
    }
}
