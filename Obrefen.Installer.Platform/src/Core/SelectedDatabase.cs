using System;
using Obrefen.Installer.Platform.InfoLogging;

namespace Obrefen.Installer.Platform.Core
{
    /// <summary>
    /// this is a special class used by the Platform Controller installer
    /// when the Platform Controller installer offers a list of database to upgrade it passes back
    /// an instance of the class with the selected information and the installer passes the variables
    /// into the msi via the command line arguments.
    /// </summary>
    public class SelectedDatabase : LoggingClass
    {
        public enum UpgradeType { upgrade, samegrade, downgrade, na };

        /// <summary>
        /// Compares the installer's schema version with the selected database's version. If either
        /// version cannot be parsed, including null, the result is na.
        /// </summary>
        public static UpgradeType DetermineUpgradeType(string SelectedDbVersion, string DbDeltaVersion)
        {
            logger.Output("[DetermineUpgradeType]");
            logger.Output("SelectedDbVersion: " + SelectedDbVersion);
            logger.Output("DbDeltaVersion: " + DbDeltaVersion);
            UpgradeType returnVal = UpgradeType.na;
            try
            {
                Version deltaVer = new Version(DbDeltaVersion);
                Version selectedDbVersion = new Version(SelectedDbVersion);
                logger.Output("InstallerDBVersion: " + deltaVer.ToString());
                logger.Output("SelectedDBVersion: " + selectedDbVersion);
                if (deltaVer > selectedDbVersion)
                    returnVal = UpgradeType.upgrade;
                else if (deltaVer < selectedDbVersion)
                    returnVal = UpgradeType.downgrade;
                else if (deltaVer == selectedDbVersion)
                    returnVal = UpgradeType.samegrade;

                logger.Output("returnVal: " + returnVal.ToString());
            }
            catch (Exception ex)
            {
                logger.OutputError("[DetermineUpgradeType]exception: " + ex.Message);
            }
            return returnVal;
        }
    }
}
