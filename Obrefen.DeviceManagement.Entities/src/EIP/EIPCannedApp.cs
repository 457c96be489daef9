using System.Data.SqlClient;

using Obrefen.DeviceManagement.Entities.Devices;

namespace Obrefen.DeviceManagement.Entities.EIP
{
    #region EIP Classes

    /// <summary>
    /// Catalog entry for an app; EIPAppType is stored as a plain integer.
    /// </summary>
    public class EIPCannedApp : Obrefen.DeviceManagement.Data.EIP.IEIPCannedApp
    {
        public bool IsNew { get; set; }
        public int EIPCID { get; set; }
        public string Name { get; set; }
        public bool Enabled { get; set; }
        public string Description { get; set; }
        public string VendorName { get; set; }
        public string ApplicationUrl { get; set; }
        public string DescriptionUrl { get; set; }
        public string LargeIconUrl { get; set; }
        public string SmallIconUrl { get; set; }
        /// <summary>
        /// When true, HostedUrl gives where the app is served.
        /// </summary>
        public bool HostedApp { get; set; }
        public string HostedUrl { get; set; }
        public int EIPAppType { get; set; }
    }

    #endregion
}
