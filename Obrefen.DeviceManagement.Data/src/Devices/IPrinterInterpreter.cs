using System;
using System.Xml;
using System.Runtime.Serialization;
using System.Xml.Serialization;


namespace Obrefen.DeviceManagement.Data.Devices
{
	/// <summary>
	/// PrinterInterpreter interface class 
	/// </summary>
	public interface IPrinterInterpreter
	{
        #region Properties
		/// <summary>
		/// InterpreterID and PrinterID are both ints; PrinterID links a row to the printer's int
		/// id.
		/// </summary>
		[DataMember]
        bool IsNew { get; set;}
		[DataMember]
		[XmlAttribute]
		int InterpreterID { get; set;}
		[DataMember]
		[XmlAttribute]
		int PrinterID { get; set;}
		[DataMember]
		[XmlAttribute]
		string Description { get; set;}
		[DataMember]
		[XmlAttribute]
		string Level { get; set;}
		/// <summary>
		/// Version and InterpreterVersion are separate strings and both are serialized.
		/// </summary>
		[DataMember]
		[XmlAttribute]
		string Version { get; set;}
		[DataMember]
		[XmlAttribute]
		string InterpreterVersion { get; set;}
        #endregion
	}
	
}
