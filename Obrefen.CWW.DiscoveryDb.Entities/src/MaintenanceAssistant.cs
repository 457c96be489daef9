#region Using Directives
using System;
using System.Data.SqlTypes;
using System.Xml.Serialization;
#endregion

namespace Obrefen.CWW.DiscoveryDb.Entities
{
	#region MaintenanceAssistant Class
	/// <summary>
	/// Encapsulates the 'MaintenanceAssistant' table, which ***no description available***
	/// </summary>
	[Serializable]
    [CLSCompliant(true)]
	public class MaintenanceAssistant : MaintenanceAssistantBase
	{
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="MaintenanceAssistant"/> class.
		/// </summary>
		public MaintenanceAssistant()
		{
		}		
		#endregion
	}	
	#endregion
}
