using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Obrefen.DeviceManagement.Data.Users
{
    /// <summary>
    /// Interface of MobilePrintUser
    /// </summary>
    public interface IMobilePrintUser
    {
        /// <summary>
        /// IsNew property
        /// </summary>
        [DataMember()]
        bool IsNew { get; set; }
		
        /// <summary>
        /// MobilePrintUserID property.
        /// </summary>
		[DataMember(),XmlAttribute]
        Guid MobilePrintUserID { get; set; }
        /// <summary>
        /// UserID property.
        /// </summary>
		[DataMember(),XmlAttribute]
        Guid UserID { get; set; }
        /// <summary>
        /// Enabled property.
        /// </summary>
		[DataMember(),XmlAttribute]
        bool Enabled { get; set; }
        /// <summary>
        /// ChallengeNonEip property.
        /// </summary>
		[DataMember(),XmlAttribute]
        bool ChallengeNonEip { get; set; }
        /// <summary>
        /// PIN property.
        /// </summary>
		[DataMember(),XmlAttribute]
        string PIN { get; set; }
        /// <summary>
        /// ExtendedData property.
        /// </summary>
		[DataMember(),XmlAttribute]
        string ExtendedData { get; set; }
        /// <summary>
        /// MobilePrintHistory property.
        /// </summary>
		[DataMember(),XmlAttribute]
        string MobilePrintHistory { get; set; }

    }
}
