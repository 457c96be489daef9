#region Using Directives
using System;
using System.Xml.Serialization;

using Obrefen.CWW.DiscoveryDb.Entities;
#endregion

namespace Obrefen.CWW.DiscoveryDb.Entities
{
	/// <summary>
	/// Encapsulates the 'NonCompliantPrinterSysObjectIDs' table
	/// </summary>
	[Serializable, CLSCompliant(true)]
	public class NonCompliantPrinterSysObjectIDs : NonCompliantPrinterSysObjectIDsBase
	{
		#region Constructors
	
		///<summary>
		/// Initializes a new instance of the <see cref="NonCompliantPrinterSysObjectIDs"/> class.
		/// </summary>
		public NonCompliantPrinterSysObjectIDs() : base() {}

		#endregion
	} // end class
}
