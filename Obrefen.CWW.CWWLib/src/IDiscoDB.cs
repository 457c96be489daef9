using System.Data;
using Obrefen.CWW.DiscoveryDb;
using Obrefen.CWW.DiscoveryDb.Entities;

namespace Obrefen.CWW.CWWLib
{
	#region Interface declarations

	/// <summary>
	/// Access to discovery data for printers, computers and discovery methods.
	/// </summary>
	interface IDiscoDB
	{
		/// <summary>
		/// deletes the printer where the MAC address matches strMACAddress
		/// </summary>
		bool deletePrinter(string strMACAddress);

		// method to get the details for a given ip address
		DiscoveryData getDiscoveryDataByIPDecimal(string strIPAddressDecimal);

		// Get details using the IPX address(es?)
		DiscoveryData getDiscoveryDataByIPXAddress(string strIPXAddress,
												   string strIPXNetwork);

		// method to get all computers that have not been imported
		IDataReader getLatestComputers();

		// Returns the name of the SIM given the MethodType enum value.
		string getMethodName(int methodPK);

		// Returns PK of Discovery_Methods using the name.
		int getMethodPKByName(string methodName);

		// Returns the method settings for the method type.
		int getMethodSettingsContains(int methodType);

		// Returns the method settings type using the MethodPK
		int getMethodSettingsTypeByKey(int methodPK);

		// method to get a Computer record from the database for a given windows name
		// If the windows name does not exist, we return an empty recordset (non NULL)
		IDataReader getOneComputer(string strWindowsName);

		/// <summary>
		/// Returns the open ports of the given type for the record.
		/// </summary>
		TList<OpenPorts> GetOpenPorts(int primKey, string portType);

		/// <summary>
		/// Returns the description for a port number.
		/// </summary>
		string GetPortDescription(int portNumber);

		/// <summary>
		/// Returns the name of a protocol type enum value.
		/// </summary>
		string GetProtocolName(int ProtocolTypeEnumID);

		/// <summary>
		/// Returns the trap subscribers for the record.
		/// </summary>
		TList<TrapSubscribers> GetTrapSubscribers(int primKey);

		// method to check for duplicate IP addresses.
		// Args - ip Address
		bool ipExists(string ipAddress);

		/// <summary>
		/// Marks the computer as imported so getLatestComputers no longer returns it.
		/// </summary>
		bool markComputerImported(int iCompRowID);

		/// <summary>
		/// Marks the discovered device as imported.
		/// </summary>
		bool markDeviceImported(int intPrimKey);

		/// <summary>
		/// Checks for a method name before it is created or renamed.
		/// </summary>
		bool MethodExists(string MethodName);
		/// <summary>
		/// Renames the method stored for the given method type.
		/// </summary>
		void UpdgradeMethodName(int MethodType, string MethodName);
	}
	#endregion
}
