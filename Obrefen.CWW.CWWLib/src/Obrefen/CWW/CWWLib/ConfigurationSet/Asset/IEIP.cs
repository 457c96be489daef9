using System;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.Asset
{
    /// <summary>
    /// Settings for one device's web applications. It links to a weblet set through EIPWebletsID
    /// and to the IEIPWSBase settings through EIPWSID.
    /// </summary>
    public interface IEIPBase
    {
        Guid EIPID { get; set; }
        Guid EIPWebletsID { get; set; }
        string Password { get; set; }
        /// <summary>
        /// Ints so they can hold enum values such as EIPMode; any value that is not a member must
        /// be handled by the caller.
        /// </summary>
        int EIPAction { get; set; }
        int EIPActionWeblet { get; set; }
        Guid EIPProxyServerID { get; set; }
        Guid EIPWSID { get; set; }
        bool IsEIPActionEnabled { get; set; }
        bool IsEIPWebletEnabled { get; set; }
    }

    /// <summary>
    /// NoAction is -1 so that 0 is not a member, and an unset int does not map to any action.
    /// </summary>
    public enum EIPMode : int
    {
        NoAction = -1,
        Delete = 1,
        Disable = 2,
        Enable = 3,
        Edit = 4,
        New = 5,
        DeleteByName = 6,
        // The whole-list actions AssetManager.EIPUpdateDevice applies to every registered app (Remove: those named in EIPApplicationList).
        Enable_all = 7,
        Disable_all = 8,
        Delete_all = 9,
        Remove = 10,
        // The name AssetManager checks for "leave the applications as they are".
        No_Change = NoAction,
        // The names the EIP pages use: the set's application actions as AssetManager applies them (the
        // listed applications added or updated in their state, every application enabled, disabled or
        // removed, the listed ones removed or deleted by name), and opening an application's page (11).
        None = NoAction,
        Unknown = NoAction,
        AddUpdateApps = Enable,
        EnableAllEipApps = Enable_all,
        DisableAllEipApps = Disable_all,
        RemoveAllEipApps = Delete_all,
        RemoveEipApps = Remove,
        DeleteAllAppAdds = DeleteByName,
        Launch = 11
    }
}
