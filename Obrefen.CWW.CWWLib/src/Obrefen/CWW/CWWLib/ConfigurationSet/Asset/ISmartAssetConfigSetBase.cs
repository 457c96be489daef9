using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.Asset
{
    /// <summary>
    /// Ties an asset to its setting groups by ID; each Guid matches the ID member of the
    /// corresponding group interface.
    /// </summary>
    public interface ISmartAssetConfigSetBase
    {
        [DataMember]
        Boolean IsNew { get; set; }

        [DataMember, XmlAttribute]
        Guid AssetID { get; set; }

        [DataMember, XmlAttribute]
        Guid CustomPropertiesID { get; set; }

        [DataMember, XmlAttribute]
        Guid PrinterInfoID { get; set; }

        [DataMember, XmlAttribute]
        Guid UsageStatisticID { get; set; }

        [DataMember, XmlAttribute]
        Guid EIPID { get; set; }

        [DataMember, XmlAttribute]
        Guid PrintControlsID { get; set; }

        [DataMember, XmlAttribute]
        Guid ApeosID { get; set; }
    }
}
