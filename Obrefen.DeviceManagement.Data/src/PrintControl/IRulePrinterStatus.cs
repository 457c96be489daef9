using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Obrefen.DeviceManagement.Data.PrintControl
{
    /// <summary>
    /// Interface of RulePrinterStatus
    /// </summary>
    public interface IRulePrinterStatus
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
        /// PrinterStatus property.
        /// </summary>
		[DataMember()]
        bool PrinterStatus { get; set; }
        /// <summary>
        /// PrinterStatusOffline property.
        /// </summary>
		[DataMember()]
        bool PrinterStatusOffline { get; set; }
        /// <summary>
        /// PrinterStatusNotReady property.
        /// </summary>
		[DataMember()]
        bool PrinterStatusNotReady { get; set; }
        /// <summary>
        /// PrinterStatusLowOnResources property.
        /// </summary>
		[DataMember()]
        bool PrinterStatusLowOnResources { get; set; }

    }
}
