using System;

namespace Obrefen.CWW.DiscoveryDb.Entities
{
	/// <summary>
	/// Represents a single row of data in the 'ComputerDomains' table.
	/// </summary>
	/// <remarks>
	/// Use this class to represent a single row of data in the '{0}' table.
	/// </remarks>
	[Serializable]
	[CLSCompliant(true)]
	public class ComputerDomains : ComputerDomainsBase
	{		
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="ComputerDomains"/> class.
		/// </summary>
		public ComputerDomains() : base() {}
		#endregion
	}
}
