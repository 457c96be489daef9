using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Obrefen.DeviceManagement.Data.LogEntry
{
    /// <summary>
    /// Interface of LogEntrySubCategory
    /// </summary>
    public interface ILogEntrySubCategory
    {
        /// <summary>
        /// IsNew property
        /// </summary>
        [DataMember()]
        bool IsNew { get; set; }
		
        /// <summary>
        /// LogEntrySubCategoryID property.
        /// </summary>
		[DataMember()]
        int LogEntrySubCategoryID { get; set; }
        /// <summary>
        /// EnumName property.
        /// </summary>
		[DataMember()]
        string EnumName { get; set; }
        /// <summary>
        /// LocalizationEnumName property.
        /// </summary>
		[DataMember()]
        string LocalizationEnumName { get; set; }
    }
}
