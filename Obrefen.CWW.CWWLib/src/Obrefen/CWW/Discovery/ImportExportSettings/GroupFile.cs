// GroupFile: part of the discovery engine's settings import/export (Obrefen.CWW.Discovery.ImportExportSettings), which is not
// among the files; written from its caller (the page that assigns imported devices to groups).
namespace Obrefen.CWW.Discovery.ImportExportSettings
{
    /// <summary>One row of a group assignment file: the device, its address and the group it goes to.</summary>
    public class GroupFile
    {
        /// <summary>The row's zero-based position in the file.</summary>
        public int INDEX;
        public string GROUPNAME;
        public string IPADDRESS;
        public string DNS;
        public string MASK;
        public string SERIALNUM;
        public string MACADDRESS;
        public string MODEL;
        public string MANUFACTURER;
    }
}
