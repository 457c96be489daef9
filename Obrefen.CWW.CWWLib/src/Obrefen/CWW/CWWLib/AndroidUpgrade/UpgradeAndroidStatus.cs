/*
 * Forwards the after-download status update for a printer and file name to a new
 * AndroidUpgradeStatusDB built from GS.Dsn, and returns its bool unchanged.
 */
using Obrefen.CWW.CWWLib.Entities;

namespace Obrefen.CWW.CWWLib.AndroidUpgrade
{
    public class UpgradeAndroidStatus : Base
    {
        public UpgradeAndroidStatus(IGlobalSettings GS) : base(GS) { }

        public bool UpdateStatusAfterFileDownload(int printerId, string fileName) // XD1-5982
        {
            AndroidUpgradeStatusDB upgradeAndroidStatusDB = new AndroidUpgradeStatusDB(GS.Dsn);
            return upgradeAndroidStatusDB.UpdateStatusAfterFileDownload(printerId, fileName);
        }
    }
}
