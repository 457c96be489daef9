using System;
using System.Runtime.Serialization;

namespace Obrefen.DeviceManagement.Data.ConfigurationSet.Asset
{
    /// <summary>
    /// The mobile print settings of a configuration-set asset: each setting with the flag that
    /// says whether the asset applies it.
    /// </summary>
    public interface IMobilePrint
    {
        [DataMember]
        bool IsNew { get; set; }
        [DataMember]
        System.Guid MobilePrintID { get; set; }
        [DataMember]
        System.Guid AssetID { get; set; }
        [DataMember]
        bool IsMobilePrintEnabled { get; set; }
        [DataMember]
        bool IsMobilePrintValue { get; set; }
        [DataMember]
        bool IncomingEmailAddressEnabled { get; set; }
        [DataMember]
        string IncomingEmailAddressValue { get; set; }
        [DataMember]
        bool OutgoingEmailAddressEnabled { get; set; }
        [DataMember]
        string OutgoingEmailAddressValue { get; set; }
        [DataMember]
        bool DocumentConversionEngineEnabled { get; set; }
        [DataMember]
        System.Guid DocumentConversionEngineValue { get; set; }
        [DataMember]
        bool LoggingEnabled { get; set; }
        [DataMember]
        bool LoggingValue { get; set; }
        [DataMember]
        bool EmbedFontsEnabled { get; set; }
        [DataMember]
        bool EmbedFontsValue { get; set; }
    }
}
