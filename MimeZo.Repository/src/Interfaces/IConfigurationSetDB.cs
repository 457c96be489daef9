using MimeZo.SecurityProvider;
using System;
using System.Collections.Specialized;
using System.Data;

namespace MimeZo.Repository.Interfaces
{
    /// <summary>
    /// Data access for ConfigurationSetDB: the provider assembly (MimeZo.Repository.Sql) implements it and
    /// MimeZo.Repository.ConfigurationSetDB reaches it through BaseDB.GetDataAccessObject.
    /// </summary>
    public interface IConfigurationSetDB
    {
        IDataReader GetAll();
        void Save(Models.ConfigurationSet model);
        void Delete(int ConfigSetId);
        int GetNumTasks(int configSetID);
        String GetNameByID(int configSetID);
        StringCollection GetTaskByConfigSet(int ConfigSetID);
    }
}
