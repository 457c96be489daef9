#region Using Directives

using System;
using System.Data.SqlClient;
using System.Xml.Serialization;
using Obrefen.CWW.DiscoveryDb.Entities;

#endregion

namespace Obrefen.CWW.DiscoveryDb.Entities
{	
	///<summary>
	/// The concrete <c>Events</c> entity built on <see cref="EventsBase"/>.
	/// </summary>
	[Serializable, CLSCompliant(true)]
	public class Events : EventsBase
	{
		#region Constructors
		
		/// <summary>
		/// Empty shell; everything the entity does comes from EventsBase.
		/// </summary>
		public Events() : base() {}
		
		#endregion Constructors
	}//End Class
}//End namespace
