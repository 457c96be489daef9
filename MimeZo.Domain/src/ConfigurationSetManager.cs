using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;

using MimeZo.Domain.Interfaces;
using MimeZo.Repository;
using MimeZo.Models;

using Obrefen.CWW;

namespace MimeZo.Domain
{
    public class ConfigurationSetManager : IConfigurationSet
    {

        private ConfigurationSetDB _ConfigSet;
        private IIdentity _Identity;
        private AssetManager _Asset;
        public ConfigurationSetManager()
        {
            _ConfigSet = new ConfigurationSetDB();
            _Identity = new Identity();
            _Asset = new AssetManager();
        }
        public IList<ConfigurationSet> GetAll()
        {
            return _ConfigSet.GetAll();
        }

        /// <summary>
        /// A null set is ignored without error.
        /// </summary>
        public void Save(MimeZo.Models.ConfigurationSet configSet)
        {
            if (configSet != null)
            {
            if (configSet.ID == System.Guid.Empty)
            {
                configSet.ID = System.Guid.NewGuid();
            }
            if (configSet.IdentityID == System.Guid.Empty)
            {
                    // Writes the new key to both the set and its Identity so the two stay linked;
                    // this throws if Identity is null while IdentityID is empty.
                    configSet.Identity.IdentityID= configSet.IdentityID = System.Guid.NewGuid();
            }
            if (configSet.AssetID == System.Guid.Empty)
            {
                configSet.AssetID = System.Guid.NewGuid();
            }
            if (configSet.DefaultID == System.Guid.Empty)
            {
                configSet.DefaultID = System.Guid.NewGuid();
            }
            if (configSet.ProtocolID == System.Guid.Empty)
                    {
                        configSet.ProtocolID = System.Guid.NewGuid();
                    }
                    if (configSet.ScanServicesID == System.Guid.Empty)
                    {
                        configSet.ScanServicesID = System.Guid.NewGuid();
                    }
                    if (configSet.SecurityID == System.Guid.Empty)
                    {
                        configSet.SecurityID = System.Guid.NewGuid();
                    }
                    if (configSet.JobAccountingID == System.Guid.Empty)
                    {
                        configSet.JobAccountingID = System.Guid.NewGuid();
                    }
                if( configSet.OtherID == System.Guid.Empty)
                {
                        configSet.OtherID = System.Guid.NewGuid();
                }
              
                // The set is saved after all keys are filled, so it never stores an empty child
                // key; identity and asset follow.
                _ConfigSet.Save(configSet);

                if (_Identity != null)
                {
                    // When IdentityID was already set, Identity.IdentityID is not synced here, and
                    // Identity.Save generates its own key if that one is empty.
                    _Identity.Save(configSet.Identity);
                }
                if (_Asset != null && configSet.Asset != null)
                {
                    // Forces the asset's key to the set's AssetID so the saved asset matches the
                    // reference held by the set.
                    configSet.Asset.AssetID = configSet.AssetID;
                    _Asset.Save(configSet.Asset);
                }
            }
        }
        /// <summary>
        /// Delete ConfigurationSet
        /// </summary>
        /// <param name="ConfigsetId">ConfigurtionSetId</param>
        /// <param name="configSetAssociated">configSetAssociated</param>
        public void Delete(string ConfigsetId ,out StringCollection configSetAssociated,out StringCollection configTasks)
        {
            // Both out collections come from the repository, which lists the sets and tasks that
            // still use this configuration set.
            _ConfigSet.Delete(ConfigsetId ,out configSetAssociated, out configTasks);
        }
    }
}
