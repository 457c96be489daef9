/*
 * Records which products this installer installed by keeping one registry key per UpgradeCode
 * under KeyPath in HKLM; the presence of that key is the marker. Set, Check and Remove all build
 * the same path through ProductKeyPath, and Registry here resolves to the Registry class of this
 * namespace, not to Microsoft.Win32.Registry.
 */
namespace Obrefen.Installer.Platform.Core
{
    using System.IO;
    using Microsoft.Win32;
    using Obrefen.Installer.Platform.InfoLogging;

    /// <summary>
    /// Tracks products that are installed by a product itself.
    /// </summary>
    public class InstalledByUs : LoggingClass
    {
        /// <summary>
        /// The path to the InstalledByUs registry value.
        /// </summary>
        public static readonly string KeyPath = Path.Combine(Registry.ObrefenInstallerKeyPath, "InstalledByUs");

        /// <summary>
        /// Marks the product as InstalledByUs by creating the registry value.
        /// </summary>
        /// <param name="UpgradeCode">The UpgradeCode.</param>
        /// <returns>
        /// Returns true on success otherwise false.
        /// </returns>
        public static bool Set(string UpgradeCode)
        {
            return Registry.CreateKey(RegistryHive.LocalMachine, InstalledByUs.ProductKeyPath(UpgradeCode), true);
        }

        /// <summary>
        /// Checks if the registry value exists for the given UpgradeCode.
        /// </summary>
        /// <param name="UpgradeCode">The UpgradeCode.</param>
        /// <returns>
        /// Returns true if the key exists false if not.
        /// </returns>
        public static bool Check(string UpgradeCode)
        {
            // True exactly when GetKey returns a non-null key for the product's path.
            return (Registry.GetKey(RegistryHive.LocalMachine, InstalledByUs.ProductKeyPath(UpgradeCode), true, false, false) != null);
        }

        /// <summary>
        /// Removes Registry value.
        /// </summary>
        /// <param name="UpgradeCode">The UpgradeCode.</param>
        /// <returns>
        /// Returns true on success otherwise false.
        /// </returns>
        public static bool Remove(string UpgradeCode)
        {
            return Registry.DeleteKey(RegistryHive.LocalMachine, InstalledByUs.ProductKeyPath(UpgradeCode), true);
        }

        /// <summary>
        /// Gets the product key path.
        /// </summary>
        /// <param name="UpgradeCode">The UpgradeCode.</param>
        /// <returns>
        /// Returns the product key path.
        /// </returns>
        public static string ProductKeyPath(string UpgradeCode)
        {
            // Appends the UpgradeCode as one more path segment, so "{GUID}" becomes KeyPath, a
            // backslash and "{GUID}"; a null code throws ArgumentNullException, and an empty one
            // returns KeyPath itself, so the three methods would then address the shared parent
            // key.
            return Path.Combine(InstalledByUs.KeyPath, UpgradeCode);
        }
    }
}
