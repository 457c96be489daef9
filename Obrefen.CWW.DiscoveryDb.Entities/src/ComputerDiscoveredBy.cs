using System;
using System.Xml.Serialization;
namespace Obrefen.CWW.DiscoveryDb.Entities
{
	/// <summary>
	/// Represents a row in the [dbo].[ComputerDiscoveredBy] table.
	/// </summary>
	[Serializable()]
	[CLSCompliant(true)]
	public class ComputerDiscoveredBy : ComputerDiscoveredByBase
	{	
		#region Constructors
		
		/// <summary>
		/// Initializes a new instance of the <see cref="ComputerDiscoveredBy"/> class.
		/// </summary>
		public ComputerDiscoveredBy()
		{
		}

		#endregion
	}
}
