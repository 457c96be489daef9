#region Using Directives

using System;
using System.Xml.Serialization;

using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Entities.Validation;

#endregion

namespace Obrefen.CWW.DiscoveryDb.Entities
{	
	/// <summary>
	/// Represents a row of the 'XcmDetailTable' table.
	/// </summary>
	[Serializable, CLSCompliant(true)]
	public class XcmDetailTable : XcmDetailTableBase
	{
		#region Constructors

		/// <summary> 
		/// Initializes a new instance of the <see cref="XcmDetailTable"/> class.
		/// </summary>
		public XcmDetailTable() : base() {}
		#endregion
	}	
}
