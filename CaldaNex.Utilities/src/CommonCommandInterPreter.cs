using System;
using System.Data;
using System.Text;
using System.Collections;
using System.Globalization;
using System.Configuration;
using System.Data.SqlClient;
using System.Data.OleDb;
using Microsoft.Practices.EnterpriseLibrary.Data.SqlCe;

namespace CaldaNex.Utilities
{
    /// <summary>
    /// Implements methods to entry the data in the command queue
    /// </summary>
    public abstract class CommonCommandInterPreter : ICommandInterPreter
    {
        protected string commandQueueTableName;//depends on the database type
        protected string m_DBConnection; //database Connection string
        /// <summary>
        /// Finished commands whose endTime is older than this window are removed by PruneData.
        /// </summary>
        protected TimeSpan importantPeriod = TimeSpan.FromDays(30);//time span after which command entries considered old data  
        /// <summary>
        /// Initializes commom data needed to be used.
        /// </summary>
        public CommonCommandInterPreter()
        {
            m_DBConnection = DBUtils.DBConn;
            commandQueueTableName = "[CommandQueue]";
        }

        /// <summary>
        /// Get result of executing the pass in SQL that returns a DataReader 
        /// </summary>
        /// <param name="connectionStr">DB connection string</param>
        /// <param name="cmdType">Command Type</param>
        /// <param name="command">The SQL to get this result</param>
        /// <returns>An IDataReader</returns>
        protected abstract IDataReader GetDataReader(string connectionStr, CommandType cmdType, string command);

        /// <summary>
        /// Get result of executing the pass in SQL that returns a value 
        /// </summary>
        /// <param name="connectionStr">DB connection string</param>
        /// <param name="cmdType">Command Type</param>
        /// <param name="command">The SQL to get this result</param>
        /// <returns>The first column data of the first row</returns>
        protected abstract object ExecuteScalar(string connectionStr, CommandType cmdType, string command);

        /// <summary>
        /// Get result of executing the pass in SQL
        /// </summary>
        /// <param name="connectionStr">DB connection string</param>
        /// <param name="cmdType">Command Type</param>
        /// <param name="command">The SQL to get this result</param>
        /// <returns></returns>
        protected abstract int ExecuteNonQuery(string connectionStr, CommandType cmdType, string command);

        /// <summary>
        /// Add Value to the current sql string that returns a value 
        /// </summary>
        /// <param name="str">that SQL string on its way of building</param>
        /// <param name="value">the value to be added to the made-up SQL</param>
        protected abstract void AddDBValue(ref StringBuilder str, object value);

        /// <summary>
        /// Escapes a value to be placed inside a quoted SQL string literal
        /// </summary>
        /// <param name="value">the raw value</param>
        /// <returns>the value with single quotes doubled</returns>
        protected static string EscapeSqlLiteral(string value)
        {
            // Doubling quotes keeps a value such as O'Neil inside its literal as O''Neil; null
            // passes through unchanged.
            return value == null ? null : value.Replace("'", "''");
        }
    
        /// <summary>
        /// Add a new command into the command queue
        /// </summary>
        /// <param name="commID">Command ID</param>
        /// <param name="commVersion">Command Version</param>
        /// <param name="cmdType">Command Type</param>
        /// <param name="cmdSrc">Command Source</param>
        /// <param name="commandDescription">A general description of the command. eg. ScanSet-AuthServer-Default</param>
        /// <param name="cmdSubtype">Used for detecting command duplication and corruption, came from MFD resultSetId</param>
        public virtual void AddCommandToQueue(string commID, string commVersion, string cmdType, int cmdSrc, string commandDescription, string cmdSubtype = "")
        {
            try
            {
                // The column list order must match the order of the AddDBValue calls below.
                StringBuilder sqlCommand = new StringBuilder("INSERT INTO " + commandQueueTableName);
                sqlCommand.Append("( [id],[version],[status],[timeQueued],[commandTypeName], [origin], [commandSubtype]");
                sqlCommand.Append(") values ( ");
                // The same timestamp goes into the queue row and the action-log group so the two
                // agree.
                DateTime arrivalTime = DateTime.Now;
                
                AddDBValue(ref sqlCommand, commID);
                AddDBValue(ref sqlCommand, commVersion);
                AddDBValue(ref sqlCommand, "QUEUED");
                AddDBValue(ref sqlCommand, arrivalTime);
                AddDBValue(ref sqlCommand, cmdType);
                AddDBValue(ref sqlCommand, cmdSrc);
                AddDBValue(ref sqlCommand, cmdSubtype);

                // Each AddDBValue call leaves a trailing separator, so the last one is cut before
                // the closing parenthesis.
                sqlCommand.Remove(sqlCommand.Length - 1, 1);
                sqlCommand.Append(")");

                // The action-log group is written only after the insert returns; if the insert
                // throws a caught exception, no group is logged.
                int count = ExecuteNonQuery(m_DBConnection, CommandType.Text, sqlCommand.ToString());

                // logGroup is obtained but the group is inserted through the static
                // ActionLogGroup.Insert.
                IActionLogGroup logGroup = ConfigUtilFactoryBuilder.GetDBFactory(m_DBConnection).GetActionLogGroupUtil();
                ActionLogGroup cmdGroup = new ActionLogGroup();
                cmdGroup.ID = commID;
                cmdGroup.Description = commandDescription;
                cmdGroup.ArrivalTime = arrivalTime;
                cmdGroup.Source = cmdSrc;
                cmdGroup.Status = "QUEUED";
                ActionLogGroup.Insert(cmdGroup);

            }
            catch (ArgumentException ex) { LogUtils.LogException(ex); }
            catch (FormatException ex) { LogUtils.LogException(ex); }
            catch (System.InvalidCastException ex) { LogUtils.LogException(ex); }
            catch (System.InvalidOperationException ex) { LogUtils.LogException(ex); }
            catch (SqlException ex) { LogUtils.LogException(ex); }
            catch (System.Configuration.ConfigurationErrorsException ex) { LogUtils.LogException(ex); }
        }

        /// <summary>
        /// Sets the task ID for a command
        /// </summary>
        /// <param name="commandId">command ID</param>
        /// <param name="taskId">task ID</param>
        public virtual void SetCommandTaskId(string commandId, int taskId)
        {
            try
            {
                // taskId is an int, so it is inserted unquoted; only the string id needs escaping.
                StringBuilder sqlCommand = new StringBuilder("UPDATE " + commandQueueTableName + " Set [taskID]=" + taskId.ToString() + " WHERE [id]='" + EscapeSqlLiteral(commandId) + "'");
                int count = ExecuteNonQuery(m_DBConnection, CommandType.Text, sqlCommand.ToString());
            }
            catch (System.InvalidCastException ex) { LogUtils.LogException(ex); }
            catch (System.InvalidOperationException ex) { LogUtils.LogException(ex); }
            catch (SqlException ex) { LogUtils.LogException(ex); }
            catch (System.Configuration.ConfigurationErrorsException ex) { LogUtils.LogException(ex); }
        }

        /// <summary>
        /// Updates the command status
        /// </summary>
        /// <param name="commandId">command ID</param>
        /// <param name="status">command status</param>
        public virtual void UpdateCommandStatus(string commandId, string status)
        {
            try
            {
               
                IActionLogGroup logGroup = ConfigUtilFactoryBuilder.GetDBFactory(m_DBConnection).GetActionLogGroupUtil();
                ActionLogGroup cmdGroup = new ActionLogGroup();
                cmdGroup.ID = commandId;
                cmdGroup.Status = status;

                StringBuilder sqlCommand;
                DateTime eventTime = DateTime.Now;
                // PROCESSING stamps startTime, the terminal statuses stamp endTime, and any other
                // status changes only the status column.
                if (status == "PROCESSING")
                {
                    sqlCommand = new StringBuilder("UPDATE " + commandQueueTableName + " Set [status]='" + EscapeSqlLiteral(status.ToString()) + "',[startTime]=");
                    // AddDBValue appends a trailing separator, which the next Remove drops before
                    // the WHERE clause is added.
                    AddDBValue(ref sqlCommand, eventTime);  
                    cmdGroup.StartTime = eventTime;
                    sqlCommand.Remove(sqlCommand.Length - 1, 1);
                }
                else if ((status == "SUCCESS") || (status == "FAILED") || (status == "CANCELLED"))
                {
                    sqlCommand = new StringBuilder("UPDATE " + commandQueueTableName + " Set [status]='" + EscapeSqlLiteral(status.ToString()) + "',[endTime]=");
                    AddDBValue(ref sqlCommand, eventTime);  
                    cmdGroup.CompleteTime = eventTime;
                    sqlCommand.Remove(sqlCommand.Length - 1, 1);
                }
                else
                {
                    sqlCommand = new StringBuilder("UPDATE " + commandQueueTableName + " Set [status]='" + EscapeSqlLiteral(status.ToString()) + "'");
                }
                // The WHERE clause is shared by all three branches and must follow the SET part.
                sqlCommand.Append(" WHERE id='" + EscapeSqlLiteral(commandId) + "'");
                int count = ExecuteNonQuery(m_DBConnection, CommandType.Text, sqlCommand.ToString());
                // The log group is updated after the queue row; a caught failure in the update
                // leaves the log unchanged.
                logGroup.Update(cmdGroup);
            }
            catch (ArgumentException ex) { LogUtils.LogException(ex); }
            catch (FormatException ex) { LogUtils.LogException(ex); }
            catch (System.InvalidCastException ex) { LogUtils.LogException(ex); }
            catch (System.InvalidOperationException ex) { LogUtils.LogException(ex); }
            catch (SqlException ex) { LogUtils.LogException(ex); }
            catch (System.Configuration.ConfigurationErrorsException ex) { LogUtils.LogException(ex); }
        }

        /// <summary>
        /// Mark that the command execution completed.
        /// </summary>
        /// <param name="commandId">Command ID</param>
        public virtual void MarkCommandComplete(string commandId)
        {
            try
            {
                // resultSent=-1 marks the command as done; GetIncompleteCommands looks for 0 and
                // PruneData only deletes rows with -1.
                StringBuilder sqlCommand = new StringBuilder("UPDATE " + commandQueueTableName + " Set [resultSent]=-1 WHERE id='" + EscapeSqlLiteral(commandId) + "'");
                int count = ExecuteNonQuery(m_DBConnection, CommandType.Text, sqlCommand.ToString());
            }
            catch (System.InvalidCastException ex) { LogUtils.LogException(ex); }
            catch (System.InvalidOperationException ex) { LogUtils.LogException(ex); }
            catch (SqlException ex) { LogUtils.LogException(ex); }
            catch (System.Configuration.ConfigurationErrorsException ex) { LogUtils.LogException(ex); }
        }

        /// <summary>
        /// Set the execution status of the command for a particular device
        /// </summary>
        /// <param name="commandId">Command ID</param>
        /// <param name="deviceId">Device ID</param>
        /// <param name="intResultCode">Integer Result Code</param>
        /// <param name="strResultCode">String Description of the Result Code</param>
        public virtual void SetStatusForDevice(string commandId, int deviceId, int intResultCode, string strResultCode)
        {
            try
            {
                StringBuilder sqlCommand = null;
                // Only rows matching both the command and the device are updated; if no
                // association row exists, nothing changes but the log is still updated.
                sqlCommand = new StringBuilder("UPDATE [Assoc_CommandDevice] Set [resultCode]=" + intResultCode.ToString() + " WHERE [commandId]='" + EscapeSqlLiteral(commandId) + "' AND [deviceId]=" + deviceId.ToString());
                int count = ExecuteNonQuery(m_DBConnection, CommandType.Text, sqlCommand.ToString());

                IActionLog logDetail = ConfigUtilFactoryBuilder.GetDBFactory(m_DBConnection).GetActionLogUtil();
                ActionLogEntry entry = new ActionLogEntry();
                entry.DeviceID = deviceId;
                // The log entry ID is the device number as text, matching the entry created in
                // AddCommandDeviceAssocEntry.
                entry.ID = deviceId.ToString();
                entry.Status = strResultCode;
                entry.CompleteTime = DateTime.Now;
                logDetail.Update(commandId, entry);

            }
            catch (ArgumentException ex) { LogUtils.LogException(ex); }
            catch (FormatException ex) { LogUtils.LogException(ex); }
            catch (System.InvalidCastException ex) { LogUtils.LogException(ex); }
            catch (System.InvalidOperationException ex) { LogUtils.LogException(ex); }
            catch (SqlException ex) { LogUtils.LogException(ex); }
            catch (System.Configuration.ConfigurationErrorsException ex) { LogUtils.LogException(ex); }
        }

        /// <summary>
        /// Create a new association entry for the specified device and command.
        /// </summary>
        /// <param name="commandId">Command ID</param>
        /// <param name="deviceId">Device ID</param>
        public virtual void AddCommandDeviceAssocEntry(string commandId, int deviceId)
        {
            try
            {
                StringBuilder sqlCommand = new StringBuilder("INSERT INTO [Assoc_CommandDevice]");
                sqlCommand.Append("( [commandId],[deviceId]");
                sqlCommand.Append(") values ( ");


                AddDBValue(ref sqlCommand, commandId);
                AddDBValue(ref sqlCommand, deviceId);
               

                // Drops the separator left by the last AddDBValue before closing the values list.
                sqlCommand.Remove(sqlCommand.Length - 1, 1);
                sqlCommand.Append(")");

                int count = ExecuteNonQuery(m_DBConnection, CommandType.Text, sqlCommand.ToString());
                
                // Each device link gets a QUEUED log entry under the command's log group.
                ActionLogEntry logDetail = new ActionLogEntry();
                logDetail.DeviceID = deviceId;
                logDetail.ID = deviceId.ToString();
                logDetail.StartTime = DateTime.Now;
                logDetail.Status = "QUEUED";
                IActionLog log = ConfigUtilFactoryBuilder.GetDBFactory(m_DBConnection).GetActionLogUtil();
                log.Insert(commandId, logDetail);
            }
            catch (ArgumentException ex) { LogUtils.LogException(ex); }
            catch (FormatException ex) { LogUtils.LogException(ex); }
            catch (System.InvalidCastException ex) { LogUtils.LogException(ex); }
            catch (System.InvalidOperationException ex) { LogUtils.LogException(ex); }
            catch (SqlException ex) { LogUtils.LogException(ex); }
            catch (System.Configuration.ConfigurationErrorsException ex) { LogUtils.LogException(ex); }
        }

        /// <summary>
        /// Get the task ID of the command as described by the command queue.
        /// </summary>
        /// <param name="commandId">Command ID</param>
        /// <returns></returns>
        public virtual int GetCommandTaskID(string commandId)
        {
            // -1 is returned when the lookup throws a caught exception.
            int taskId = -1;
            try
            {
                object objTemp = ExecuteScalar(m_DBConnection, CommandType.Text, "Select taskID From " + commandQueueTableName + " Where [id]='" + EscapeSqlLiteral(commandId) + "'");
                // Convert.ToInt32 turns a null result, such as an unknown id, into 0, and a DBNull
                // taskID throws InvalidCastException, which is logged and leaves -1.
                taskId = Convert.ToInt32(objTemp);
            }
            catch (ArgumentException ex) { LogUtils.LogException(ex); }
            catch (FormatException ex) { LogUtils.LogException(ex); }
            catch (System.InvalidCastException ex) { LogUtils.LogException(ex); }
            catch (System.InvalidOperationException ex) { LogUtils.LogException(ex); }
            catch (SqlException ex) { LogUtils.LogException(ex); }
            catch (System.Configuration.ConfigurationErrorsException ex) { LogUtils.LogException(ex); }
            return taskId;
        }

        /// <summary>
        /// Gets the status of the command as described by the command queue.
        /// </summary>
        /// <param name="commandId">command ID</param>
        /// <param name="cmdStatusDes">command status</param>
        /// <param name="startTime">start time</param>
        /// <param name="endTime">stop time</param>
        /// <returns>true if successful</returns>
        public virtual bool GetCommandStatus(string commandId, out string cmdStatusDes, out DateTime startTime, out DateTime endTime)
        {
            bool success = false;

            // The out values keep these defaults when no row is found or an error is logged, and
            // the method then returns false.
            cmdStatusDes = String.Empty;
            startTime = DateTime.MinValue;
            endTime = DateTime.MinValue;
            try
            {
                using (IDataReader dbReader = GetDataReader(m_DBConnection, CommandType.Text, "Select * From " + commandQueueTableName + " Where [id]='" + EscapeSqlLiteral(commandId) + "'"))
                {
                    // Only the first matching row is read.
                    if (dbReader.Read())
                    {
                        cmdStatusDes = DBUtils.getDBString(dbReader, "status");
                        startTime = DBUtils.getDBDateTime(dbReader, "startTime");
                        endTime = DBUtils.getDBDateTime(dbReader, "endTime");
                        success = true;
                    }
                }
            }
            catch (ArgumentException ex) { LogUtils.LogException(ex); }
            catch (FormatException ex) { LogUtils.LogException(ex); }
            catch (System.InvalidCastException ex) { LogUtils.LogException(ex); }
            catch (System.InvalidOperationException ex) { LogUtils.LogException(ex); }
            catch (SqlException ex) { LogUtils.LogException(ex); }
            catch (System.Configuration.ConfigurationErrorsException ex) { LogUtils.LogException(ex); }

            return success;
        }

        /// <summary>
        /// Gets the command IDs for a command status
        /// </summary>
        /// <param name="status">command status</param>
        /// <returns>ArrayList of command IDs</returns>
        public virtual ArrayList GetCommandIDsForStatus(string status)
        {
            ArrayList cmdIds = new ArrayList();

            try
            {
                // Returns an empty list when nothing matches or a caught error occurs.
                using (IDataReader dbReader = GetDataReader(m_DBConnection, CommandType.Text, "Select id From " + commandQueueTableName + " Where [status]='" + EscapeSqlLiteral(status.ToString()) + "'"))
                {
                    while (dbReader.Read())
                    {
                        cmdIds.Add(DBUtils.getDBString(dbReader, "id"));
                    }
                }
            }
            catch (ArgumentException ex) { LogUtils.LogException(ex); }
            catch (FormatException ex) { LogUtils.LogException(ex); }
            catch (System.InvalidCastException ex) { LogUtils.LogException(ex); }
            catch (System.InvalidOperationException ex) { LogUtils.LogException(ex); }
            catch (SqlException ex) { LogUtils.LogException(ex); }
            catch (System.Configuration.ConfigurationErrorsException ex) { LogUtils.LogException(ex); }

            return cmdIds;
        }

        /// <summary>
        /// Retrieve the IDs of incomplete commands
        /// </summary>
        /// <returns>ArrayList of incomplete commands</returns>
        public virtual ArrayList GetIncompleteCommands()
        {
            ArrayList cmdIds = new ArrayList();

            try
            {
                // Rows with resultSent other than 0, including -1, are left out.
                using (IDataReader dbReader = GetDataReader(m_DBConnection, CommandType.Text, "Select id From " + commandQueueTableName + " Where [resultSent]=0"))
                {
                    while (dbReader.Read())
                    {
                        cmdIds.Add(DBUtils.getDBString(dbReader, "id"));
                    }
                }
            }
            catch (ArgumentException ex) { LogUtils.LogException(ex); }
            catch (FormatException ex) { LogUtils.LogException(ex); }
            catch (System.InvalidCastException ex) { LogUtils.LogException(ex); }
            catch (System.InvalidOperationException ex) { LogUtils.LogException(ex); }
            catch (SqlException ex) { LogUtils.LogException(ex); }
            catch (System.Configuration.ConfigurationErrorsException ex) { LogUtils.LogException(ex); }

            return cmdIds;
        }

        /// <summary>
        /// Retrieves the command type name that was used to create this command.
        /// </summary>
        /// <param name="commandId">Command ID</param>
        /// <returns>a string of command type name</returns>
        public virtual String GetCommandTypeName(string commandId)
        {
            string commandType = null;

            try
            {
                // An unknown id gives null; a non-string column value raises InvalidCastException,
                // which is logged and null returned.
                commandType = (string)ExecuteScalar(m_DBConnection, CommandType.Text, "Select commandTypeName From " + commandQueueTableName + " Where [id]='" + EscapeSqlLiteral(commandId) + "'");
            }
            catch (ArgumentException ex) { LogUtils.LogException(ex); }
            catch (FormatException ex) { LogUtils.LogException(ex); }
            catch (System.InvalidCastException ex) { LogUtils.LogException(ex); }
            catch (System.InvalidOperationException ex) { LogUtils.LogException(ex); }
            catch (SqlException ex) { LogUtils.LogException(ex); }
            catch (System.Configuration.ConfigurationErrorsException ex) { LogUtils.LogException(ex); }

            return commandType;
        }

        /// <summary>
        /// Retrieves the IDs of devices which execute the command
        /// </summary>
        /// <param name="commandId">Command ID</param>
        /// <returns>ArrayList of device IDs</returns>
        public virtual ArrayList GetDeviceIdsForCommandId(string commandId)
        {
            ArrayList deviceIds = null;

            try
            {
                // The list is created inside the try, so a null return is not possible here; on a
                // caught error, any ids read so far are returned.
                deviceIds = new ArrayList();

                // The concatenated strings have no space before WHERE; the bracketed table name
                // ends the first part.
                using (IDataReader dbReader = GetDataReader(m_DBConnection, CommandType.Text, "SELECT deviceId FROM [Assoc_CommandDevice]" + "WHERE [commandId] = '" + EscapeSqlLiteral(commandId) + "'"))
                {
                    while (dbReader.Read())
                    {                        
                        deviceIds.Add(DBUtils.getDBInt32(dbReader, "deviceId"));
                    }
                }                
            }
            catch (ArgumentException ex) { LogUtils.LogException(ex); }
            catch (FormatException ex) { LogUtils.LogException(ex); }
            catch (System.InvalidCastException ex) { LogUtils.LogException(ex); }
            catch (System.InvalidOperationException ex) { LogUtils.LogException(ex); }
            catch (SqlException ex) { LogUtils.LogException(ex); }
            catch (System.Configuration.ConfigurationErrorsException ex) { LogUtils.LogException(ex); }

            return deviceIds;
        }

        /// <summary>
        /// Retrieves the IDs of devices which execute the command and the status returned from each device
        /// </summary>
        /// <param name="commandId">Command ID</param>
        /// <returns>ArrayList of IDs of devices that executed the command in commandId</returns>
        public virtual ArrayList GetStatusesForCommandId(string commandId)
        {
            // This method has no catch blocks, so database errors reach the caller.
            ArrayList remoteCommandsInfo = new ArrayList();
            string selectCommand = "SELECT deviceId, resultCode FROM [Assoc_CommandDevice] WHERE [commandId] = '" + EscapeSqlLiteral(commandId) + "'";

            RemoteCommnadInfo remoteCmdInfo;
            using (IDataReader dbReader = GetDataReader(m_DBConnection, CommandType.Text, selectCommand))
            {
                while (dbReader.Read())
                {
                    remoteCmdInfo = new RemoteCommnadInfo();
                    remoteCmdInfo.deviceID = DBUtils.getDBInt32(dbReader, "deviceId");
                    remoteCmdInfo.returnStatus = DBUtils.getDBInt32(dbReader, "resultCode");
                    remoteCommandsInfo.Add(remoteCmdInfo);
                }
            }
            
            return remoteCommandsInfo;
        }

        /// <summary>
        /// Checks that a specified command entry exists.
        /// </summary>
        /// <param name="commandId">Command ID</param>
        /// <param name="deviceId">Device ID</param>
        /// <returns>whether a command entry exists</returns>
        public virtual bool AssocCommandDeviceExists(string commandId, int deviceId)
        {            
            string sqlCommand = "Select * from [Assoc_CommandDevice] " 
                    +" WHERE [commandId]='" + EscapeSqlLiteral(commandId) + "'"
                    + " AND [deviceId]=" + deviceId.ToString();
            // ExecuteScalar returns the first column of the first row, so any matching row counts
            // as existing.
            object objTemp = ExecuteScalar(m_DBConnection, CommandType.Text, sqlCommand);

            // Errors are not caught here and reach the caller.
            if (objTemp != null && objTemp != System.DBNull.Value)
                return true;

            return false;
        }

        /// <summary>
        /// Retrieves command source of the command as described by the command queue
        /// </summary>
        /// <param name="commandId">Command ID</param>
        /// <returns>Command Source as described by the command queue</returns>
        public virtual int GetCommandSource(string commandId)
        {
            int commandSrc = 0;
            try
            {
                // The unboxing cast needs the origin column to come back as an int; any other type
                // throws InvalidCastException, which is logged and 0 returned.
                object objSrc = ExecuteScalar(m_DBConnection, CommandType.Text, "Select origin From " + commandQueueTableName + " Where [id]='" + EscapeSqlLiteral(commandId) + "'");
                if (objSrc != null)
                    commandSrc = (int)objSrc;
            }
            catch (ArgumentException ex) { LogUtils.LogException(ex); }
            catch (FormatException ex) { LogUtils.LogException(ex); }
            catch (System.InvalidCastException ex) { LogUtils.LogException(ex); }
            catch (System.InvalidOperationException ex) { LogUtils.LogException(ex); }
            catch (SqlException ex) { LogUtils.LogException(ex); }
            catch (System.Configuration.ConfigurationErrorsException ex) { LogUtils.LogException(ex); }
            return commandSrc;
        }

        /// <summary>
        /// Detete old rows in the command queue and commandtask status table
        /// </summary>        
        public virtual void PruneData()
        {
            try
            {
                // The cutoff is formatted with the invariant culture and wrapped in '#' date
                // delimiters.
                string sqlCommand = "SELECT id FROM " + commandQueueTableName 
                    + " WHERE [endTime] <= #" + (DateTime.Now.Subtract(importantPeriod)).ToString(CultureInfo.InvariantCulture) + "# AND [resultSent]=-1";
                using (IDataReader dbReader = GetDataReader(m_DBConnection, CommandType.Text, sqlCommand))
                {
                    // Associations and log groups are deleted for each old command before the
                    // queue rows themselves are removed.
                    while (dbReader.Read())
                    {
                        string commandId = DBUtils.getDBString(dbReader, "id");
                        sqlCommand = "DELETE FROM [Assoc_CommandDevice] WHERE [commandId] = '" + EscapeSqlLiteral(commandId) + "'";
                        // Runs a second statement while the reader over the same table is still
                        // open.
                        ExecuteNonQuery(m_DBConnection, CommandType.Text, sqlCommand);
                        
                        IActionLogGroup logGroup = ConfigUtilFactoryBuilder.GetDBFactory(m_DBConnection).GetActionLogGroupUtil();
                        logGroup.Delete(commandId);
                    }
                }

                // The cutoff is recomputed, so commands that aged past it after the select can be
                // deleted here without their associations having been removed.
                sqlCommand = "DELETE FROM " + commandQueueTableName 
                    + " WHERE [endTime] <= #" + (DateTime.Now.Subtract(importantPeriod)).ToString(CultureInfo.InvariantCulture) + "# AND [resultSent]=-1";
                int count = ExecuteNonQuery(m_DBConnection, CommandType.Text, sqlCommand);              
            }
            catch (ArgumentException ex) { LogUtils.LogException(ex); }
            catch (FormatException ex) { LogUtils.LogException(ex); }
            catch (System.InvalidCastException ex) { LogUtils.LogException(ex); }
            catch (System.InvalidOperationException ex) { LogUtils.LogException(ex); }
            catch (SqlException ex) { LogUtils.LogException(ex); }
            catch (System.Configuration.ConfigurationErrorsException ex) { LogUtils.LogException(ex); }
            catch (System.OverflowException ex) { LogUtils.LogException(ex); }
        }    
    }
}
