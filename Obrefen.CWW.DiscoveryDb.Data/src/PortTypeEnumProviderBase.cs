using Microsoft.Practices.EnterpriseLibrary.Data;

using Obrefen.CWW.DiscoveryDb.Entities;

#region DiscoveryDb.Data namespace
/// <summary>
/// This namespace holds all of the data classes designed for the purpose of working with
/// data inside of the SQL database. This design regulates that all calls to the database
/// should be made through a provider class (i.e. DataAccess). Each provider, such as DataAccess, should
/// implement  all of the necessary the methods for retrieving (Find and Get methods) and working 
/// (Insert, Update and Delete methods) data inside  of the database for each data class that 
///the provider has jurisdiction over.
/// </summary>
namespace Obrefen.CWW.DiscoveryDb.Data.Bases
{
	#region PortTypeEnumProviderBase
	
	///<summary>
	/// This class is the base class for any <see cref="PortTypeEnumProviderBase"/> implementation.
	/// It exposes all (generated) data access methods: 
	/// Find methods based on unique indexes as well as Get, Insert, Update, and Delete methods.
	/// </summary>
	public abstract class PortTypeEnumProviderBase : PortTypeEnumProviderBaseCore
	{
		#region Constructors
	
		/// <summary>
		///  Initializes a new instance of the <see cref="PortTypeEnumProviderBase"/> class.
		/// </summary>
		protected PortTypeEnumProviderBase() : base()
		{
		}

		#endregion
	}
	
	#endregion
}
#endregion
