using System;
using System.Data;
using Obrefen.CWW.CWWLib.interfaces;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Wrapper that hands each call to a backend object created for either SQL Server or the
    /// compact database; this class holds no logic of its own.
    /// </summary>
    public class ConfigSetTasksStatusDB : BaseDB, IConfigSetTasksStatusDB
    {

        private IConfigSetTasksStatusDB configSetTasksStatusDB;

        #region PUBLIC METHODS
        public ConfigSetTasksStatusDB( string Dsn )
            : base( Dsn )
        {
            // The 'as' cast yields null if the created object does not implement the interface,
            // and every method below would then throw NullReferenceException.
            configSetTasksStatusDB = CreateDatabaseObject(
                typeof( CWWLib.Sql.ConfigSetTasksStatusDB ),
                typeof( CWWLib.SqlCe.ConfigSetTasksStatusDB ),
                null ) as IConfigSetTasksStatusDB;
        }

        #region READ

        public IDataReader GetByConfigSetId( int ConfigSetId )
        {
            return configSetTasksStatusDB.GetByConfigSetId( ConfigSetId );
        }

        /// <summary>
        /// The overload with taskId narrows the result to one task; the single-argument overload
        /// below takes only the status.
        /// </summary>
        public IDataReader GetPrintersTasksByStatus( int status, int taskId )
        {
            return configSetTasksStatusDB.GetPrintersTasksByStatus( status, taskId );
        }

        public IDataReader GetPrintersTasksByStatus( int status )
        {
            return configSetTasksStatusDB.GetPrintersTasksByStatus( status );
        }

        public IDataReader GetByTaskId( int taskId )
        {
            return configSetTasksStatusDB.GetByTaskId( taskId );
        }

        /// <summary>
        /// Returns a single DataRow rather than a reader, so there is no open connection for the
        /// caller to dispose.
        /// </summary>
        public DataRow GetEmptyTaskStatusResult( int printerId )
        {
            return configSetTasksStatusDB.GetEmptyTaskStatusResult( printerId );
        }

        public IDataReader GetPrinterResultDetails( int PrinterId )
        {
            return configSetTasksStatusDB.GetPrinterResultDetails( PrinterId );
        }

        #endregion

        #region INSERT

        /// <summary>
        /// Two overloads: this one passes only the task and printer, the other also passes status
        /// and status-string ids.
        /// </summary>
        public int Insert( int configSetTaskId, int printerId )
        {
            return configSetTasksStatusDB.Insert( configSetTaskId, printerId );
        }
        public int Insert( int configSetTaskId, int printerId, int statusId, int statusStringId )
        {
            return configSetTasksStatusDB.Insert( configSetTaskId, printerId, statusId, statusStringId );
        }
        /// <summary>
        /// printerList is passed through as one string, not split here, so its format is whatever
        /// the backend expects.
        /// </summary>
        public int InsertTaskStatus( int configSetTaskId, string printerList )
        {
            return configSetTasksStatusDB.InsertTaskStatus( configSetTaskId, printerList );
        }
        #endregion

        #region COMMON METHODS

        public int RecordCount( int configSetTasksId )
        {
            return configSetTasksStatusDB.RecordCount( configSetTasksId );
        }

        #endregion

        #region UPDATE

        public int UpdateProgress( int configSetTaskID, int printerID, int status )
        {
            return configSetTasksStatusDB.UpdateProgress( configSetTaskID, printerID, status );
        }

        #endregion

        #region DELETE
        public void DeleteByTaskID( int configSetTaskId )
        {
            configSetTasksStatusDB.DeleteByTaskID( configSetTaskId );
        }
        #endregion

        #endregion

        /// <summary>
        /// Two overloads share this name: this one takes a task id and a status, the other takes a
        /// single status id.
        /// </summary>
        public int GetPrinterStatusCount( int configSetTaskId, int printerStatus )
        {
            return configSetTasksStatusDB.GetPrinterStatusCount( configSetTaskId, printerStatus );
        }
        public int GetPrintersComplete(int configSetTaskId)
        {
            return configSetTasksStatusDB.GetPrintersComplete(configSetTaskId);
        }
        public int GetPrinterStatusCount(int configSetTaskStatusId)
        {
            return configSetTasksStatusDB.GetPrinterStatusCount(configSetTaskStatusId);
        }
        public int UpdatePolicyDeviceTranDateForDeviceDiscoveryPolicy(int configSetTaskID, DateTime configSetTaskStartTime)
        {
            return configSetTasksStatusDB.UpdatePolicyDeviceTranDateForDeviceDiscoveryPolicy(configSetTaskID, configSetTaskStartTime);
        }
    }
}
