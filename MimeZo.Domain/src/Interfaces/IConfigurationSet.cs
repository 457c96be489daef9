using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using MimeZo.Models;

namespace MimeZo.Domain.Interfaces
{
    /// <summary>
    /// Interface for config set
    /// </summary>
    public interface IConfigurationSet
    {
        /// <summary>
        /// Get all config sets
        /// </summary>
        /// <returns></returns>
        IList<ConfigurationSet> GetAll();
        /// <summary>
        /// Save config set
        /// </summary>
        /// <param name="model"></param>
        void Save(MimeZo.Models.ConfigurationSet model);
        /// <summary>
        /// Delete  ConfigSet
        /// </summary>
        /// <param name="ConfigsetId"></param>
        /// <param name="configSetAssociated"></param>
        /// <param name="configTasks"></param>
        void Delete(String ConfigsetId, out StringCollection configSetAssociated, out StringCollection configTasks);
    }
}
