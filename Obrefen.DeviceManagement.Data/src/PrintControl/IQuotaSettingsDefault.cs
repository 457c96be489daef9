using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Obrefen.DeviceManagement.Data.PrintControl
{
    /// <summary>
    /// Interface of QuotaSettingsDefault
    /// </summary>
    public interface IQuotaSettingsDefault
    {
        /// <summary>
        /// IsNew property
        /// </summary>
        [DataMember()]
        bool IsNew { get; set; }
		
        /// <summary>
        /// ItemID property.
        /// </summary>
		[DataMember()]
        Guid ItemID { get; set; }
        /// <summary>
        /// AllocationMode property.
        /// </summary>
		[DataMember()]
        int AllocationMode { get; set; }
        /// <summary>
        /// TotalImpressionsSpecified property.
        /// </summary>
		[DataMember()]
        bool TotalImpressionsSpecified { get; set; }
        /// <summary>
        /// ColorImpressionsSpecified property.
        /// </summary>
		[DataMember()]
        bool ColorImpressionsSpecified { get; set; }
        /// <summary>
        /// BudgetSpecified property.
        /// </summary>
		[DataMember()]
        bool BudgetSpecified { get; set; }
        /// <summary>
        /// TotalImpressions property.
        /// </summary>
		[DataMember()]
        int TotalImpressions { get; set; }
        /// <summary>
        /// ColorImpressions property.
        /// </summary>
		[DataMember()]
        int ColorImpressions { get; set; }
        /// <summary>
        /// Budget property.
        /// </summary>
		[DataMember()]
        double Budget { get; set; }
        /// <summary>
        /// RollOverPercentage property.
        /// </summary>
		[DataMember()]
        int RollOverPercentage { get; set; }
        /// <summary>
        /// ItemType property.
        /// </summary>
		[DataMember()]
        int ItemType { get; set; }
        /// <summary>
        /// DateModified property.
        /// </summary>
		[DataMember()]
        DateTime DateModified { get; set; }
        /// <summary>
        /// ModifiedBy property.
        /// </summary>
		[DataMember()]
        Guid ModifiedBy { get; set; }
        /// <summary>
        /// DateInserted property.
        /// </summary>
		[DataMember()]
        DateTime DateInserted { get; set; }
        /// <summary>
        /// CycleStartDate property.
        /// </summary>
		[DataMember()]
        DateTime CycleStartDate { get; set; }
        /// <summary>
        /// NotExportQuotaDataToXSM property.
        /// </summary>
		[DataMember()]
        bool NotExportQuotaDataToXSM { get; set; }
        /// <summary>
        /// QuotasInclusions property.
        /// </summary>
		[DataMember()]
        int QuotasInclusions { get; set; }
    }
}
