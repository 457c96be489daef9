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
        No_change_Mode = NoAction
    }
}
