using System;
using System.Data;
using System.Data.SqlClient;

using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.SqlCe;

namespace Obrefen.CWW.CWWLib.SqlCe
{
    /// <summary>
    /// Data accessor layer for the 'driverinfo' table in the database.
    /// </summary>
    class DriverInfoDB : BaseDB, IDriverInfoDB
    {
		public DriverInfoDB(string Dsn):base(Dsn)
		{
		}

		#region IDriverInfoDB Members
		public bool addDriverInfo(string strModel, int intOSType, string strInstall, string strManuf, string strDriver, string strInf, string strInfDriver)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public bool addNetworkDriverInfo(string strModel, int intOSType, string strManuf, string strInf, string strInfDriver, string driverURL, string strSysObjectIDs)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public bool deleteAllNDIRows()
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public void DeleteNetworkDriver(int driverID)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public bool deleteRowsWithNullSysObjectIDs()
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public int getCountByModelAndDriver(string strModel, string strInfDriver)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public int getCountByModelAndDriverAndOSType(string strModel, string strInfDriver, int intOSType)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public IDataReader getDriverInfoByModelAndOsType(string strModel, int intOSType)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public IDataReader getDriverInfoBySysDescr(string strModel)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public IDataReader getDriverLikeModelAndManuf(string model, string manufacturer)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public string getManufacturerForDriver(string driverName)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public IDataReader getNetworkDriverByID(int driverID)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public IDataReader getNetworkDrivers()
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public bool networkDriverInfoExists(string strDriverName)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public void setNetworkDriverInfoAccept(int intDriverID, bool boolAccepted)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public bool updateDriverInfo(string strModel, int intOSType, string strInstall, string strManuf, string strDriver, string strInf, string strInfDriver)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public void updateNetworkDriverInfoWithAccept(int driverID)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public bool updateSysObjectIDsByURL(string strURL, string strSysObjectIDs)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		#endregion
	}
}
