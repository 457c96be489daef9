using System.Xml.Serialization;

namespace Obrefen.CWW.CWWLib.EIP
{
    #region interfaces

    #region EIPCannedApps

    /// <summary>
    /// A built-in app entry. HostedUrl goes with HostedApp, and EIPAppType is a raw int.
    /// </summary>
    public interface IEIPCannedApps
    {
        #region properties
        int EIPCID { get; set; }
        
        string Name { get; set; }
        
        bool Enabled { get; set; }
        
        string Description { get; set; }
        
        string VendorName { get; set; }

        string ApplicationUrl { get; set; }

        string DescriptionUrl { get; set; }

        string LargeIconUrl { get; set; }

        string SmallIconUrl { get; set; }

        bool HostedApp { get; set; }

        string HostedUrl { get; set; }

        int EIPAppType { get; set; }
        #endregion properties
    }

    #endregion EIPCannedApps

    #endregion interfaces
}
