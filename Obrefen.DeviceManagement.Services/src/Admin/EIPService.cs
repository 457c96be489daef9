using System;
using Obrefen.DeviceManagement.Business.EIP;
using Obrefen.DeviceManagement.Entities.EIP;
using Obrefen.DeviceManagement.Services.ErrorHandling;
using Obrefen.DeviceManagement.Services.Interfaces.Admin;

namespace Obrefen.DeviceManagement.Services.Admin
{
    /// <summary>
    /// Service entry point for adding or updating canned device apps.
    /// </summary>
    public class EIPService : IEIPService
    {
        /// <summary>
        /// Performs the AddUpdate actions
        /// </summary>
        /// <param name="eipCannedApp"></param>
        public void AddUpdateEIPCannedApp(EIPCannedApp eipCannedApp)
        {
            try
            {
                // Checks the external-service call before any data is changed. An
                // InvalidOperationException from this check or from the update becomes a fault.
                MessageInterceptor.ValidateExternalService();
                EIPManager.AddUpdateEIPCannedApp(eipCannedApp);
            }

            catch (InvalidOperationException invalidOpEx)
            {
                ErrorManager.ThrowFaultError(invalidOpEx);
            }
        }

    }
}
