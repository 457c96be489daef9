using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace Obrefen.DeviceManagement.Entities
{

	/// <summary>
	/// Contract for a customer record that is written both as XML attributes and as a WCF data
	/// member, so a rename changes both wire formats.
	/// </summary>
	public interface ICustomer
	{
		#region Public Properties

		[XmlAttribute]
		[DataMember]
		string FirstName { get; set; }

		[XmlAttribute]
		[DataMember]
		string LastName { get; set; }

		[XmlAttribute]
		[DataMember]
		string NetworkUserName { get; set; }

		[XmlAttribute]
		[DataMember]
		string AccountingUserName { get; set; }

		[XmlAttribute]
		[DataMember]
		bool IsEnabled { get; set; }

		[XmlAttribute]
		[DataMember]
		Guid UserID { get; set; }

		[XmlAttribute]
		[DataMember]
		string UserName { get; set; }

		[XmlAttribute]
		[DataMember]
		string Description { get; set; }

		[XmlAttribute]
		[DataMember]
		string Email { get; set; }

		[XmlAttribute]
		[DataMember]
		string PhonePrimary { get; set; }

		[XmlAttribute]
		[DataMember]
		string PhoneMobile { get; set; }

		[XmlAttribute]
		[DataMember]
		string PhoneFax { get; set; }

		[XmlAttribute]
		[DataMember]
		string PhonePager { get; set; }

		[XmlAttribute]
		[DataMember]
		string StreetAddress1 { get; set; }

		[XmlAttribute]
		[DataMember]
		string StreetAddress2 { get; set; }

		[XmlAttribute]
		[DataMember]
		string StreetAddress3 { get; set; }

		[XmlAttribute]
		[DataMember]
		string City { get; set; }

		[XmlAttribute]
		[DataMember]
		string State { get; set; }

		[XmlAttribute]
		[DataMember]
		string PostalCode { get; set; }

		[XmlAttribute]
		[DataMember]
		string Country { get; set; }

		[XmlAttribute]
		[DataMember]
		string CountryCode { get; set; }

        /// <summary>
        /// Adding or renaming a member here changes the XML attribute and data-member names that
        /// existing stored documents and clients use.
        /// </summary>
        [XmlAttribute]
        [DataMember]
        bool IsChargebackEntryRestricted { get; set; }

        [XmlAttribute]
        [DataMember]
        string Language { get; set; }

        [XmlAttribute]
        [DataMember]
        string ChargebackCode { get; set; }

        [XmlAttribute]
        [DataMember]
        string ChargebackPin { get; set; }

        /// <summary>
        /// The only member without XmlAttribute, since a complex type cannot be written as an XML
        /// attribute.
        /// </summary>
        [DataMember]
        UserMobilePrint MobilePrintUser { get; set; }

		#endregion	// Public Properties
	}
}
