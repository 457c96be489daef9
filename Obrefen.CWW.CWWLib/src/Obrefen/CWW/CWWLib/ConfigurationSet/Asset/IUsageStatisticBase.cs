using System;
using System.Xml.Serialization;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.Asset
{
    /// <summary>
    /// No DataMember or XmlAttribute marks here, unlike the asset interfaces, so serializers treat
    /// these members by their defaults.
    /// </summary>
    public interface IUsageStatisticBase
    {
        Guid UsageStatisticID { get; set; }

        Boolean TargetVolumeEnabled { get; set; }

        Int32 TargetVolumeValue { get; set; }
    }

    /// <summary>
    /// NoAction is -1 and the other modes start at 1, so no named member has the value 0, which is
    /// the default of an unset field.
    /// </summary>
    public enum WebletMode
    {        
        NoAction = -1,
        EIPConfigTemplate = 1,       
        AddWeblet = 2,        
        RemoveWeblet = 3,        
        EnableDisableWeblet = 4,
        // The names AssetManager applies the EIP weblet actions under.
        Overwrite_Configuration = EIPConfigTemplate,
        Add_only_new = AddWeblet,
        Remove = RemoveWeblet,
        Enable_Disable = EnableDisableWeblet,
        No_change_Mode = NoAction,
        // The names the EIP pages of the web application use: no action, the set's weblet actions (the
        // weblet list's NONE/CONFIGSET/INSTALL/DELETE/UPDATE, the upload and config-template controls'
        // Upload and Enabled), a temporary upload and an active template (5, 6), and a listed weblet's
        // state after an edit (7, 8).
        None = NoAction,
        NONE = NoAction,
        Unknown = NoAction,
        AppConfigTemplate = EIPConfigTemplate,
        CONFIGSET = EIPConfigTemplate,
        Enabled = EIPConfigTemplate,
        AddWebapps = AddWeblet,
        INSTALL = AddWeblet,
        Upload = AddWeblet,
        RemoveWebapps = RemoveWeblet,
        DELETE = RemoveWeblet,
        EnableDisableWebapps = EnableDisableWeblet,
        ENABLE_DISABLE = EnableDisableWeblet,
        UPDATE = EnableDisableWeblet,
        UploadTemporarily = 5,
        Active = 6,
        Pending = 7,
        Updated = 8
    }
}
