namespace Obrefen.CWW.CWWLib.Sql
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;
    using MimeZo.SecurityProvider;
    using Obrefen.GALDELOR.RemoteDeviceManagement;

    /// <summary>
    /// Provides easy access to the PrinterAudit table
    /// </summary>
    internal class DeviceAuditDB : BaseDB, IDeviceAuditDB
    {
        public DeviceAuditDB(string Dsn)
            : base(Dsn)
        {
        }

        /// <summary>
        /// Gets all Device log entries for a printer.
        /// </summary>
        /// <param name="printerID">The printer ID</param>
        /// <returns>A list containing all the Device log entries.</returns>
        public List<DeviceAuditLog> Get(int printerID)
        {
            List<DeviceAuditLog> retval = new List<DeviceAuditLog>();
            try
            {
                string query = "SELECT A.*, B.p_UniqueID AS UniqueID FROM DeviceAuditLog A INNER JOIN printer B ON (A.PrinterID = B.p_printerID) WHERE (B.p_printerID = @PrinterID)";

                // The connection is disposed by the using block even when a query throws, so the
                // explicit Close below is only reached on success.
                using (SqlConnection _cn = new SqlConnection(Dsn))
                {
                    SqlCommand cmd = new SqlCommand(query, _cn);
                    cmd.Connection.Open();
                    cmd.Parameters.AddWithValue("@PrinterID", printerID);

                    // Each row is mapped through CreateFromDataReader, which needs the UniqueID
                    // alias from the join; a printer with no audit rows yields an empty list, not
                    // null.
                    using (IDataReader reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            retval.Add(CreateFromDataReader(reader));
                        }
                    }

                    cmd.Connection.Close();
                }
            }
            catch (SqlException e1)
            {
                Logger.logError(e1);
            }
            catch (System.ObjectDisposedException e1s)
            {
                Logger.logError(e1s);
            }
            catch (System.InvalidCastException e1i)
            {
                Logger.logError(e1i);
            }

            return retval;
        }

        /// <summary>
        /// Gets all Device log entries for a printer.
        /// </summary>
        /// <param name="printerUUID">The printer unique ID</param>
        /// <returns>A list containing all the Device log entries.</returns>
        public List<DeviceAuditLog> Get(Guid printerUUID)
        {
            List<DeviceAuditLog> retval = new List<DeviceAuditLog>();
            try
            {
                // Same join as the ID overload but filtered on the printer's unique ID, so an
                // unknown GUID simply returns an empty list.
                string query = "SELECT A.*, B.p_UniqueID AS UniqueID FROM DeviceAuditLog A INNER JOIN printer B ON (A.PrinterID = B.p_printerID) WHERE (B.p_UniqueID = @PrinterUUID)";

                using (SqlConnection _cn = new SqlConnection(Dsn))
                {
                    SqlCommand cmd = new SqlCommand(query, _cn);
                    cmd.Connection.Open();
                    cmd.Parameters.AddWithValue("@PrinterUUID", printerUUID);

                    using (IDataReader reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            retval.Add(CreateFromDataReader(reader));
                        }
                    }
                }

            }
            catch (SqlException e1)
            {
                Logger.logError(e1);
            }
            catch (System.ArgumentException e1)
            {
                Logger.logError(e1);
            }

            return retval;
        }

        /// <summary>
        /// Updates an audit log entry that already exists
        /// </summary>
        /// <param name="entry">The DeviceAuditLog information</param>
        /// <returns>True if Device log entry was updated</returns>
        private bool Update(DeviceAuditLog entry)
        {
            try
            {
                StringBuilder query = new StringBuilder();
                // PrinterID is resolved from the printer's unique ID inside SQL through
                // dbo.PrinterUUIDToID, so the entry only has to carry printerUUID.
                query.Append("UPDATE [DeviceAuditLog] SET [PrinterID] = dbo.PrinterUUIDToID(@PrinterUUID),");
                query.Append("[DeviceAuditActionType] = @DeviceAuditActionType,");
                query.Append("[DeviceAuditStatusType] = @DeviceAuditStatusType,");
                query.Append("[TaskName] = @TaskName,");
                query.Append("[ConfigSetName] = @ConfigSetName,");
                query.Append("[StartTime] = @StartTime,");
                query.Append("[EndTime] = @EndTime,");
                query.Append("[UserName] = @UserName,");
                query.Append("[OriginalFirmware] = @OriginalFirmware,");
                query.Append("[FinalFirmware] = @FinalFirmware ");
                query.Append("WHERE ([DeviceAuditLogID] = @DeviceAuditLogID)");

                // Use format string to get around the fact that SecDb has dollar signs
                string queryCorrected = "";
                SecurityCommonDb.FormatString(out queryCorrected, query.ToString(), true);

                using (SqlConnection _cn = new SqlConnection(Dsn))
                {
                    SqlCommand cmd = new SqlCommand(queryCorrected, _cn);
                    cmd.Connection.Open();

                    // Parameters are added after the connection opens; they are bound on
                    // execution, so the order does not matter.
                    CreateSqlParameters(cmd, entry);

                    cmd.ExecuteNonQuery();
                    _cn.Close();
                }

                // True means the statement ran, not that a row matched; an unknown
                // DeviceAuditLogID updates nothing and still returns true.
                return true;
            }
            catch (SqlException e1)
            {
                Logger.logError(e1);
                return false;
            }
            catch (System.InvalidOperationException e1)
            {
                Logger.logError(e1);
                return false;
            }
        }

        /// <summary>
        /// Inserts a new audit log entry
        /// </summary>
        /// <param name="entry">The DeviceAuditLog information to be inserted</param>
        /// <returns>True if the Device log entry was inserted</returns>
        private bool Insert(DeviceAuditLog entry)
        {
            try
            {
                // A fresh GUID is written back onto the caller's entry before the insert, so the
                // entry carries its new ID even if the insert then fails.
                entry.auditID = System.Guid.NewGuid().ToString();
                string query = @"INSERT INTO [DeviceAuditLog] ([DeviceAuditLogID],[PrinterID],[DeviceAuditActionType],[DeviceAuditStatusType],[TaskName],[ConfigSetName],[StartTime],[EndTime],[UserName],[OriginalFirmware],[FinalFirmware]) 
                    VALUES (@DeviceAuditLogID, dbo.PrinterUUIDToID(@PrinterUUID), @DeviceAuditActionType, @DeviceAuditStatusType, @TaskName, @ConfigSetName, @StartTime, @EndTime, @UserName, @OriginalFirmware, @FinalFirmware);";

                using (SqlConnection _cn = new SqlConnection(Dsn))
                {
                    SqlCommand cmd = new SqlCommand(query, _cn);
                    cmd.Connection.Open();

                    CreateSqlParameters(cmd, entry);

                    cmd.ExecuteNonQuery();

                }

                return true;

            }
            catch (SqlException e1)
            {
                Logger.logError(e1);
                return false;
            }
            catch (System.InvalidOperationException e1)
            {
                Logger.logError(e1);
                return false;
            }
        }

        /// <summary>
        /// Converts a datarow from the DeviceAuditLog table into a DeviceAuditLog structure
        /// </summary>
        /// <param name="dr">The DataRow to convert</param>
        /// <returns>A DeviceAuditLog structure</returns>
        private DeviceAuditLog CreateFromDataReader(IDataReader dr)
        {
            DeviceAuditLog entry = new DeviceAuditLog();

            // Create the Entry from DataReader
            if (dr.GetOrdinal("DeviceAuditLogID") >= 0)
            {
                // GetOrdinal throws rather than returning a negative value when the column is
                // absent, so this check always passes when the column exists.
                entry.auditID = dr.GetGuid(dr.GetOrdinal("DeviceAuditLogID")).ToString();
            }
            entry.printerUUID = dr.GetGuid(dr.GetOrdinal("UniqueID")).ToString();
            // NULL action and status types map to enum value 0, so a stored NULL and a stored 0
            // read back the same.
            entry.actionType = dr.IsDBNull(dr.GetOrdinal("DeviceAuditActionType")) ? 0 : (AuditActionTypes)dr.GetInt32(dr.GetOrdinal("DeviceAuditActionType"));
            entry.statusType = dr.IsDBNull(dr.GetOrdinal("DeviceAuditStatusType")) ? 0 : (AuditStatusTypes)dr.GetInt32(dr.GetOrdinal("DeviceAuditStatusType"));
            entry.taskName = dr.IsDBNull(dr.GetOrdinal("TaskName")) ? null : dr.GetString(dr.GetOrdinal("TaskName"));
            entry.configSetName = dr.IsDBNull(dr.GetOrdinal("ConfigSetName")) ? null : dr.GetString(dr.GetOrdinal("ConfigSetName"));
            // NULL times come back as DateTime.MinValue, which CreateSqlParameters turns back into
            // NULL, so a read and save round trip keeps them NULL.
            entry.startTime = dr.IsDBNull(dr.GetOrdinal("StartTime")) ? DateTime.MinValue : dr.GetDateTime(dr.GetOrdinal("StartTime"));
            entry.endTime = dr.IsDBNull(dr.GetOrdinal("EndTime")) ? DateTime.MinValue : dr.GetDateTime(dr.GetOrdinal("EndTime"));
            entry.userName = dr.IsDBNull(dr.GetOrdinal("UserName")) ? null : dr.GetString(dr.GetOrdinal("UserName"));
            entry.originalFirmware = dr.IsDBNull(dr.GetOrdinal("OriginalFirmware")) ? null : dr.GetString(dr.GetOrdinal("OriginalFirmware"));
            entry.finalFirmware = dr.IsDBNull(dr.GetOrdinal("FinalFirmware")) ? null : dr.GetString(dr.GetOrdinal("FinalFirmware"));

            return entry;
        }

        /// <summary>
        /// Null strings are written as empty strings, so a saved null reads back as "" rather than
        /// null; only the two times are stored as NULL.
        /// </summary>
        private void CreateSqlParameters(SqlCommand cmd, DeviceAuditLog entry)
        {
            cmd.Parameters.AddWithValue("@DeviceAuditLogID", entry.auditID);
            cmd.Parameters.AddWithValue("@PrinterUUID", entry.printerUUID);
            cmd.Parameters.AddWithValue("@DeviceAuditActionType", (int)entry.actionType);
            cmd.Parameters.AddWithValue("@DeviceAuditStatusType", (int)entry.statusType);
            cmd.Parameters.AddWithValue("@TaskName", entry.taskName == null ? "" : entry.taskName);
            cmd.Parameters.AddWithValue("@ConfigSetName", entry.configSetName == null ? "" : entry.configSetName);
            if (entry.startTime == DateTime.MinValue)
            {
                cmd.Parameters.AddWithValue("@StartTime", DBNull.Value);
            }
            else
            {
                cmd.Parameters.AddWithValue("@StartTime", entry.startTime);
            }
            if (entry.endTime == DateTime.MinValue)
            {
                cmd.Parameters.AddWithValue("@EndTime", DBNull.Value);
            }
            else
            {
                cmd.Parameters.AddWithValue("@EndTime", entry.endTime);
            }
            cmd.Parameters.AddWithValue("@UserName", entry.userName == null ? "" : entry.userName);
            cmd.Parameters.AddWithValue("@OriginalFirmware", entry.originalFirmware == null ? "" : entry.originalFirmware);
            cmd.Parameters.AddWithValue("@FinalFirmware", entry.finalFirmware == null ? "" : entry.finalFirmware);
        }

        public DeviceAuditLog Get(Guid printerUUID, AuditActionTypes actionType)
        {
            DeviceAuditLog result = null;
            try
            {
                // TOP(1) with no ORDER BY: if several rows share the printer and action type,
                // which one is returned is not defined.
                string query = "SELECT TOP(1) A.*, B.p_UniqueID AS UniqueID FROM DeviceAuditLog A INNER JOIN printer B ON (A.PrinterID = B.p_printerID) WHERE ((B.p_UniqueID = @PrinterUUID) AND (A.DeviceAuditActionType = @ActionType))";

                using (SqlConnection _cn = new SqlConnection(Dsn))
                {
                    SqlCommand cmd = new SqlCommand(query, _cn);
                    cmd.Connection.Open();
                    cmd.Parameters.AddWithValue("@PrinterUUID", printerUUID);
                    cmd.Parameters.AddWithValue("@ActionType", (int)actionType);

                    using (IDataReader reader = cmd.ExecuteReader())
                    {
                        if (reader.Read())
                        {
                            result = CreateFromDataReader(reader);
                        }
                    }
                }

            }
            catch (SqlException e1)
            {
                Logger.logError(e1);
            }

            return result;
        }

        /// <summary>
        /// At most one row is kept per printer and action type unless the caller passes an auditID:
        /// an existing match is overwritten instead of a new row being added.
        /// </summary>
        public void Save(DeviceAuditLog entry)
        {
            if (!String.IsNullOrEmpty(entry.auditID))
            {
                // Call was passed a known ID
                Update(entry);
                return;
            }

            // new Guid throws on a null or malformed printerUUID, and this is not caught here.
            DeviceAuditLog existing = Get(new Guid(entry.printerUUID), entry.actionType);
            if (existing != null)
            {
                // This log already exists
                entry.auditID = existing.auditID;
                Update(entry);
                return;
            }

            // New entry
            Insert(entry);
        }
    }
}
