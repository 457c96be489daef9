#region Using Directives
using System;
using System.Xml.Serialization;

using Obrefen.CWW.DiscoveryDb.Entities;
#endregion

namespace Obrefen.CWW.DiscoveryDb.Entities
{
	/// <summary>
	/// Encapsulates the 'OpenPorts' table
	/// </summary>
	[Serializable]
	public partial class OpenPorts : OpenPortsBase
	{
		#region Constructors
	
		///<summary>
		/// Initializes a new instance of the <see cref="OpenPorts"/> class.
		/// </summary>
		public OpenPorts() : base() {}

		
		///<summary>
		/// Initializes a new instance of the <see cref="OpenPorts"/> class.
		/// </summary>
		public OpenPorts(System.Int32 _openPortsDiscoveryDataID, System.Int32 _openPortsPortNumber, System.Int32 _openPortsPortTypeEnumID)
		: base(_openPortsDiscoveryDataID, _openPortsPortNumber, _openPortsPortTypeEnumID)
		{
		}

		#endregion
	} // end class
}
