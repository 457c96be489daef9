using System;
using System.Diagnostics;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using Obrefen.CWW.CWWLib.Sql;
using System.Collections.Generic;

namespace Obrefen.CWW.CWWLib
{

    /// <summary>
    /// Config set task storage. Only GetAll goes through the engine-specific tasksDB; every other
    /// member calls SQL Server directly through Dsn.
    /// </summary>
    public class ConfigSetTasksDB : BaseDB
    {
        IConfigSetTasksDB tasksDB;
        public ConfigSetTasksDB(string Dsn)
            : base(Dsn)
        {
            tasksDB = CreateDatabaseObject(typeof(Obrefen.CWW.CWWLib.Sql.ConfigSetTasksDB), typeof(Obrefen.CWW.CWWLib.SqlCe.ConfigSetTasksDB), null) as IConfigSetTasksDB;
        }
        /// <summary>
        /// Get DataReader for the config set task specified
        /// </summary>
        /// <param name="configSetTasksID">ID of configSetTask specified</param>
        /// <returns>DataReader containing the config set task</returns>
        public IDataReader Get(int configSetTasksID)
        {
            // On any of the caught exceptions the error goes to the event log and null is
            // returned, so callers must check for null. The returned reader holds its connection
            // open until disposed.
            SqlDataReader dr = null;

            try
            {
                SqlParameter[] p = new SqlParameter[] { new SqlParameter("@TaskId", configSetTasksID) };
                dr = SqlHelper.ExecuteReader(Dsn, CommandType.StoredProcedure, "configSetTasks_GetTaskByID", p);
            }
           
            #region Exceptions
            catch (ArgumentException ae)
            {
                EventLog.WriteEntry("ConfigSetTasksDB", ae.ToString());
            }
            catch (ObjectDisposedException ode)
            {
                EventLog.WriteEntry("ConfigSetTasksDB", ode.ToString());
            }
            catch (InvalidOperationException ioe)
            {
                EventLog.WriteEntry("ConfigSetTasksDB", ioe.ToString());
            }
            catch (InvalidCastException ice)
            {
                EventLog.WriteEntry("ConfigSetTasksDB", ice.ToString());
            }
            catch (SqlException se)
            {

                EventLog.WriteEntry("ConfigSetTasksDB", se.ToString());
            }
            catch (ConfigurationErrorsException cee)
            {
                EventLog.WriteEntry("ConfigSetTasksDB", cee.ToString());

            }
            catch (System.IO.IOException ie)
            {
                EventLog.WriteEntry("ConfigSetTasksDB", ie.ToString());

            }
            #endregion
            return dr;


        }

        public IDataReader GetAll()
        {
            return tasksDB.GetAll();
        }


#region SDK functions

    public int Delete(int configSetTasksId)
        {
            SqlParameter[] p = new SqlParameter[] { new SqlParameter("@configSetTasksId", configSetTasksId) };
            return SqlHelper.ExecuteNonQuery(Dsn, CommandType.StoredProcedure, "configSetTasks_Delete", p);
        }

        public int UpdateOrder()
        {
            return SqlHelper.ExecuteNonQuery(Dsn, CommandType.StoredProcedure, "configSetTasks_OrderTasksAfterDelete");
        }

        public int UpdateOrder(int configSetTasksId, int order)
        {
            SqlParameter[] p = new SqlParameter[] { new SqlParameter("@configSetTasksId", configSetTasksId), new SqlParameter("@orderTask", order)};
            return SqlHelper.ExecuteNonQuery(Dsn, CommandType.StoredProcedure, "configSetTasks_UpdateOrder", p);
        }

        public int DeleteByConfigSetId(int configSetId)
        {
            SqlParameter[] p = new SqlParameter[]{new SqlParameter("@configSetId", configSetId)};
            return SqlHelper.ExecuteNonQuery(Dsn, CommandType.StoredProcedure, "configSetTasks_DeleteByConfigSetId", p);
        }

        public int DeletePendingTasksByConfigSetId(int configSetId)
        {
            SqlParameter returnValue = new SqlParameter("@ReturnValue", DbType.Int32);
            returnValue.Direction = ParameterDirection.ReturnValue;
            SqlParameter[] p = new SqlParameter[] { returnValue, new SqlParameter("@configSetId", configSetId) };
            SqlHelper.ExecuteNonQuery(Dsn, CommandType.StoredProcedure, "configSetTasks_DeletePendingByConfigSetId", p);
            // The stored procedure's RETURN value is read from p[0], so the return-value parameter
            // must stay first in the array.
            return Convert.ToInt32(p[0].Value );
        }

        public int GetStatus(int configSetTasksId)
        {
            SqlParameter returnValue = new SqlParameter("@ReturnValue", DbType.Int32);
            returnValue.Direction = ParameterDirection.ReturnValue;
            SqlParameter[] spArray = new SqlParameter[] { returnValue, new SqlParameter("@configSetTasksId", configSetTasksId) } ;
  
            SqlHelper.ExecuteNonQuery(Dsn, CommandType.StoredProcedure, "configSetTasks_GetStatusById", spArray);

            return Convert.ToInt32(spArray[0].Value);
        }

        public int StopConfigSetTasks(int configSetId, int runningStatus, int stoppedStatus, int pendingStatus)
        {
            SqlParameter returnValue = new SqlParameter("@ReturnValue", DbType.Int32);
            returnValue.Direction = ParameterDirection.ReturnValue;

            // @configSetTaskId is given configSetId. The order of the other parameters does not
            // matter, since they are bound by name; only p[0] is read back.
            SqlParameter[] spArray = new SqlParameter[] { returnValue, 
            new SqlParameter("@configSetTaskId", configSetId),
            new SqlParameter("@stoppedStatus", stoppedStatus),
            new SqlParameter("@runningStatus", runningStatus),
            new SqlParameter("@pendingStatus", pendingStatus) };

            int ret = SqlHelper.ExecuteNonQuery(Dsn, CommandType.StoredProcedure, "configSetTasks_StopProcess", spArray);

            return Convert.ToInt32(spArray[0].Value);
        }

        public string GetAllTaskID()
        {
            // Builds a comma-separated list of non-deleted task ids in task order, for example
            // "3,7,12". It returns "" when no rows exist.
            string result = "";

            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                conn.Open();

                SqlCommand cmd = new SqlCommand("SELECT cst_id FROM configSetTasks WHERE cst_deleteDate IS NULL ORDER  BY cst_taskorder ASC", conn);
                using (SqlDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        result = result + reader.GetInt32(0).ToString() + ",";
                    }
                    // Drops the trailing comma added after the last id.
                    if (result.Length > 0)
                        result = result.Substring(0, result.Length - 1);
                }
            }

            return result;
        }

        public int IsTaskRunning()
        {
            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                using (SqlCommand cmd = new SqlCommand("configSetTasks_IsTaskRunning", conn))
                {
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.CommandTimeout = 30;

                    cmd.Connection.Open();

                    // ExecuteScalar reads the first column of the first row the procedure selects.
                    // The same applies in GetTaskIdByStatus.
                    int result = Convert.ToInt32(cmd.ExecuteScalar());

                    cmd.Connection.Close();

                    return result;
                }
            }
        }

        public int GetTaskIdByStatus(int status)
        {
            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                using (SqlCommand cmd = new SqlCommand("configSetTasks_GetTaskIdByStatus", conn))
                {
                    cmd.CommandType = CommandType.StoredProcedure;

                    cmd.Parameters.Add(new SqlParameter("@status", SqlDbType.Int)).Value = status;
                    cmd.CommandTimeout = 30;

                    cmd.Connection.Open();

                    int result = Convert.ToInt32(cmd.ExecuteScalar());

                    cmd.Connection.Close();

                    return result;
                }
            }
        }

        public bool DoesConfigSetExist(int configSetId)
        {
            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                using (SqlCommand cmd = new SqlCommand("configSetTasks_ConfigSetExist", conn))
                {
                    SqlParameter p = new SqlParameter("@ReturnValue", SqlDbType.Int);
                    p.Direction = ParameterDirection.ReturnValue;

                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.CommandTimeout = 30;
                    cmd.Parameters.Add(p);
                    cmd.Parameters.Add(new SqlParameter("@configSetId", configSetId));

                    cmd.Connection.Open();

                    cmd.ExecuteNonQuery();

                    // Any non-zero RETURN value counts as true.
                    bool result = System.Convert.ToBoolean(cmd.Parameters["@ReturnValue"].Value);

                    cmd.Connection.Close();

                    return result;
                }
            }
        }

        public bool RebootDevice(int taskId)
        {
            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                using (SqlCommand cmd = new SqlCommand("configSetTasks_GetRebootableStatusById", conn))
                {
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add(new SqlParameter("@configSetTaskId", taskId));
                    cmd.CommandTimeout = 30;

                    cmd.Connection.Open();

                    // The direct cast throws if the procedure returns no row (null) or a non-bit
                    // value.
                    bool result = (bool)cmd.ExecuteScalar();

                    cmd.Connection.Close();

                    return result;
                }
            }
        }

        /// <summary>
        /// Returns -1 and DateTime.MaxValue when no pending task exists. If parsing a column fails,
        /// TryParse sets that output to 0 or DateTime.MinValue.
        /// </summary>
        public int GetEarliestPendingTask(out DateTime scheduledTime)
        {
            int taskId = -1;
            scheduledTime = DateTime.MaxValue;

            using (SqlDataReader reader = SqlHelper.ExecuteReader(Dsn, CommandType.StoredProcedure, "configSetTasks_GetEarliestPendingTask"))
            {
                if (reader.Read())
                {
                    Int32.TryParse(reader["cst_id"].ToString(), out taskId);
                    DateTime.TryParse(reader["cst_scheduleTime"].ToString(), out scheduledTime);
                }
            }

            return taskId;
        }

        public int SetStartTask(int taskId)
        {
            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                using (SqlCommand cmd = new SqlCommand("configSetTasks_SetStartTask", conn))
                {
                    SqlParameter p = new SqlParameter("@configSetTaskId", SqlDbType.Int);
                    p.Value = taskId;

                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.CommandTimeout = 30;
                    cmd.Parameters.Add(p);

                    cmd.Connection.Open();

                    int result = cmd.ExecuteNonQuery();

                    cmd.Connection.Close();

                    return result;
                }
            }
        }


        public int ClearQueued(int taskId)
        {
            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                using (SqlCommand cmd = new SqlCommand("configSetTasks_ClearQueued", conn))
                {
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.CommandTimeout = 30;
                    cmd.Parameters.Add(new SqlParameter("@configSetTaskId", taskId));

                    cmd.Connection.Open();

                    int result = cmd.ExecuteNonQuery();

                    cmd.Connection.Close();

                    return result;
                }
            }
        }

        public int SetStartIdleTask(int taskId)
        {
            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                using (SqlCommand cmd = new SqlCommand("configSetTasks_SetStartIdleTask", conn))
                {

                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.CommandTimeout = 30;
                    cmd.Parameters.Add(new SqlParameter("@configSetTaskId", taskId));

                    cmd.Connection.Open();

                    int result = cmd.ExecuteNonQuery();

                    cmd.Connection.Close();

                    return result;
                }
            }
        }

        public int SetReStartTask(int taskId)
        {
            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                using (SqlCommand cmd = new SqlCommand("configSetTasks_SetReStartTask", conn))
                {

                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.CommandTimeout = 30;
                    cmd.Parameters.Add(new SqlParameter("@configSetTaskId", taskId));

                    cmd.Connection.Open();

                    int result = cmd.ExecuteNonQuery();

                    cmd.Connection.Close();

                    return result;
                }
            }
        }

        public int GetConfigSetIdByTaskId(int taskId)
        {
            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                using (SqlCommand cmd = new SqlCommand("configSetTasks_GetConfigIdByTaskId", conn))
                {
                    SqlParameter p = new SqlParameter("@taskId", taskId);

                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.CommandTimeout = 30;
                    cmd.Parameters.Add(p);

                    cmd.Connection.Open();

                    // The cast throws NullReferenceException when the task is not found.
                    int result = (int)cmd.ExecuteScalar();

                    cmd.Connection.Close();

                    return result;
                }
            }
        }

        public int GetConfigSetTypeByTaskId(int taskId)
        {
            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                using (SqlCommand cmd = new SqlCommand("configSetTasks_GetConfigTypeByTaskId", conn))
                {
                    SqlParameter p = new SqlParameter("@taskId", taskId);

                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.CommandTimeout = 30;
                    cmd.Parameters.Add(p);

                    cmd.Connection.Open();

                    int result = (int)cmd.ExecuteScalar();

                    cmd.Connection.Close();

                    return result;
                }
            }
        }

        public int UpdateProgress(int configTaskId, int status)
        {
            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                using (SqlCommand cmd = new SqlCommand("configSetTasks_UpdateProgress", conn))
                {

                    cmd.CommandTimeout = 30;
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add(new SqlParameter("@ConfigSetTaskId", configTaskId));
                    cmd.Parameters.Add(new SqlParameter("@Status", status));
                    // The status value is sent both as the status and as its string id.
                    cmd.Parameters.Add(new SqlParameter("@StatusStringID", status));

                    cmd.Connection.Open();

                    int result = cmd.ExecuteNonQuery();

                    cmd.Connection.Close();

                    return result;
                }
            }
        }

        public int GetWarningFailureCount(int configTaskId)
        {
            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                using (SqlCommand cmd = new SqlCommand("configurationPolicy_GetWarningFailureCount", conn))
                {

                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add(new SqlParameter("@cstd_configSetTasksID", configTaskId));
                    cmd.CommandTimeout = 30;
                    cmd.Connection.Open();

                    // The cast requires the procedure's first column to be an int and at least one
                    // row.
                    int result = (int)cmd.ExecuteScalar();

                    cmd.Connection.Close();

                    return result;
                }
            }
        }


        public int MarkForDelete(int configSetTasksId)
        {
            // The soft delete is stamped with the server's local time, not UTC.
            DateTime deleteDate = DateTime.Now;
            SqlParameter[] p = new SqlParameter[] { new SqlParameter("@configSetTasksId", configSetTasksId),  new SqlParameter("@configSetTasksDeleteDate", deleteDate)};
            return SqlHelper.ExecuteNonQuery(Dsn, CommandType.StoredProcedure, "configSetTasks_MarkForDelete", p);
        }
        public int UpdatePolicyForceEnforce(bool isForceEnforce, int policyID) {
            SqlParameter[] p = new SqlParameter[]{
                new SqlParameter("@IsForceEnforce" , isForceEnforce),
                new SqlParameter("@PolicyID", policyID)};
            return SqlHelper.ExecuteNonQuery(Dsn, CommandType.StoredProcedure, "Policy_Configset_Update_ForceEnforce", p);
        }
        public int TurnOffPolicySelectedPrinterEnforce(int policyID)
        {
            SqlParameter[] p = new SqlParameter[]{
                new SqlParameter("@IsSelectedDeviceEnForce" , false),
                new SqlParameter("@PolicyID", policyID)};
            return SqlHelper.ExecuteNonQuery(Dsn, CommandType.StoredProcedure, "Policy_Configset_Update_SelectedPrinterEnforce", p);
        }
        public int UpdatePolicyType(int cst_type,int policyID)
        {
            SqlParameter[] p = new SqlParameter[]{
                new SqlParameter("@cst_type", cst_type),
                new SqlParameter("@PolicyID", policyID)};
            // Writes directly to the table; PolicyID is matched against cst_id.
            string sql = @"UPDATE [configSetTasks]
	                    SET [configSetTasks].[cst_type] = @cst_type
	                    WHERE [configSetTasks].[cst_id] = @PolicyID";

            return SqlHelper.ExecuteNonQuery(Dsn, CommandType.Text, sql, p);
        }

        public bool CheckConflictConfigsetsInPolicy(int policyID)
        {
            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                using (SqlCommand cmd = new SqlCommand("[Policy_Get_ConflictConfigset_ByPolicyID]", conn))
                {

                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add(new SqlParameter("@PolicyID", policyID));
                    cmd.CommandTimeout = 30;
                    cmd.Connection.Open();

                    // The conflict flag stored below depends on the number of rows the procedure
                    // selects: 0 clears it, and any other value sets it. The method
                    // returns true only for a positive count.
                    int result = 0;
                    using (SqlDataReader reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                            result++;
                    }
                    cmd.Connection.Close();
                    if (result == 0)
                    {
                        UpdateConfigsetConflictStatus(policyID, 0);
                    }
                    else {
                        UpdateConfigsetConflictStatus(policyID, 1);
                    }
                    return (result > 0) ? true : false;
                }
            }
        }

        public void UpdateConfigsetConflictStatus(int policyID, int policyConflictStatus)
        {
            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                using (SqlCommand cmd = new SqlCommand("[Policy_Update_ConfigsetConflictStatus]", conn))
                {

                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add(new SqlParameter("@cst_policyConflictStatus", policyConflictStatus));
                    cmd.Parameters.Add(new SqlParameter("@PolicyID", policyID));
                    cmd.CommandTimeout = 30;
                    cmd.Connection.Open();

                    cmd.ExecuteNonQuery();
                    cmd.Connection.Close();
                }
            }
        }

        public bool CheckPolicyEnforcementAndSetForceEnforcement(int policyID) {
            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                using (SqlCommand cmd = new SqlCommand("Policy_CheckPolicyEnforcementAndSetForceEnforcement", conn))
                {
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add(new SqlParameter("@PolicyID", policyID));
                    SqlParameter outputPara = new SqlParameter();
                    
                    outputPara.Direction = ParameterDirection.Output;
                    outputPara.ParameterName = "@IsForceEnforcementEnabled";
                    outputPara.SqlDbType = SqlDbType.Bit;
                    // The procedure must set this output parameter; a DBNull value would make the
                    // bool cast throw.
                    outputPara.Value = false;

                    cmd.Parameters.Add(outputPara);                    
                    cmd.CommandTimeout = 30;
                    cmd.Connection.Open();
                    cmd.ExecuteNonQuery();
                    cmd.Connection.Close();
                    return (bool)outputPara.Value;
                }
            }
        }
        
        public void DeletePolicyConfigsetStatitics(int policyID)
        {
            string sql = @"DELETE FROM [Policy_Statitics_Configset] where [PolicyID] = @PolicyID";
            List<SqlParameter> spList = new List<SqlParameter>();
            spList.Add(new SqlParameter("@PolicyID", policyID));
            SqlUtils.ExecuteSQLNonQuery(Dsn, CommandType.Text, sql, spList);

        }
#endregion

    }

}
