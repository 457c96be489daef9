namespace Obrefen.CWW.DiscoveryDb.Data.Bases
{	
	/// <summary>
	/// This class is the base class for any <see cref="AddDeviceAsyncProviderBaseCore"/> implementation.
	/// It exists to provide functionality for the Find, Get, Insert, Update, Delete
	/// and other custom stored procedures.  
	/// Its methods can be overridden and/or replaced by derived classes.
	/// </summary>
	public abstract class AddDeviceAsyncProviderBase : AddDeviceAsyncProviderBaseCore
	{
	} // end class	
} // end namespace
