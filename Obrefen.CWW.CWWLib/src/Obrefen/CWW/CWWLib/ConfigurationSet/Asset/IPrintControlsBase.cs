using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.Asset
{
    /// <summary>
    /// Plan choice for print policy; the interface stores the chosen plan as an Int32 value
    /// alongside separate flags rather than as this enum.
    /// </summary>
    public enum PrintPolicyPlanType
    {
        NoPlan,
        Default,
        Specified
    }

    /// <summary>
    /// Each setting comes as a pair: an Enabled flag saying whether the set applies it, and a Value
    /// carrying what to apply.
    /// </summary>
    public interface IPrintControlsBase
    {
        /// <summary>
        /// IsNew has no XmlAttribute, so XML serialization writes it as a child element while the
        /// other members become attributes.
        /// </summary>
        [DataMember]
        Boolean IsNew { get; set; }

        [DataMember, XmlAttribute]
        Guid PrintControlsID { get; set; }

        [DataMember, XmlAttribute]
        Boolean PrintPolicyPlanEnabled { get; set; }

        [DataMember, XmlAttribute]
        Int32 PrintPolicyPlanValue { get; set; }

        [DataMember, XmlAttribute]
        Boolean PrinterRecEnabled { get; set; }

        [DataMember, XmlAttribute]
        Boolean PrinterRecValue { get; set; }

        [DataMember, XmlAttribute]
        Boolean ChargebackPerColorEnabled { get; set; }

        [DataMember, XmlAttribute]
        Decimal ChargebackPerColorValue { get; set; }

        [DataMember, XmlAttribute]
        Boolean ChargebackPerBlackEnabled { get; set; }

        [DataMember, XmlAttribute]
        Decimal ChargebackPerBlackValue { get; set; }

        /// <summary>
        /// Kept apart from PrintPolicyPlanValue, so "use default" can be stored without losing a
        /// specified plan value.
        /// </summary>
        [DataMember, XmlAttribute]
        Boolean PrintPolicyPlanUseDefault { get; set; }

        [DataMember, XmlAttribute]
        Boolean JobLimitsServerUrlEnabled { get; set; }

        [DataMember, XmlAttribute]
        String JobLimitsServerUrlValue { get; set; }

        [DataMember, XmlAttribute]
        Boolean JobLimitsServerTimeoutEnabled { get; set; }

        [DataMember, XmlAttribute]
        Int32 JobLimitsServerTimeoutValue { get; set; }

        /// <summary>
        /// Unlike the other pairs, the value member comes before its Enabled flag here; names are
        /// used as they stand because serialized data is keyed by them.
        /// </summary>
        [DataMember, XmlAttribute]
        Boolean AllwaysRecommendPrinter { get; set; }

        [DataMember, XmlAttribute]
        Boolean AllwaysRecommendPrinterEnabled { get; set; }
    }

}
