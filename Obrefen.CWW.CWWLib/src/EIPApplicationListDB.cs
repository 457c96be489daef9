using Obrefen.CWW.CWWLib.interfaces;

namespace Obrefen.CWW.CWWLib
{
    #region EIPApplicationListDB class

    /// <summary>
    /// Wrapper for the list of EIP applications recorded per device.
    /// </summary>
    public class EIPApplicationListDB : BaseDB, IEIPApplicationListDB
    {
        #region PRIVATE FIELDS

        private IEIPApplicationListDB eipApplicationListDB;
        #endregion

        #region CONSTRUCTOR
        public EIPApplicationListDB(string Dsn)
            : base(Dsn)
        {
            eipApplicationListDB = CreateDatabaseObject(
                typeof(CWWLib.Sql.EIPApplicationListDB),
                typeof(CWWLib.SqlCe.EIPApplicationListDB),
                null) as IEIPApplicationListDB;
        }
        #endregion

        #region PUBLIC METHODS
        
        public void AddEIPApplication(int deviceID, string applicationName, bool isWeblet)
        {
            eipApplicationListDB.AddEIPApplication(deviceID, applicationName, isWeblet);
        }

        /// <summary>
        /// Removes every application row for the device, so calling it before AddEIPApplication
        /// rebuilds the list from scratch.
        /// </summary>
        public void DeleteAllEIPApplications(int deviceID)
        {
            eipApplicationListDB.DeleteAllEIPApplications(deviceID);
        }
        #endregion

    }
    #endregion
}
