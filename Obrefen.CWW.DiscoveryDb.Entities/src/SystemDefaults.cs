using System;
using System.Data.SqlTypes;
using Obrefen.CWW.DiscoveryDb.Entities;

namespace Obrefen.CWW.DiscoveryDb.Entities
{ 
	/// <summary>
	/// This class represents the runtime object for the 'SystemDefaults' table.
	/// </summary>
	[Serializable]
	[CLSCompliant(true)]
	public class SystemDefaults : SystemDefaultsBase
	{
		#region Constructors
		
		/// <summary>
		/// Initializes a new instance of the <see cref="SystemDefaults"/> class.
		/// </summary>
		public SystemDefaults()
		{
		}
  		#endregion
	}
} // end of namespace
