using System;
using Obrefen.CWW.CWWLib.Objects.ConfigSet;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Represents the configlet DB processes in accessing the database.
    /// </summary>
    internal interface IConfigSetDeviceAccountingConfDB
    {
        /// <summary>
        /// Returns the configset by id. 
        /// </summary>
        /// <param name="configSetId">The id to use.</param>
        ConfigSetDeviceAccountingConf Get(Int32 configSetId);

        /// <summary>
        /// Updates the configset.
        /// </summary>
        /// <param name="configSet">The configSet to update.</param>
        void Update(ConfigSetDeviceAccountingConf configSet);

        /// <summary>
        /// Adds the configSetDeviceAccConfigurations to the system. 
        /// </summary>
        /// <param name="configSet">The configSet to add.</param>
        void Add(ConfigSetDeviceAccountingConf configSet);

        /// <summary>
        /// Returns a bool that the other members of this contract never use.
        /// </summary>
        Boolean TestMe();
    }
}
