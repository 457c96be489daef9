namespace MimeZo.Models
{
    /// <summary>
    /// The stored UserAccessMode of a policy's admin access, read by PolicyDB. SysAdmin is 0, the mode
    /// a loaded access set falls back to (CWWLib's AdminAccess maps an unset -1 to 0).
    /// </summary>
    public enum UserAccessMode
    {
        SysAdmin = 0
    }

    /// <summary>
    /// Modes read by DeploymentTaskDB from a certificate task's UserAccessMode column; Restricted is
    /// the same stored 0 as UserAccessMode.SysAdmin.
    /// </summary>
    public static class Enums
    {
        public enum e_Mode
        {
            Restricted = UserAccessMode.SysAdmin
        }
    }
}

namespace MimeZo.Models.Devices
{
    /// <summary>
    /// Parent group IDs of the built-in product groups that GroupDB leaves out of the custom group
    /// list; numbered after the product groups of GroupIDType (25 to 36).
    /// </summary>
    public enum ProductGroup
    {
        ConvertedDigitalPrintDevices = 37,
        ReprintedPrintDevices = 38
    }
}
