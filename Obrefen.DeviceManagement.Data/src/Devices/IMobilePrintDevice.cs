using System;
using System.Xml;
using System.Runtime.Serialization;
using System.Xml.Serialization;


namespace Obrefen.DeviceManagement.Data.Devices
{
	/// <summary>
	/// MobilePrintDevice interface class 
	/// </summary>
	public interface IMobilePrintDevice
	{
        #region Properties
		/// <summary>
		/// Each implementing class must repeat these attributes, since interface member attributes
		/// do not carry over.
		/// </summary>
		[DataMember]
        bool IsNew { get; set;}
		[DataMember]
		[XmlAttribute]
		Guid MobilePrintDeviceID { get; set;}
		[DataMember]
		[XmlAttribute]
		int PrinterID { get; set;}
		[DataMember]
		[XmlAttribute]
		bool IsMobilePrint { get; set;}
		[DataMember]
		[XmlAttribute]
		string Alias { get; set;}
		/// <summary>
		/// Incoming and outgoing addresses are plain strings; nothing in this contract checks their
		/// format.
		/// </summary>
		[DataMember]
		[XmlAttribute]
		string IncomingEmailAddress { get; set;}
		[DataMember]
		[XmlAttribute]
		string OutgoingEmailAddress { get; set;}
		/// <summary>
		/// Shares its name and type with the member on IDevice, so both contracts can carry the
		/// same engine id.
		/// </summary>
		[DataMember]
		[XmlAttribute]
		Guid DocumentConversionEngineID { get; set;}
		[DataMember]
		[XmlAttribute]
		bool LoggingEnabled { get; set;}
		[DataMember]
		[XmlAttribute]
		bool EmbedFonts { get; set;}
        #endregion
	}
	
}
