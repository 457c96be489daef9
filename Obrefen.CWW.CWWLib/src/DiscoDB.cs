using System;
using System.Data;
using System.Data.SqlClient;

namespace Obrefen.CWW.CWWLib
{
	/// <summary>
	/// Summary description for DiscoDB.
	/// This class was created for the database connection for
	/// discovery.
	/// </summary>
	public class DiscoDB : BaseDB, IDiscoDB
	{
		/// <summary>
		/// Set once in the constructor and used by every member; it stays null when the created
		/// back end does not implement IDiscoDB.
		/// </summary>
		private IDiscoDB devDB = null;

		#region Constructor(s)
		public DiscoDB(string Dsn)
			: base(Dsn)
		{
			devDB = CreateDatabaseObject(typeof(Sql.DiscoDB), typeof(SqlCe.DiscoDB), null) as IDiscoDB;
		}
		#endregion

		#region IDiscoDB Members

		public bool deletePrinter(string strMACAddress)
		{
			return devDB.deletePrinter(strMACAddress);
		}

		/// <summary>
		/// The IP address is given as a decimal string, not in dotted form.
		/// </summary>
		public Obrefen.CWW.DiscoveryDb.Entities.DiscoveryData getDiscoveryDataByIPDecimal(string strIPAddressDecimal)
		{
			return devDB.getDiscoveryDataByIPDecimal(strIPAddressDecimal);
		}
		
		/// <summary>
		/// An IPX device is identified by address and network together.
		/// </summary>
		public Obrefen.CWW.DiscoveryDb.Entities.DiscoveryData getDiscoveryDataByIPXAddress(String strIPXAddress, String strIPXNetwork)
		{
			return devDB.getDiscoveryDataByIPXAddress(strIPXAddress, strIPXNetwork);
		}
		
		public IDataReader getLatestComputers()
		{
			return devDB.getLatestComputers();
		}		

		public string getMethodName(int methodPK)
		{
			return devDB.getMethodName(methodPK);
		}		

		public int getMethodPKByName(string methodName)
		{
			return devDB.getMethodPKByName(methodName);
		}		

		public int getMethodSettingsContains(int methodType)
		{
			return devDB.getMethodSettingsContains(methodType);
		}		

		public int getMethodSettingsTypeByKey(int methodPK)
		{
			return devDB.getMethodSettingsTypeByKey(methodPK);
		}		

		public IDataReader getOneComputer(string strWindowsName)
		{
			return devDB.getOneComputer(strWindowsName);
		}
		
		/// <summary>
		/// primKey and portType are passed on unchanged; any filtering on port type is done by the
		/// back end.
		/// </summary>
		public Obrefen.CWW.DiscoveryDb.Entities.TList<Obrefen.CWW.DiscoveryDb.Entities.OpenPorts> GetOpenPorts(int primKey, string portType)
		{
			return devDB.GetOpenPorts(primKey, portType);
		}		

		/// <summary>
		/// The numbers of the device's open ports of this type, in port order; none when discovery
		/// stored none.
		/// </summary>
		public System.Collections.Generic.List<int> GetOpenPortNumbers(int primKey, string portType)
		{
			System.Collections.Generic.List<int> numbers = new System.Collections.Generic.List<int>();
			Obrefen.CWW.DiscoveryDb.Entities.TList<Obrefen.CWW.DiscoveryDb.Entities.OpenPorts> ports = GetOpenPorts(primKey, portType);
			if (ports != null)
				foreach (Obrefen.CWW.DiscoveryDb.Entities.OpenPorts port in ports)
					numbers.Add(port.PortNumber);
			numbers.Sort();
			return numbers;
		}

		public string GetPortDescription(int portNumber)
		{
			return devDB.GetPortDescription(portNumber);
		}		

		public string GetProtocolName(int ProtocolTypeEnumID)
		{
			return devDB.GetProtocolName(ProtocolTypeEnumID);
		}		

		public Obrefen.CWW.DiscoveryDb.Entities.TList<Obrefen.CWW.DiscoveryDb.Entities.TrapSubscribers> GetTrapSubscribers(int primKey)
		{
			return devDB.GetTrapSubscribers(primKey);
		}		

		public bool ipExists(string ipAddress)
		{
			return devDB.ipExists(ipAddress);
		}		

		public bool markComputerImported(int iCompRowID)
		{
			return devDB.markComputerImported(iCompRowID);
		}

		/// <summary>
		/// Marks the discovered device as imported, so it can be told apart from devices still
		/// waiting to be imported.
		/// </summary>
		public bool markDeviceImported(int intPrimKey)
		{
			return devDB.markDeviceImported(intPrimKey);
		}		

		public bool MethodExists(string MethodName)
		{
			return devDB.MethodExists(MethodName);
		}		

		public void UpdgradeMethodName(int MethodType, string MethodName)
		{
			// The method is identified by its type, and its stored name is replaced with
			// MethodName.
			devDB.UpdgradeMethodName(MethodType, MethodName);
		}		

		#endregion
	}
}
