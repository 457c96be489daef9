using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;


namespace Obrefen.DeviceManagement.Data.Users
{
    /// <summary>
    /// Interface of User
    /// </summary>
    public interface IUser
    {

        /// <summary>
        /// IsNew property
        /// </summary>
        [DataMember()]
        bool IsNew { get; set; }
		
        /// <summary>
        /// FirstName property.
        /// </summary>
        [DataMember()]
        [XmlAttribute()]
        string FirstName { get; set; }
        /// <summary>
        /// LastName property.
        /// </summary>
        [DataMember()]
        [XmlAttribute()]
        string LastName { get; set; }
        /// <summary>
        /// NetworkUserName property.
        /// </summary>
        [DataMember()]
        [XmlAttribute()]
        string NetworkUserName { get; set; }
        /// <summary>
        /// AccountingUserName property.
        /// </summary>
        [DataMember()]
        [XmlAttribute()]
        string AccountingUserName { get; set; }
        /// <summary>
        /// IsEnabled property.
        /// </summary>
        [DataMember()]
        [XmlAttribute()]
        bool IsEnabled { get; set; }
        /// <summary>
        /// UserID property.
        /// </summary>
        [DataMember()]
        [XmlAttribute()]
        Guid UserID { get; set; }
        /// <summary>
        /// UID property.
        /// </summary>
        [DataMember()]
        [XmlAttribute()]
        Guid UID { get; set; }
        /// <summary>
        /// UserName property.
        /// </summary>
        [DataMember()]
        [XmlAttribute()]
        string UserName { get; set; }
        /// <summary>
        /// Description property.
        /// </summary>
        [DataMember()]
        [XmlAttribute()]
        string Description { get; set; }
        /// <summary>
        /// Email property.
        /// </summary>
        [DataMember()]
        [XmlAttribute()]
        string Email { get; set; }
        /// <summary>
        /// PhonePrimary property.
        /// </summary>
        [DataMember()]
        [XmlAttribute()]
        string PhonePrimary { get; set; }
        /// <summary>
        /// PhoneMobile property.
        /// </summary>
        [DataMember()]
        [XmlAttribute()]
        string PhoneMobile { get; set; }
        /// <summary>
        /// PhoneFax property.
        /// </summary>
        [DataMember()]
        [XmlAttribute()]
        string PhoneFax { get; set; }
        /// <summary>
        /// PhonePager property.
        /// </summary>
        [DataMember()]
        [XmlAttribute()]
        string PhonePager { get; set; }
        /// <summary>
        /// StreetAddress1 property.
        /// </summary>
        [DataMember()]
        [XmlAttribute()]
        string StreetAddress1 { get; set; }
        /// <summary>
        /// StreetAddress2 property.
        /// </summary>
        [DataMember()]
        [XmlAttribute()]
        string StreetAddress2 { get; set; }
        /// <summary>
        /// StreetAddress3 property.
        /// </summary>
        [DataMember()]
        [XmlAttribute()]
        string StreetAddress3 { get; set; }
        /// <summary>
        /// City property.
        /// </summary>
        [DataMember()]
        [XmlAttribute()]
        string City { get; set; }
        /// <summary>
        /// State property.
        /// </summary>
        [DataMember()]
        [XmlAttribute()]
        string State { get; set; }
        /// <summary>
        /// PostalCode property.
        /// </summary>
        [DataMember()]
        [XmlAttribute()]
        string PostalCode { get; set; }
        /// <summary>
        /// Country property.
        /// </summary>
        [DataMember()]
        [XmlAttribute()]
        string Country { get; set; }
        /// <summary>
        /// CountryCode property.
        /// </summary>
        [DataMember()]
        [XmlAttribute()]
        string CountryCode { get; set; }
        /// <summary>
        /// FileStore property.
        /// </summary>
        [DataMember()]
        [XmlAttribute()]
        string FileStore { get; set; }
        /// <summary>
        /// IsChargebackEntryRestricted property.
        /// </summary>
        [DataMember(), XmlAttribute()]
        bool IsChargebackEntryRestricted { get; set; }
        /// <summary>
        /// DateCreated property.
        /// </summary>
        [DataMember()]
        [XmlAttribute()]
        DateTime DateCreated { get; set; }
        /// <summary>
        /// LastUpdate property.
        /// </summary>
        [DataMember()]
        [XmlAttribute()]
        DateTime LastUpdate { get; set; }
        /// <summary>
        /// LastUpdateBy property.
        /// </summary>
        [DataMember()]
        [XmlAttribute()]
        string LastUpdateBy { get; set; }
        /// <summary>
        /// Language property.
        /// </summary>
        [DataMember()]
        [XmlAttribute()]
        string Language { get; set; }
        /// <summary>
        /// MobilePrintSetting property.
        /// </summary>
        [DataMember()]
        [XmlAttribute()]
        Int32 MobilePrintSetting { get; set; }

        /// <summary>
        /// MobilePrintSettingValue property. The serializers read DataMember and XmlAttribute from
        /// the implementing class's own members, not from this interface, so an implementing class
        /// must repeat both attributes for this value to be serialized, and to be written as an XML
        /// attribute rather than as an element.
        /// </summary>
        [DataMember()]
        [XmlAttribute()]
        Boolean MobilePrintSettingValue { get; set; }

    }
}
