using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Obrefen.DeviceManagement.Data.LogEntry
{
    /// <summary>
    /// Interface of LogEntrySubSubCategory
    /// </summary>
    public interface ILogEntrySubSubCategory
    {
        /// <summary>
        /// IsNew property
        /// </summary>
        [DataMember()]
        bool IsNew { get; set; }
		
        /// <summary>
        /// LogEntrySubSubCategoryID property.
        /// </summary>
		[DataMember()]
        int LogEntrySubSubCategoryID { get; set; }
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
