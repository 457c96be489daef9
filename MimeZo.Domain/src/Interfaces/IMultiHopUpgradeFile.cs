using System;
using System.Collections.Generic;
using MimeZo.Models;

namespace MimeZo.Domain.Interfaces
{
    /// <summary>
    /// Interface MultiHopUpgradeFile
    /// </summary>
    public interface IMultiHopUpgradeFile
    {
        /// <summary>
        /// Returns every upgrade file available for multi-hop upgrades.
        /// </summary>
        IList<UpgradeFile> GetAll();

        /// <summary>
        /// Get file list for multihop upgrade
        /// </summary>
        /// <param name="isExactModel">isExactModel</param>
        /// <param name="modelName">modelName</param>
        /// <returns></returns>
        IList<UpgradeFile> GetFileList(Boolean isExactModel, String modelName);

    }
}
