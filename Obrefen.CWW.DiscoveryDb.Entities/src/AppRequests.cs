using System;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;
using Microsoft.Practices.EnterpriseLibrary.Caching;
using Obrefen.CWW.DiscoveryDb.Entities.Validation;

namespace Obrefen.CWW.DiscoveryDb.Entities
{
	#region AppRequests

	/// <summary>
	/// An object representation of the 'AppRequests' table.
	/// </summary>
	[Serializable]
	[CLSCompliant(true)]
	public class AppRequests : AppRequestsBase
	{
		#region Constructors
	
		/// <summary>
		/// Initializes a new instance of the AppRequests class.
		/// </summary>
		public AppRequests()
			: base()
		{
		}
		

		#endregion Constructors
	}
	#endregion AppRequests
}
