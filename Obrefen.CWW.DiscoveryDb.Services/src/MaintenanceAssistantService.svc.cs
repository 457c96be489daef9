#region Namespaces

using System;
#endregion

namespace Obrefen.CWW.DiscoveryDb.Services
{
    #region Class MaintenanceAssistantService

    /// <summary>
    /// MaintenanceAssistant services
    /// </summary>
    [CLSCompliant(true)]
    public class MaintenanceAssistantService : MaintenanceAssistantServiceBase
    {
        /// <summary>
        /// Service hosting requires a public parameterless constructor to create this concrete
        /// service type.
        /// </summary>
        public MaintenanceAssistantService()
        {
        }
    }
    #endregion
}
