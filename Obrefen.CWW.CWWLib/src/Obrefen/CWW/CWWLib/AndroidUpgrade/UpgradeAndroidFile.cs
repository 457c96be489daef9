/*
 * Exposes Android upgrade file records by forwarding each request to UpgradeAndroidFileDB. Every
 * method builds a new UpgradeAndroidFileDB from GS.Dsn on each call and returns its result
 * unchanged. The class declares no fields of its own, so its methods may be called in any order.
 */
using Obrefen.CWW.CWWLib.Entities;

namespace Obrefen.CWW.CWWLib.AndroidUpgrade
{
    public class UpgradeAndroidFile : Base
    {
        public UpgradeAndroidFile(IGlobalSettings GS) : base(GS) { }
        /// <summary>
        /// Makes no checks on upgradeFile here, so null or incomplete data reaches the DB layer as
        /// is, and the DB helper's bool comes straight back.
        /// </summary>
        public bool InsertNewAndroidUpgradeFile(UpgradeAndroidFileData upgradeFile) // XD1-5982
        {
            UpgradeAndroidFileDB upgradeAndroidFileDB = new UpgradeAndroidFileDB(GS.Dsn);
            return upgradeAndroidFileDB.InsertAndroidUpgradeFile(upgradeFile);
        }
        public bool UpdateAndroidUpgradeFile(UpgradeAndroidFileData upgradeFile) // XD1-5982
        {
            UpgradeAndroidFileDB upgradeAndroidFileDB = new UpgradeAndroidFileDB(GS.Dsn);
            return upgradeAndroidFileDB.UpdateAndroidUpgradeFile(upgradeFile);
        }
        public UpgradeAndroidFileData GetUpgradeAndroidFileData(int upgradeAndroidFileID) // XD1-5982
        {
            UpgradeAndroidFileDB upgradeAndroidFileDB = new UpgradeAndroidFileDB(GS.Dsn);
            return upgradeAndroidFileDB.GetUpgradeAndroidFileData(upgradeAndroidFileID);
        }
        public UpgradeAndroidFileData CheckUpgradeAndroidPackageAvailable(int printerId, int upgradeType) // XD1-5982
        {
            UpgradeAndroidFileDB upgradeAndroidFileDB = new UpgradeAndroidFileDB(GS.Dsn);
            return upgradeAndroidFileDB.CheckUpgradeAndroidPackageAvailable(printerId, upgradeType);
        }

        /// <summary>
        /// Passes isReportSoftwareUpdateStatus through untouched; how that flag changes the lookup
        /// is decided by the DB helper.
        /// </summary>
        public UpgradeAndroidFileData GetUpgradeAndroidPackage(int printerId, string fileName, bool isReportSoftwareUpdateStatus) // XD1-5982
        {
            UpgradeAndroidFileDB upgradeAndroidFileDB = new UpgradeAndroidFileDB(GS.Dsn);
            return upgradeAndroidFileDB.GetUpgradeAndroidPackage(printerId, fileName, isReportSoftwareUpdateStatus);
        } 
    }
}
