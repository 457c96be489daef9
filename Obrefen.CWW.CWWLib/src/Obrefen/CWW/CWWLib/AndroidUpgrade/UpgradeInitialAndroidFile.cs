/*
 * Manages the initial Android upgrade file by forwarding each call to a new
 * UpgradeInitialAndroidFileDB built from GS.Dsn and returning its result unchanged. Most methods
 * take no key at all, so the DB helper alone decides which record they read, update or delete.
 * Only the fileName overload narrows the lookup.
 */
using Obrefen.CWW.CWWLib.Entities;

namespace Obrefen.CWW.CWWLib.AndroidUpgrade
{
    public class UpgradeInitialAndroidFile : Base
    {
        public UpgradeInitialAndroidFile(IGlobalSettings GS) : base(GS) { }
        public bool InsertNewInitialAndroidUpgradeFile(UpgradeInitialAndroidFileData upgradeFile) // XD1-7899
        {
            UpgradeInitialAndroidFileDB upgradeAndroidFileDB = new UpgradeInitialAndroidFileDB(GS.Dsn);
            return upgradeAndroidFileDB.InsertIntitialAndroidUpgradeFile(upgradeFile);
        }
        public bool UpdateInitialAndroidUpgradeFile(UpgradeInitialAndroidFileData upgradeFile) // XD1-7899
        {
            UpgradeInitialAndroidFileDB upgradeAndroidFileDB = new UpgradeInitialAndroidFileDB(GS.Dsn);
            return upgradeAndroidFileDB.UpdateInitialAndroidUpgradeFile(upgradeFile);
        }
        /// <summary>
        /// Calls the DB helper's GetUpgradeInitialAndroidFileData, which is a different DB method
        /// from GetInitialUpgradeAndroidFileData below despite the near-identical name. Check which
        /// one a caller needs before swapping them.
        /// </summary>
        public UpgradeInitialAndroidFileData GetUpgradeInitialAndroidFileData() // XD1-7899
        {
            UpgradeInitialAndroidFileDB upgradeAndroidFileDB = new UpgradeInitialAndroidFileDB(GS.Dsn);
            return upgradeAndroidFileDB.GetUpgradeInitialAndroidFileData();
        }
        public bool DeleteInitialAndroidUpgradeFile() // XD1-7899
        {
            UpgradeInitialAndroidFileDB upgradeAndroidFileDB = new UpgradeInitialAndroidFileDB(GS.Dsn);
            return upgradeAndroidFileDB.DeleteInitialAndroidUpgradeFile();
        }
        public UpgradeInitialAndroidFileData GetInitialUpgradeAndroidFileData() // XD1-7899
        {
            UpgradeInitialAndroidFileDB upgradeAndroidFileDB = new UpgradeInitialAndroidFileDB(GS.Dsn);
            return upgradeAndroidFileDB.GetInitialUpgradeAndroidFileData();
        }
        /// <summary>
        /// Overload taking fileName; it forwards to the DB overload of the same name, while the
        /// parameterless version passes no filter.
        /// </summary>
        public UpgradeInitialAndroidFileData GetInitialUpgradeAndroidFileData(string fileName) // XD3-2365
        {
            UpgradeInitialAndroidFileDB upgradeAndroidFileDB = new UpgradeInitialAndroidFileDB(GS.Dsn);
            return upgradeAndroidFileDB.GetInitialUpgradeAndroidFileData(fileName);
        }
        public bool UpdateInitialAndroidUpgradeFileDescription(string FileDescription) // XD1-7899
        {
            UpgradeInitialAndroidFileDB upgradeAndroidFileDB = new UpgradeInitialAndroidFileDB(GS.Dsn);
            return upgradeAndroidFileDB.UpdateInitialAndroidUpgradeFileDescription(FileDescription);
        }
    }
}
