namespace Obrefen.CWW.CWWLib
{
    using System.Data;

    /// <summary>
	/// Interface for accessing the DriverInfo store
	/// </summary>
	internal interface IDriverInfoDB
	{
        /// <summary>
        /// Attempts to add a new driver info file to the store
        /// </summary>
        /// <param name="strModel"></param>
        /// <param name="intOSType"></param>
        /// <param name="strInstall"></param>
        /// <param name="strManuf"></param>
        /// <param name="strDriver"></param>
        /// <param name="strInf"></param>
        /// <param name="strInfDriver"></param>
        /// <returns></returns>
        bool addDriverInfo(string strModel, int intOSType, string strInstall, string strManuf, string strDriver, string strInf, string strInfDriver);

        /// <summary>
        /// add network driver
        /// </summary>
        /// <param name="strModel"></param>
        /// <param name="intOSType"></param>
        /// <param name="strManuf"></param>
        /// <param name="strInf"></param>
        /// <param name="strInfDriver"></param>
        /// <param name="driverURL"></param>
        /// <param name="strSysObjectIDs"></param>
        /// <returns></returns>
        bool addNetworkDriverInfo(string strModel, int intOSType, string strManuf, string strInf, string strInfDriver, string driverURL, string strSysObjectIDs);

        /// <summary>
        /// Removes every row of the network driver store; the result reports whether any row went.
        /// </summary>
        bool deleteAllNDIRows();
        /// <summary>
        /// Removes one network driver by its numeric ID; nothing is returned, so a missing ID gives
        /// no signal here.
        /// </summary>
        void DeleteNetworkDriver(int driverID);

        /// <summary>
        /// Clears network driver rows that carry no sysObjectID list; the result reports whether
        /// any row went.
        /// </summary>
        bool deleteRowsWithNullSysObjectIDs();

        /// <summary>
        /// Finds all drivers for model and driver
        /// </summary>
        /// <param name="strModel"></param>
        /// <param name="strInfDriver"></param>
        /// <returns>Returns the number of drivers returned</returns>
        int getCountByModelAndDriver(string strModel, string strInfDriver);

        /// <summary>
        /// Finds all drivers for model and driver
        /// </summary>
        /// <param name="strModel"></param>
        /// <param name="strInfDriver"></param>
        /// <param name="intOSType"></param>
        /// <returns>Returns the number of drivers returned</returns>
        int getCountByModelAndDriverAndOSType(string strModel, string strInfDriver, int intOSType);

        /// <summary>
        /// The reader stays open on the connection until the caller disposes of it, so read it and
        /// close it promptly.
        /// </summary>
        IDataReader getDriverInfoByModelAndOsType(string strModel, int intOSType);

        /// <summary>
        /// We check the sysDescrRoot first and if nothing is returned fix the stored model and key the sysDescrRoot
        /// </summary>
        /// <param name="strModel"></param>
        /// <returns></returns>
        IDataReader getDriverInfoBySysDescr(string strModel);

        /// <summary>
        /// Get drivers info like model and manufacturer
        /// </summary>
        /// <param name="model"></param>
        /// <param name="manufacturer"></param>
        /// <returns></returns>
        IDataReader getDriverLikeModelAndManuf(string model, string manufacturer);

        /// <summary>
        /// Looks up the manufacturer recorded for a driver name and returns it as a single string.
        /// </summary>
        string getManufacturerForDriver(string driverName);

        /// <summary>
        /// The reader belongs to the caller, who must dispose of it.
        /// </summary>
        IDataReader getNetworkDriverByID(int driverID);

        /// <summary>
        /// Returns every network driver row; the caller owns and must dispose of the reader.
        /// </summary>
        IDataReader getNetworkDrivers();

        /// <summary>
        /// Checks to see if the driverName has any records stored.  (Check for case insensitive pattern matches
        /// </summary>
        /// <param name="strDriverName"></param>
        /// <returns>True if it already exists in the database</returns>
        bool networkDriverInfoExists(string strDriverName);

        /// <summary>
        /// Sets or clears the accepted flag of one network driver, keyed by its numeric ID.
        /// </summary>
        void setNetworkDriverInfoAccept(int intDriverID, bool boolAccepted);

        /// <summary>
        /// Takes the same fields as addDriverInfo, so keep the two signatures in step when a column
        /// is added.
        /// </summary>
        bool updateDriverInfo(string strModel, int intOSType, string strInstall, string strManuf, string strDriver, string strInf, string strInfDriver);

        /// <summary>
        /// Takes only the driver ID, so the accepted state it writes is decided by the
        /// implementation, not by the caller.
        /// </summary>
        void updateNetworkDriverInfoWithAccept(int driverID);
       
        /// <summary>
        /// Every driver row stored under the given URL gets the same sysObjectID list.
        /// </summary>
        bool updateSysObjectIDsByURL(string strURL, string strSysObjectIDs);
    }
}
