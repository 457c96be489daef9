using Obrefen.CWW.CWWLib.Entities;

namespace Obrefen.CWW.CWWLib.interfaces
{
    /// <summary>
    /// Holds one initial Android upgrade file; the parameterless methods take no ID.
    /// </summary>
    public interface IUpgradeInitialAndroidFileDB
    {
        bool InsertIntitialAndroidUpgradeFile(UpgradeInitialAndroidFileData upgradeFile);
        bool UpdateInitialAndroidUpgradeFile(UpgradeInitialAndroidFileData upgradeFile);
        UpgradeInitialAndroidFileData GetUpgradeInitialAndroidFileData();
        bool DeleteInitialAndroidUpgradeFile();
        UpgradeInitialAndroidFileData GetInitialUpgradeAndroidFileData();
        /// <summary>
        /// This overload finds the file by name.
        /// </summary>
        UpgradeInitialAndroidFileData GetInitialUpgradeAndroidFileData(string fileName);
        bool UpdateInitialAndroidUpgradeFileDescription(string FileDescription);
    }
}
