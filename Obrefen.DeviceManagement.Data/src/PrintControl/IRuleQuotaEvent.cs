using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Obrefen.DeviceManagement.Data.PrintControl
{
    /// <summary>
    /// Interface of RuleQuotaEvent
    /// </summary>
    public interface IRuleQuotaEvent
    {
        /// <summary>
        /// IsNew property
        /// </summary>
        [DataMember()]
        bool IsNew { get; set; }
		
        /// <summary>
        /// PrintControlRuleID property.
        /// </summary>
		[DataMember()]
        int PrintControlRuleID { get; set; }
        /// <summary>
        /// RuleQuotaEventID property.
        /// </summary>
		[DataMember()]
        int RuleQuotaEventID { get; set; }
        /// <summary>
        /// ExceedQuotaPrecentage property.
        /// </summary>
		[DataMember()]
        int ExceedQuotaPrecentage { get; set; }
        /// <summary>
        /// RemainingQuotaPrecentage property.
        /// </summary>
		[DataMember()]
        int RemainingQuotaPrecentage { get; set; }
        /// <summary>
        /// QuotaRuleEventType property.
        /// </summary>
		[DataMember()]
        int QuotaRuleEventType { get; set; }
        /// <summary>
        /// RuleQuotaEnabled property.
        /// </summary>
		[DataMember()]
        bool RuleQuotaEnabled { get; set; }

    }
}
