using Obrefen.CWW.CWWLib.Entities;

namespace Obrefen.CWW.CWWLib.interfaces
{
    /// <summary>
    /// Storage and lookup of Android upgrade files for printers.
    /// </summary>
    public interface IUpgradeAndroidFileDB
    {
        bool InsertAndroidUpgradeFile(UpgradeAndroidFileData upgradeFile);
        bool UpdateAndroidUpgradeFile(UpgradeAndroidFileData upgradeFile);
        UpgradeAndroidFileData GetUpgradeAndroidFileData(int upgradeAndroidFileID);
        /// <summary>
        /// The flag sets whether this lookup also reports update status.
        /// </summary>
        UpgradeAndroidFileData GetUpgradeAndroidPackage(int printerId, string fileName,bool isReportUpdateStatus);
        UpgradeAndroidFileData CheckUpgradeAndroidPackageAvailable(int printerId, int upgradeDeviceType);
        string getFileNameById(int id);
    }
}
