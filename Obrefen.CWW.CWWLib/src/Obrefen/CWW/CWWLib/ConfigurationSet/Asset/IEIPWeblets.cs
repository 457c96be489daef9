using System;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.Asset
{
    /// <summary>
    /// An uploaded web application package, with its file location, upload time and pending action.
    /// </summary>
    public interface IEIPWebletsBase
    {
        Guid EIPWebletsID { get; set; }
        Guid EntityID { get; set; }
        string Name { get; set; }
        string Version { get; set; }
        bool Enabled { get; set; }
        bool TagforRemove { get; set; }
        string FileName { get; set; }
        string FilePath { get; set; }
        string Description { get; set; }
        string SupportLink { get; set; }
        DateTime DateUploaded { get; set; }
        /// <summary>
        /// An int holding an action value, such as one from EIPWebletActionMode.
        /// </summary>
        int EIPActionMode { get; set; }
    }

    /// <summary>
    /// Here Edit is 2 and New is 3, which differ from the same names in EIPMode, so values must not
    /// be copied from one enum to the other.
    /// </summary>
    public enum EIPWebletActionMode : int 
    {
        NoAction = -1,
        Delete = 1, 
        Edit = 2,
        New = 3,
        // The names the weblet list page uses; CONFIGSET entries are the set's weblets to add, which
        // AssetManager reads under WebletMode.Add_only_new.
        NEW = New,
        EDIT = Edit,
        DELETE = Delete,
        CONFIGSET = (int)WebletMode.AddWeblet
    }

    public enum EIPUploadedWebletMode : int 
    {
        NoAction = -1,
        Delete = 1,
        Upload = 2 
    }

    /// <summary>
    /// RefreshList and DeleteFromList have the same values, 3 and 4, in EIPEnableDisableWebletMode.
    /// </summary>
    public enum EIPRemoveWebletMode : int 
    { 
        NoAction = -1,
        TagforRemoval = 1, 
        UntagforRemoval = 2, 
        RefreshList = 3, 
        DeleteFromList = 4,
        // the names the remove-weblet page uses
        NONE = NoAction,
        TAGFORREMOVAL = TagforRemoval,
        UNTAGFORREMOVAL = UntagforRemoval,
        REFRESHLIST = RefreshList,
        DELETEFROMLIST = DeleteFromList
    }

    public enum EIPEnableDisableWebletMode : int 
    {
        NoAction = -1,
        Enable = 1, 
        Disable = 2, 
        RefreshList = 3, 
        DeleteFromList = 4,
        // the names the enable/disable-weblet page uses
        DEFAULT = NoAction,
        ENABLE = Enable,
        DISABLE = Disable,
        RESET_LIST = RefreshList,
        DELETE_FROM_LIST = DeleteFromList
    }

}

namespace Obrefen.CWW.CWWLib.ConfigurationSet
{
    /// <summary>
    /// ConfigurationSet is -1, and no member uses 0.
    /// </summary>
    public enum StoredType : int
    {
        ConfigurationSet = -1,
        ProtocolSnapShot = 1,
        ConfigurationSetReboot = 2,
    }
}
