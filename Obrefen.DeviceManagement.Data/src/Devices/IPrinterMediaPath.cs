using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;


namespace Obrefen.DeviceManagement.Data.Devices
{
	/// <summary>
	/// PrinterMediaPath interface class 
	/// </summary>
	public interface IPrinterMediaPath
	{
        #region Properties
		/// <summary>
		/// No XmlAttribute appears on these members, so XmlSerializer writes them as elements.
		/// </summary>
		[DataMember]
        bool IsNew { get; set;}
		[DataMember]
		Guid PrinterMediaPathID { get; set;}
		[DataMember]
		int PrinterID { get; set;}
		/// <summary>
		/// Each media path flag is a separate bool, so several can be true at once.
		/// </summary>
		[DataMember]
		bool LongEdgeBindingDuplexSupported { get; set;}
		[DataMember]
		bool ShortEdgeBindingDuplexSupported { get; set;}
		[DataMember]
		bool SimplexSupported { get; set;}
		[DataMember]
		bool Other { get; set;}
		[DataMember]
		bool Unknown { get; set;}
        #endregion
	}
	
}
