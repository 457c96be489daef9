using System;
using System.Data.SqlClient;

namespace Obrefen.CWW.DiscoveryDb.Entities
{	
	/// <summary>
	/// Represents an instance of an entity from the d_Manufacturer table.
	/// </summary>
	[Serializable]
	[CLSCompliant(true)]
	public class Manufacturer : ManufacturerBase
	{
		#region Constructors
		/// <summary>
		/// Default constructor
		/// </summary>
		public Manufacturer()
		{
		}
		#endregion
	}	// End Class
} 	// End namespace
