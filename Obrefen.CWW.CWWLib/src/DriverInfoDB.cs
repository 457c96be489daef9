using System.Data;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// manages access to the driverinfo table
    /// </summary>
	public class DriverInfoDB : BaseDB, IDriverInfoDB
	{
        private IDriverInfoDB driverInfoDB;

        public DriverInfoDB( string Dsn )
            : base( Dsn )
        {
            // A null result from the "as" cast would surface only as a NullReferenceException on
            // the first method call, not here.
            driverInfoDB = CreateDatabaseObject( typeof( Obrefen.CWW.CWWLib.Sql.DriverInfoDB ), typeof( Obrefen.CWW.CWWLib.SqlCe.DriverInfoDB ) ) as IDriverInfoDB;
        }

        /// <summary>
        /// add a new driverinfo
        /// </summary>
        /// <param name="strModel"></param>
        /// <param name="intOSType"></param>
        /// <param name="strInstall"></param>
        /// <param name="strManuf"></param>
        /// <param name="strDriver"></param>
        /// <param name="strInf"></param>
        /// <param name="strInfDriver"></param>
        public bool addDriverInfo( string strModel, int intOSType, string strInstall,
            string strManuf,
            string strDriver, string strInf, string strInfDriver )
        {
            return driverInfoDB.addDriverInfo( strModel, intOSType, strInstall, strManuf, strDriver, strInf, strInfDriver );
        }

        /// <summary>
        /// The URL and sysObjectIDs columns belong to network driver rows. updateSysObjectIDsByURL
        /// later matches those rows by the same URL.
        /// </summary>
        public bool addNetworkDriverInfo( string strModel, int intOSType, string strManuf, string strInf,
            string strInfDriver, string driverURL, string strSysObjectIDs )
        {
            return driverInfoDB.addNetworkDriverInfo( strModel, intOSType, strManuf, strInf, strInfDriver, driverURL, strSysObjectIDs );
        }

        /// <summary>
        /// Removes every network driver info row with no filter, so callers must not use it for a
        /// single driver.
        /// </summary>
        public bool deleteAllNDIRows()
        {
            return driverInfoDB.deleteAllNDIRows();
        }

        public void DeleteNetworkDriver( int driverID )
        {
            driverInfoDB.DeleteNetworkDriver( driverID );
        }

        /// <summary>
        /// Only rows whose sysObjectIDs value is null are removed. Rows holding an empty string are
        /// a separate case decided by the store.
        /// </summary>
        public bool deleteRowsWithNullSysObjectIDs()
        {
            return driverInfoDB.deleteRowsWithNullSysObjectIDs();
        }

        /// <summary>
        /// returns the number of drivers that match the model and driver passed in
        /// </summary>
        /// <param name="strModel"></param>
        /// <param name="strInfDriver"></param>
        /// <returns> an integer value </returns>
        public int getCountByModelAndDriver( string strModel, string strInfDriver )
        {
            return driverInfoDB.getCountByModelAndDriver( strModel, strInfDriver );
        }

        /// <summary>
        /// returns the number of drivers that match the model, driver and os type passed in
        /// </summary>
        /// <param name="strModel"></param>
        /// <param name="strInfDriver"></param>
        /// <param name="intOSType"></param>
        /// <returns> an integer value </returns>
        public int getCountByModelAndDriverAndOSType( string strModel, string strInfDriver, int intOSType )
        {
            return driverInfoDB.getCountByModelAndDriverAndOSType( strModel, strInfDriver, intOSType );
        }

        /// <summary>
        /// returns all rows with a matching model
        /// </summary>
        /// <param name="strModel"></param>
        /// <param name="intOSType"></param>
        /// <returns></returns>
        public IDataReader getDriverInfoByModelAndOsType( string strModel, int intOSType )
        {
            return driverInfoDB.getDriverInfoByModelAndOsType( strModel, intOSType );
        }

        /// <summary>
        /// returns all rows with a matching model
        /// </summary>
        /// <param name="strModel"></param>
        /// <returns></returns>
        public IDataReader getDriverInfoBySysDescr( string strModel )
        {
            return driverInfoDB.getDriverInfoBySysDescr( strModel );
        }

        /// <summary>
        /// gets all driverinfo rows that have a model like the passed in model
        /// and a manufacturer like the passed in manufacturer
        /// </summary>
        /// <param name="model"></param>
        /// <param name="manufacturer"></param>
        /// <returns></returns>
        public IDataReader getDriverLikeModelAndManuf( string model, string manufacturer )
        {
            return driverInfoDB.getDriverLikeModelAndManuf( model, manufacturer );
        }

        /// <summary>
        /// pulls out the manufacture name for the driver
        /// that has the incoming driver name.
        /// </summary>
        /// <param name="driverName"></param>
        /// <returns></returns>
        public string getManufacturerForDriver( string driverName )
        {
            return driverInfoDB.getManufacturerForDriver( driverName );
        }

        /// <summary>
        /// Get a network driver info with matching ID
        /// </summary>
        /// <param name="driverID"></param>
        /// <returns></returns>
        public IDataReader getNetworkDriverByID( int driverID )
        {
            return driverInfoDB.getNetworkDriverByID( driverID );
        }

        public IDataReader getNetworkDrivers()
        {
            return driverInfoDB.getNetworkDrivers();
        }

        /// <summary>
        /// Looks up by driver name, not by driver ID.
        /// </summary>
        public bool networkDriverInfoExists( string strDriverName )
        {
            return driverInfoDB.networkDriverInfoExists( strDriverName );
        }

        /// <summary>
        /// Set the accept status of a network driver info.
        /// </summary>
        /// <param name="intDriverID"></param>
        /// <param name="boolAccepted"></param>
        public void setNetworkDriverInfoAccept( int intDriverID, bool boolAccepted )
        {
            driverInfoDB.setNetworkDriverInfoAccept( intDriverID, boolAccepted );
        }

        /// <summary>
        /// updates a driverinfo entry for the specified model with the new
        /// ostype, install, manufacturer, driver and inf
        /// </summary>
        /// <param name="strModel"></param>
        /// <param name="intOSType"></param>
        /// <param name="strInstall"></param>
        /// <param name="strManuf"></param>
        /// <param name="strDriver"></param>
        /// <param name="strInf"></param>
        /// <param name="strInfDriver"></param>
        /// <returns></returns>
        public bool updateDriverInfo( string strModel, int intOSType, string strInstall,
            string strManuf,
            string strDriver, string strInf, string strInfDriver )
        {
            return driverInfoDB.updateDriverInfo( strModel, intOSType, strInstall, strManuf, strDriver, strInf, strInfDriver );
        }

        /// <summary>
        /// Takes only the ID. The accepted value is set by the store, unlike
        /// setNetworkDriverInfoAccept, which takes it explicitly.
        /// </summary>
        public void updateNetworkDriverInfoWithAccept( int driverID )
        {
            driverInfoDB.updateNetworkDriverInfoWithAccept( driverID );
        }

        public bool updateSysObjectIDsByURL( string strURL, string strSysObjectIDs )
        {
            return driverInfoDB.updateSysObjectIDsByURL( strURL, strSysObjectIDs );
        }
    }
}
