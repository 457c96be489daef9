#region Using Directives

using Microsoft.Practices.EnterpriseLibrary.Data;

#endregion

namespace Obrefen.CWW.DiscoveryDb.Data.Bases
{
	/// <summary>
	/// This class is the base class for any <see cref="EventsProviderBase"/> implementation.
	/// It exposes predefined Data Methods (Select, Insert, Update and Delete), which insulate 
	/// the database specific code away from the upper layers of the application. 
	/// </summary>
	/// <remarks>
	/// You can optionally inherit from this class, that has some additional overloads that might be useful in your specific scenario.
	/// </remarks>
	#region class EventsProviderBase

	public abstract class EventsProviderBase : Obrefen.CWW.DiscoveryDb.Data.Bases.EventsProviderBaseCore
	{	
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="EventsProviderBase"/> class.
		/// </summary>
		protected EventsProviderBase() : base()
		{
		}

		#endregion
	} // End Class

	#endregion
} // End Namespace
