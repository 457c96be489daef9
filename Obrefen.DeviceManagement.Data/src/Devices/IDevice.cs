using System;
using System.Xml;
using System.Runtime.Serialization;
using System.Xml.Serialization;


namespace Obrefen.DeviceManagement.Data.Devices
{
	/// <summary>
	/// Device interface class 
	/// </summary>
	public interface IDevice
	{
        #region Properties
		/// <summary>
		/// Attributes on interface members are not inherited by implementing classes, so each class
		/// must repeat DataMember and XmlAttribute for these to take effect.
		/// </summary>
		[DataMember]
        bool IsNew { get; set;}
		/// <summary>
		/// The p_ names and types mirror printer columns; renaming one changes its serialized
		/// member name and breaks peers that still expect the old one.
		/// </summary>
		[DataMember]
		[XmlAttribute]
		int p_printerid { get; set;}
		[DataMember]
		[XmlAttribute]
		int p_accountEnabled { get; set;}
		[DataMember]
		[XmlAttribute]
		string p_ipAddress { get; set;}
		[DataMember]
		[XmlAttribute]
		string p_macAddress { get; set;}
		[DataMember]
		[XmlAttribute]
		string p_sysObjectID { get; set;}
		/// <summary>
		/// Guid serializes as an attribute; an unset value goes out as Guid.Empty rather than being
		/// left out.
		/// </summary>
		[DataMember]
		[XmlAttribute]
		Guid DeviceID { get; set;}
		[DataMember]
		[XmlAttribute]
		string IPv4Address { get; set;}
		[DataMember]
		[XmlAttribute]
		string IPv6Address { get; set;}
		[DataMember]
		[XmlAttribute]
		string p_model { get; set;}
		[DataMember]
		[XmlAttribute]
		string p_printerName { get; set;}
		[DataMember]
		[XmlAttribute]
		long p_statusID { get; set;}
		[DataMember]
		[XmlAttribute]
		bool IsMobilePrint { get; set;}
		[DataMember]
		[XmlAttribute]
		string Alias { get; set;}
		[DataMember]
		[XmlAttribute]
		Guid DocumentConversionEngineID { get; set;}
		[DataMember]
		[XmlAttribute]
		bool EmbedFonts { get; set;}
		/// <summary>
		/// The capability flags here are ints, not bools, so values other than 0 and 1 pass through
		/// serialization unchanged.
		/// </summary>
		[DataMember]
		[XmlAttribute]
		int DocuworksCapableBit { get; set;}
		[DataMember]
		[XmlAttribute]
		string ConsoleLanguage { get; set;}
		[DataMember]
		[XmlAttribute]
		int p_colorCapable { get; set;}
		[DataMember]
		[XmlAttribute]
		int p_duplexCapable { get; set;}
		[DataMember]
		[XmlAttribute]
		int p_finishingCap { get; set;}
		/// <summary>
		/// Duplex binding is split into long and short edge flags, separate from the int
		/// p_duplexCapable above.
		/// </summary>
		[DataMember]
		[XmlAttribute]
		bool LongEdgeBindingDuplexCapable { get; set;}
		[DataMember]
		[XmlAttribute]
		bool ShortEdgeBindingDuplexCapable { get; set;}
		[DataMember]
		[XmlAttribute]
		string GPDModelName { get; set;}
		[DataMember]
		[XmlAttribute]
		string ManufacturerName { get; set;}
		[DataMember]
		[XmlAttribute]
		string p_location { get; set;}
		[DataMember]
		[XmlAttribute]
		string p_serialNumber { get; set;}
		[DataMember]
		[XmlAttribute]
		string PrinterStatus { get; set;}
        #endregion
	}
	
}
