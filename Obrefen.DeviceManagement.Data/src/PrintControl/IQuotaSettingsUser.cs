using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Obrefen.DeviceManagement.Data.PrintControl
{
    /// <summary>
    /// Interface of QuotaSettingsUser
    /// </summary>
    public interface IQuotaSettingsUser
    {
        /// <summary>
        /// IsNew property
        /// </summary>
        [DataMember()]
        bool IsNew { get; set; }
		
        /// <summary>
        /// UserID property.
        /// </summary>
		[DataMember()]
        Guid UserID { get; set; }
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
        /// UseQuotaSpecified property.
        /// </summary>
		[DataMember()]
        bool UseQuotaSpecified { get; set; }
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
    }
}
