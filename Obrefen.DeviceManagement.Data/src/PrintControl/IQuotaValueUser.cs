using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Obrefen.DeviceManagement.Data.PrintControl
{
    /// <summary>
    /// Interface of QuotaValueUser
    /// </summary>
    public interface IQuotaValueUser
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
        /// TotalImpressionsUsed property.
        /// </summary>
		[DataMember()]
        int TotalImpressionsUsed { get; set; }
        /// <summary>
        /// ColorImpressions property.
        /// </summary>
		[DataMember()]
        int ColorImpressions { get; set; }
        /// <summary>
        /// ColorImpressionsUsed property.
        /// </summary>
		[DataMember()]
        int ColorImpressionsUsed { get; set; }
        /// <summary>
        /// Budget property.
        /// </summary>
		[DataMember()]
        double Budget { get; set; }
        /// <summary>
        /// BudgetUsed property.
        /// </summary>
		[DataMember()]
        double BudgetUsed { get; set; }
        /// <summary>
        /// Status property.
        /// </summary>
		[DataMember()]
        int Status { get; set; }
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
