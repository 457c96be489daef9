using System;
using Obrefen.DeviceManagement.Entities.Security;

namespace Obrefen.DeviceManagement.Business.Devices
{
    /// <summary>
    /// SecurityALertInfoEventArgs as AlertInfoEventArgs security breach
    /// </summary>
    public class AlertInfoEventArgs : EventArgs
    {
        #region Member Varaibles
        /// <summary>
        /// Payload of the security breach
        /// </summary>
        public readonly SecurityEventItemPayload breachNotifyItemPayload;
        #endregion

        #region Constructors
        /// <summary>
        /// AlertInfoEventArgs public constructor
        /// </summary>
        public AlertInfoEventArgs(SecurityEventItemPayload itemPayload)
        {
            // The payload is stored as given, and the field is readonly after construction.
            this.breachNotifyItemPayload = itemPayload;
        } 
        #endregion
    }
}
