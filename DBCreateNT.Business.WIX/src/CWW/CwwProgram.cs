using System.Data.SqlClient;
using DBCreateNT.Interfaces.WIX;
using Obrefen.Installer.Platform.InfoLogging;

namespace DBCreateNT.Business.WIX.CWW
{
    /// <summary>
    /// The database steps of an install, in order: create (or attach) the database when asked,
    /// bring its schema to the package with SqlPackage, then write the product settings, and
    /// stamp the version last so a failed run is never marked complete.
    /// </summary>
    public static class CwwProgram
    {
        public static void Run(IInstallParameters appParams, SqlConnection dbConn)
        {
            appParams.Logger.OutputHeader("[CwwProgram.Run]");
            Database db = new Database(appParams.Logger);

            if (appParams.CreateNewDB)
            {
                CreateDatabase.CreateCwwDatabase(appParams, dbConn);
            }
            CreateDatabase.CreateCwwDatabaseSQLPackage(appParams, dbConn);

            db.AlterDatabasePropertiesPageVerify(appParams, dbConn);
            db.ResetUpdates(appParams, dbConn);
            db.SetXDM(appParams, dbConn);
            db.SetVisibilityFalseIfCWW(appParams, dbConn);
            db.SetTrueIfAndroidEnabled(appParams, dbConn);
            db.SetCertMgtProvider(appParams, dbConn);
            db.SetNewLicenseIdentifier(appParams, dbConn);
            db.SetXDMAutoUpgradeFlag(appParams, dbConn);
            db.ExecuteSPForPredefinedConfigPolicy(appParams, dbConn);
            db.ExecuteSPForPredefinedPasswordPolicy(appParams, dbConn);
            db.ExecuteSPForPredefinedFirmwarePolicy(appParams, dbConn);
            db.ExecuteSPForPredefinedEIPPhase2Upgrade(appParams, dbConn);
            db.SetProxy(appParams, dbConn);
            db.SetVersion(appParams, dbConn);
            db.SchedulePostInstallEvent(dbConn);
            appParams.Logger.Output("[CwwProgram.Run] complete");
        }
    }
}
