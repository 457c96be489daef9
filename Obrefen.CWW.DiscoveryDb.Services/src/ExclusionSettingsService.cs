using System;

namespace Obrefen.CWW.DiscoveryDb.Services
{
    #region ExclusionSettingsService class



    ///<summary>
    /// Represents the specialized service class.
    ///</summary>	
    [CLSCompliant(true)]
    public class ExclusionSettingsService : ExclusionSettingsServiceBase
    {
        /// <summary>
        /// Public parameterless constructor; all behaviour comes from ExclusionSettingsServiceBase.
        /// </summary>
        public ExclusionSettingsService() { }
    }
    #endregion
}
