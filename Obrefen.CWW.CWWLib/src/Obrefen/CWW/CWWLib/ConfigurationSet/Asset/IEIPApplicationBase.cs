using System;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.Asset
{
    /// <summary>
    /// An on-device web application owned by the entity in EntityID; its URLs are held as plain
    /// strings.
    /// </summary>
    public interface IEIPApplicationBase
    {
        Guid EIPAppID { get; set; }
        Guid EntityID { get; set; }
        string Name { get; set; }
        bool Enabled { get; set; }
        string Description { get; set; }
        string VendorName { get; set; }
        string SmallIconUrl { get; set; }
        string LargeIconUrl { get; set; }
        string ApplicationUrl { get; set; }
        string DescriptionUrl { get; set; }
    }    
}
