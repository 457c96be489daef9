using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace Obrefen.DeviceManagement.Entities
{
    /// <summary>
    /// Contract for a user's mobile-print settings, serialised as XML attributes and WCF data
    /// members.
    /// </summary>
    public interface IUserMobilePrint
    {
        #region Public Properties

        [XmlAttribute]
        [DataMember]
        Guid UserID
        {
            get;
            set;
        }

        [XmlAttribute]
        [DataMember]
        bool Enabled
        {
            get;
            set;
        }

        /// <summary>
        /// Kept alongside the ChallengeNonEIPForUser enum, whose No and Yes values map to false and
        /// true.
        /// </summary>
        [XmlAttribute]
        [DataMember]
        bool ChallengeNonEip
        {
            get;
            set;
        }

        [XmlAttribute]
        [DataMember]
        string PIN
        {
            get;
            set;
        }

        [XmlAttribute]
        [DataMember]
        string ExtendedData
        {
            get;
            set;
        }

        /// <summary>
        /// Because it is an XML attribute, the whole history travels as one string and cannot be a
        /// nested element.
        /// </summary>
        [XmlAttribute]
        [DataMember]
        string MobilePrintHistory
        {
            get;
            set;
        }

        #endregion	// Public Properties
    }
}
