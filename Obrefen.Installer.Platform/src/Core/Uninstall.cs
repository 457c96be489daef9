using Microsoft.Win32;
using System;
using Obrefen.Installer.Platform.InfoLogging;

namespace Obrefen.Installer.Platform.Core
{
    public class Uninstall : LoggingClass
    {
        /// <summary>
        /// Determines of an uninstallation is meant for an upgrade or removal
        /// </summary>
        public static bool ForUpgrade(bool Regx86)
        {
            logger.Output("[ForUpgrade]");
            try
            {
                // Only the presence of the value counts, so any content, even empty, marks an
                // upgrade. Read failures are logged and treated as a removal.
                if (Registry.ReadValue(RegistryHive.LocalMachine, @"SOFTWARE\Obrefen", "uninstall_for_upgrade", Regx86) != null) {
                    logger.Output("Uninstallation is for an upgrade");
                    return true;
                }
            }
            catch (Exception x) {
                logger.OutputError("[ForUpgrade]exception: " + x.Message);
            }
            return false;
        }
    }
}
