using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using Obrefen.CWW.CWWLib.Entities;

namespace Obrefen.CWW.CWWLib.Sql
{
    /// <summary>
    /// Data access for security policies, the printers they cover, audit log uploads and SIEM
    /// export data.
    /// </summary>
    internal class SecurityPolicyDB : BaseDB, Obrefen.CWW.CWWLib.interfaces.ISecurityPolicyDB
    {
        public SecurityPolicyDB(string Dsn)
            : base(Dsn)
        {
        }

        /// <summary>
        /// Get Security Policy By ID   
        /// </summary>
        /// <param name="policyID">Security Policy ID.</param>
        /// <returns>Fill in the datasets</returns>
        public IDataReader GetSecurityPolicyByID(int policyID)
        {
            return SqlHelper.ExecuteReader(Dsn, CommandType.StoredProcedure,
                "SecurityPolicy_GetSecurityPolicyByID", new SqlParameter("@sp_id", policyID));
        }

        /// <summary>
        /// Get Printers By PolicyID
        /// </summary>
        /// <param name="policyID">policyID</param>
        /// <returns>IDataReader</returns>
        public IDataReader GetPrintersByPolicyID(int policyID)
        {
            return SqlHelper.ExecuteReader(Dsn, CommandType.StoredProcedure,
                "SecurityPolicy_GetPrintersByPolicyID", new SqlParameter("@sp_id", policyID));
        }
        /// <summary>
        /// Update the status of a policy.
        /// </summary>
        /// <param name="policyID">Security Policy ID.</param>
        /// <param name="status">Status of the security policy.</param>
        public void UpdateStatus(int policyID, int status)
        {
            using (SqlConnection con = new SqlConnection(Dsn))
            {
                using (SqlCommand cmd = new SqlCommand("SecurityPolicy_UpdatePolicyStatus", con))
                {
                    cmd.Parameters.Add("@PolicyID", policyID);
                    cmd.Parameters.Add("@Status", status);
                    // The status time is the app server's local time, not the database clock.
                    cmd.Parameters.Add("@StatusTime", DateTime.Now);
                    cmd.CommandTimeout = 90;
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Connection.Open();
                    cmd.ExecuteNonQuery();
                    cmd.Connection.Close();
                }
            }
        }

        /// <summary>
        /// Update the status of a printer, 
        /// if all printers enforced then set the policy status to completed
        /// else set the policy status to enforcing.
        /// </summary>
        /// <param name="policyID">Security Policy ID.</param>
        /// <param name="status">Status of the security policy.</param>
        public void UpdatePrinterStatus(int policyID, int status, int printerID)
        {
            using (SqlConnection con = new SqlConnection(Dsn))
            {
                using (SqlCommand cmd = new SqlCommand("SecurityPolicy_UpdatePrinterStatus", con))
                {
                    cmd.Parameters.Add("@PolicyID", policyID);
                    cmd.Parameters.Add("@Status", status);
                    cmd.Parameters.Add("@printerID", printerID);
                    cmd.CommandTimeout = 90;
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Connection.Open();
                    cmd.ExecuteNonQuery();
                    cmd.Connection.Close();
                }
            }
        }

        /// <summary>
        /// Update the audit log status of a printer, 
        /// if all printers enforced then set the policy status to completed
        /// else set the policy status to enforcing.
        /// </summary>
        /// <param name="policyID">Security Policy ID.</param>
        /// <param name="status">Status of the security policy.</param>
        /// <param name="printerID">Printer ID</param>
        public void UpdatePrinterStatusForAuditLog(int policyID, int status, int printerID)
        {
            using (SqlConnection con = new SqlConnection(Dsn))
            {
                using (SqlCommand cmd = new SqlCommand("SecurityPolicy_UpdatePrinterStatusForAuditLog", con))
                {
                    cmd.Parameters.Add("@PolicyID", policyID);
                    cmd.Parameters.Add("@Status", status);
                    cmd.Parameters.Add("@printerID", printerID);
                    cmd.CommandTimeout = 90;
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Connection.Open();
                    cmd.ExecuteNonQuery();
                    cmd.Connection.Close();
                }
            }
        }

        /// <summary>
        /// Get Security Policy details By ID   
        /// </summary>
        /// <param name="policyID">Security Policy ID as specified in Policy GUI.</param>
        /// <returns>Fill in the datasets</returns>
        public IDataReader GetSecurityPolicyDetailsByID(int policyID)
        {
            return SqlHelper.ExecuteReader(Dsn, CommandType.StoredProcedure,
                "SecurityPolicy_GetPolicyById", new SqlParameter("@PolicyID", policyID));
        }

        //Return policy id for specified macaddress
        public int GetSecurityPolicyId(string macAddress)
        {
            using (SqlConnection con = new SqlConnection(Dsn))
            {
                using (SqlCommand cmd = new SqlCommand("SecurityPolicy_GetPolicyIdByMacAddress", con))
                {
                    cmd.Parameters.Add("@macAddress", macAddress);
                    cmd.CommandTimeout = 90;
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Connection.Open();
                    // Convert.ToInt32 turns a null result into 0, so an unknown MAC address
                    // returns 0; a DBNull result throws.
                    return Convert.ToInt32(cmd.ExecuteScalar());
                }
            }
        }

        /// <summary>
        /// Get SecurityPolicy ID for all policies  
        /// </summary>
        /// <returns>Fill in the datasets</returns>
        public IDataReader GetAllSecurityPolicyIds()
        {
            return SqlHelper.ExecuteReader(Dsn, CommandType.StoredProcedure,
                "SecurityPolicy_GetAllPolicyIds");
        }

        /// <summary>
        /// Gets the security audit log types.
        /// </summary>
        /// <returns>Returns Audit log types.</returns>
        public IDataReader GetSecurityAuditLogTypes()
        {
            return SqlHelper.ExecuteReader(Dsn, CommandType.StoredProcedure, "SecurityAuditLogType_GetAll");
        }

        /// <summary>
        /// Uploads the security audit log events sent by the device.
        /// </summary>
        /// <param name="dtAuditLogEvents">A data table holding the security audit log for a policy and printer.</param>
        public void UploadAuditLogEvents(DataTable dtAuditLogEvents)
        {
            using (SqlConnection con = new SqlConnection(Dsn))
            {
                using (SqlCommand cmd = new SqlCommand("SecurityAuditLogEvents_InsertAll", con))
                {
                    cmd.CommandTimeout = 90;
                    cmd.CommandType = CommandType.StoredProcedure;
                    // A structured parameter, so the columns of the DataTable have to match the
                    // table type that SecurityAuditLogEvents_InsertAll declares, in the same
                    // order.
                    cmd.Parameters.Add("@SecurityAuditLogs", SqlDbType.Structured).Value = dtAuditLogEvents;
                    cmd.Connection.Open();
                    cmd.ExecuteNonQuery();
                    cmd.Connection.Close();
                }
            }
        }

        /// <summary>
        /// Get Security Policy Status By ID   
        /// </summary>
        /// <param name="policyID">Security Policy ID as specified in Policy GUI.</param>
        /// <returns>Fill in the datasets</returns>
        public int GetSecurityPolicyStatusById(int policyID)
        {
            using (SqlConnection con = new SqlConnection(Dsn))
            {
                using (SqlCommand cmd = new SqlCommand("SecurityPolicy_GetSecurityPolicyStatusByID", con))
                {
                    cmd.Parameters.Add("@PolicyId", policyID);
                    cmd.CommandTimeout = 90;
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Connection.Open();
                    // A missing policy gives 0 through Convert.ToInt32(null), which cannot be told
                    // apart from a status of 0.
                    return Convert.ToInt32(cmd.ExecuteScalar());
                }
            }
        }

        /// <summary>
        /// Reading SIEM server details
        /// </summary>
        /// <param name="PolicyId">PolicyId</param>
        /// <returns>IDataReader</returns>
        public IDataReader GetSIEMServerSettings(int PolicyId)
        {
            return SqlHelper.ExecuteReader(Dsn, CommandType.StoredProcedure,
                "SecurityAudit_GetSIEMServerSettings", new SqlParameter("@PolicyID", PolicyId));
        }

        public void UpdateLastSuccessfuldate(int policyId, int PrinterId)
        {
            using (SqlConnection con = new SqlConnection(Dsn))
            {
                using (SqlCommand cmd = new SqlCommand("SecurityAudit_UpdateLastSuccessfuldate", con))
                {
                    cmd.Parameters.Add("@PolicyId", policyId);
                    cmd.Parameters.Add("@PrinterId", PrinterId);
                    cmd.CommandTimeout = 90;
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Connection.Open();
                    // The returned value is ignored; the connection is closed when the using block
                    // disposes it.
                    cmd.ExecuteScalar();
                }
            }
        }
        public DataTable GetSIEMServerExportEvents(int policyId, int PrinterId)
        {
            using (SqlConnection con = new SqlConnection(Dsn))
            {
                using (SqlCommand cmd = new SqlCommand("SecurityAudit_SIEMResultForExportbyPolicyId", con))
                {
                    SqlDataAdapter sqlDataAdap = new SqlDataAdapter();
                    DataTable dt = new DataTable();
                    cmd.Parameters.Add("@PolicyId", policyId);
                    cmd.Parameters.Add("@PrinterId", PrinterId);
                    cmd.CommandTimeout = 90;
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Connection.Open();
                    // Fill on the open connection leaves it open after the read; it is closed
                    // explicitly after.
                    sqlDataAdap.SelectCommand = cmd;
                    sqlDataAdap.Fill(dt);
                    cmd.Connection.Close();
                    return dt;
                }
            }
        }

        public void DeletePolicyPrinters(int policyID)
        {
            using (SqlConnection con = new SqlConnection(Dsn))
            {
                SqlCommand cmd = new SqlCommand("SecurityPolicy_DeletePrinters", con);
                // The parameter name ends in a space and is sent that way, so the procedure's
                // parameter name must match exactly.
                cmd.Parameters.AddWithValue("@policyID ", policyID);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandTimeout = 60;
                cmd.Connection.Open();
                cmd.ExecuteNonQuery();
                cmd.Connection.Close();
            }
        }
        public List<int> GetGroupsByPolicyId(int policyId)
        {
            List<int> groupIds = new List<int>();
            using (SqlConnection con = new SqlConnection(Dsn))
            {
                SqlCommand cmd = new SqlCommand("SecurityPolicy_GetGroupsByPolicyId", con);
                cmd.Parameters.AddWithValue("@policyID", policyId);
                cmd.CommandTimeout = 30;
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Connection.Open();
                using (IDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // A NULL spg_printerGroupId gives an empty string here and makes
                        // Convert.ToInt32 throw.
                        groupIds.Add(Convert.ToInt32(reader["spg_printerGroupId"].ToString()));
                    }
                }
                cmd.Connection.Close();
                return groupIds;
            }
        }
        /// <summary>
        /// Runs once per group; a policy with several groups needs one call for each group.
        /// </summary>
        public void SetPrintersByGroupAndPolicyId(int groupID, int policyId)
        {
            using (SqlConnection con = new SqlConnection(Dsn))
            {
                SqlCommand cmd = new SqlCommand("SecurityPolicy_InsertPrintersByGroup", con);
                // The same trailing space is in this parameter name as well.
                cmd.Parameters.AddWithValue("@policyID ", policyId);
                cmd.Parameters.AddWithValue("@groupId", groupID);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandTimeout = 60;
                cmd.Connection.Open();
                cmd.ExecuteNonQuery();
                cmd.Connection.Close();
            }
        }
    }
}
