using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Obrefen.DeviceManagement.Data.MobilePrinting
{
    /// <summary>
    /// Interface of MobilePrintAdmin
    /// </summary>
    public interface IMobilePrintAdmin
    {
        /// <summary>
        /// IsNew property
        /// </summary>
        [DataMember()]
        bool IsNew { get; set; }
		
        /// <summary>
        /// MobilePrintAdminID property.
        /// </summary>
		[DataMember()]
        Guid MobilePrintAdminID { get; set; }
        /// <summary>
        /// IsMobilePrintEnabled property.
        /// </summary>
		[DataMember()]
        bool IsMobilePrintEnabled { get; set; }
        /// <summary>
        /// OnUnknownEmail property.
        /// </summary>
		[DataMember()]
        int OnUnknownEmail { get; set; }
        /// <summary>
        /// ChallengeNonEIPForUser property.
        /// </summary>
		[DataMember()]
        bool ChallengeNonEIPForUser { get; set; }
        /// <summary>
        /// SetMobilePrintEnabledForUser property.
        /// </summary>
		[DataMember()]
        bool SetMobilePrintEnabledForUser { get; set; }
        /// <summary>
        /// AdminEmailAddressEnabled property.
        /// </summary>
		[DataMember()]
        bool AdminEmailAddressEnabled { get; set; }
        /// <summary>
        /// AdminEmailAddressValue property.
        /// </summary>
		[DataMember()]
        string AdminEmailAddressValue { get; set; }
        /// <summary>
        /// AutomaticPruningConfigured property.
        /// </summary>
		[DataMember()]
        bool AutomaticPruningConfigured { get; set; }
        /// <summary>
        /// DataToKeepDays property.
        /// </summary>
		[DataMember()]
        int DataToKeepDays { get; set; }
        /// <summary>
        /// DataToKeepHours property.
        /// </summary>
		[DataMember()]
        int DataToKeepHours { get; set; }
        /// <summary>
        /// NextScheduledTime property.
        /// </summary>
		[DataMember()]
        DateTime NextScheduledTime { get; set; }
    }
}
