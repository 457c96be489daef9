using System.Data.SqlClient;
using System.Data.SqlTypes;

using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Entities;

namespace Obrefen.CWW.DiscoveryDb.Data.Bases
{	
	///<summary>
	/// This class is the base class for any <see cref="ApplicationsProviderBaseCore"/> implementation.
	/// It exposes predefined SQL methods. Additional methods can also be added to the est of this class.
	///</summary>	
	public abstract class ApplicationsProviderBase : ApplicationsProviderBaseCore
	{	
		#region Constructors
	
		/// <summary>
		///  Initializes a new instance of the DataRepository.ApplicationsProviderBase class.
		/// </summary>
		protected ApplicationsProviderBase() : base()
		{
		}

		#endregion Constructors
	}
}
