using System;
using System.Xml.Serialization;
using Obrefen.CWW.DiscoveryDb.Entities;

namespace Obrefen.CWW.DiscoveryDb.Entities
{
	/// <summary>
	/// Represents a Entity in the IPSubnets data source.
	/// </summary>
	[Serializable]
	[CLSCompliant(true)]
	public class IPSubnets : IPSubnetsBase
	{
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="IPSubnets"/> class.
		/// </summary>
		public IPSubnets() {}
		#endregion
	}	
}
