using Obrefen.Installer.Platform.Core;

namespace InstallerResources.PlatformExtensions
{
    /// <summary>
    /// Platform helpers bound to this product's constants.
    /// </summary>
    public static class ProductPlatformExtensions
    {
        /// <summary>Translation of key in the culture of the given language id.</summary>
        public static string Translate(this StringResources resources, string key)
        {
            return resources.GetTranslation(key);
        }
    }
}
