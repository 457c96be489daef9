namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Thin wrapper that forwards every call to a backend object chosen by the base class from the
    /// SQL Server or SQL Server Compact implementation.
    /// </summary>
    public class EIPApplicationListDB : BaseDB, IEIPApplicationListDB
    {
        private IEIPApplicationListDB eipApplicationListDB = null;

        public EIPApplicationListDB(string Dsn) : base(Dsn)
        {
            eipApplicationListDB = base.CreateDatabaseObject(typeof(Sql.EIPApplicationListDB), typeof(SqlCe.EIPApplicationListDB)) as IEIPApplicationListDB;
        }

        /// <summary>
        /// Arguments pass through unchanged; any checking is left to the selected backend.
        /// </summary>
        public void AddEIPApplication(int deviceID, string applicationName, bool isWeblet)
        {
            eipApplicationListDB.AddEIPApplication(deviceID, applicationName, isWeblet);
        }

        public void DeleteAllEIPApplications(int deviceID)
        {
            eipApplicationListDB.DeleteAllEIPApplications(deviceID);
        }
    }
}
