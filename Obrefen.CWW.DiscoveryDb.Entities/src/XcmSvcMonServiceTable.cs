using System;
using System.Xml.Serialization;
namespace Obrefen.CWW.DiscoveryDb.Entities
{
	/// <summary>
	/// Represents a row in the [dbo].[XcmSvcMonServiceTable] table.
	/// </summary>
	[Serializable()]
	[CLSCompliant(true)]
	public class XcmSvcMonServiceTable : XcmSvcMonServiceTableBase
	{	
		#region Constructors
		
		/// <summary>
		/// Initializes a new instance of the <see cref="XcmSvcMonServiceTable"/> class.
		/// </summary>
		public XcmSvcMonServiceTable()
		{
		}

		#endregion
	}
}
