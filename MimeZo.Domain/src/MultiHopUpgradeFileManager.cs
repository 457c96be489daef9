using System.Collections.Generic;

using MimeZo.Models;
using MimeZo.Repository;
using MimeZo.Domain.Interfaces;

namespace MimeZo.Domain
{
    /// <summary>
    /// Passes straight through to MultiHopUpgradeFileDB; filtering by model, exact or not, is done
    /// in that class.
    /// </summary>
    public class MultiHopUpgradeFileManager : IMultiHopUpgradeFile
    {
        private MultiHopUpgradeFileDB _upgradeFileDB;
        public MultiHopUpgradeFileManager()
        {
            _upgradeFileDB = new MultiHopUpgradeFileDB();
        }

        public IList<UpgradeFile> GetAll()
        {
            return _upgradeFileDB.GetAll();
        }
        public IList<UpgradeFile> GetFileList(bool isExactModel, string modelName)
        {
            return _upgradeFileDB.GetFileList(isExactModel, modelName);
        }
    }
}
