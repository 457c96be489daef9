using System.Management;
using Obrefen.Cloud.CommonVPClient.Notification;
using Obrefen.Logging.Core;
using Microsoft.Win32;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace Obrefen.Cloud.CommonVPClient.Business
{
    /// <summary>
    /// Installation action types for native prints
    /// </summary>
    public enum IPPInstallaitonActionType
    {
        /// <summary>
        /// Delete device using windows provider
        /// </summary>
        DeleteDevice = 0,

        /// <summary>
        /// Remove TCP/IP and IPP ports services
        /// </summary>
        RemovePort = 1,

        /// <summary>
        /// Add device using legacy TCP/IP and IPP ports
        /// </summary>
        AddDevice = 2
    }
}
