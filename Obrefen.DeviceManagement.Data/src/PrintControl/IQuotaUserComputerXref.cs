using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Obrefen.DeviceManagement.Data.PrintControl
{
    /// <summary>
    /// Interface of QuotaUserComputerXref
    /// </summary>
    public interface IQuotaUserComputerXref
    {
        /// <summary>
        /// IsNew property
        /// </summary>
        [DataMember()]
        bool IsNew { get; set; }
		
        /// <summary>
        /// ComputerID property.
        /// </summary>
		[DataMember()]
        int ComputerID { get; set; }
        /// <summary>
        /// UserID property.
        /// </summary>
		[DataMember()]
        Guid UserID { get; set; }
    }
}
