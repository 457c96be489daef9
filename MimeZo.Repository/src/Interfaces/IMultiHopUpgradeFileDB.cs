using MimeZo.Models;
using System;
using System.Collections.Generic;
using System.Data;

namespace MimeZo.Repository.Interfaces
{
    /// <summary>
    /// Data access for MultiHopUpgradeFileDB: the provider assembly (MimeZo.Repository.Sql) implements it and
    /// MimeZo.Repository.MultiHopUpgradeFileDB reaches it through BaseDB.GetDataAccessObject.
    /// </summary>
    public interface IMultiHopUpgradeFileDB
    {
        IDataReader GetAll();
        IDataReader GetFileList(string modelName, bool isExactModel);
        List<string> GetModelsContain(string modelSnip);
        List<MultiHopFiles> GetByPolicyId(int policyId);
        void Save(MultiHopFiles model);
        void DeleteByTaskId(int taskId);
    }
}
