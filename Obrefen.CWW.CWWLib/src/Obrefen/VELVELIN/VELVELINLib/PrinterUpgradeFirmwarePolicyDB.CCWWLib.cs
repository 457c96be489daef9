using System.Data;
using System.Collections.Generic;
using System;
using System.Data.SqlClient;

namespace Obrefen.CWW.CWWLib;

/// <summary>
/// Summary description for PrinterUpgradeFirmwarePolicyDB.
/// </summary>
public class PrinterUpgradeFirmwarePolicyDB : BaseDB, IPrinterUpgradeFirmwarePolicyDB
{
    /// <summary>
    /// Back-end implementation picked once in the constructor; every interface member below
    /// forwards to it, so it must be set before any call.
    /// </summary>
    IPrinterUpgradeFirmwarePolicyDB printerUpgradeFirmwarePolicyDB;

    #region Constructors
    public PrinterUpgradeFirmwarePolicyDB(string Dsn)
        : base(Dsn)
    {
        // CreateDatabaseObject chooses between the SQL Server and the compact type; the "as" cast
        // leaves this null if the chosen type does not implement the interface, and every later
        // call would then throw.
        printerUpgradeFirmwarePolicyDB = CreateDatabaseObject(typeof(Sql.PrinterUpgradeFirmwarePolicyDB), typeof(SqlCe.PrinterUpgradeFirmwarePolicyDB)) as IPrinterUpgradeFirmwarePolicyDB;
    }

    #endregion

    #region IPrinterUpgradeFirmwarePolicyDB Members

    public IDataReader GetById(int policyId)
    {
        return printerUpgradeFirmwarePolicyDB.GetById(policyId);
    }

    public IDataReader GetAuditNotificateionByPolicyID(int policyId)
    {
        return printerUpgradeFirmwarePolicyDB.GetAuditNotificateionByPolicyID(policyId);
    }

    public IDataReader GetTaskByPolicyId(int policyId)
    {
        return printerUpgradeFirmwarePolicyDB.GetTaskByPolicyId(policyId);
    }


    /// <summary>
    /// Builds a policy from the reader. When no row matches, the returned object keeps its default
    /// values rather than being null, so callers cannot tell a missing policy from an empty one.
    /// </summary>
    public FirmwarePolicy GetFirmwarePolicyById(int policyId)
    {
        FirmwarePolicy fro = new FirmwarePolicy();
        using (IDataReader rdr = printerUpgradeFirmwarePolicyDB.GetById(policyId))
        {
            // The loop overwrites each field per row, so if several rows come back the last row
            // wins.
            while (rdr.Read())
            {
                // Numeric and boolean columns go through ToString first, so a DBNull becomes an
                // empty string and Convert then throws a FormatException; those columns must never
                // be null.
                fro.FirmwarePolicyID = Convert.ToInt32(rdr["pufp_id"].ToString());
                fro.PolicyStatus = Convert.ToInt32(rdr["pufp_status"].ToString());
                fro.PolicyName = rdr["pufp_policyName"].ToString();
                fro.Enabled = Convert.ToBoolean(rdr["pufp_enabled"].ToString());
                fro.PolicyType = Convert.ToInt32(rdr["pufp_policyType"].ToString());
                fro.MatchType = Convert.ToInt32(rdr["pufp_matchType"].ToString());
                fro.TargetComplianceVersion = rdr["pufp_complianceVersion"].ToString();
                // Date columns are guarded: a null or empty value becomes DateTime.MinValue via
                // new DateTime() instead of throwing.
                fro.CreatedDate = (Convert.ToString(rdr["pufp_createDate"]) != "") ? Convert.ToDateTime(rdr["pufp_createDate"].ToString()) : new DateTime();
                fro.BindPolicyWithGroups = Convert.ToBoolean(rdr["pufp_bindToGroups"].ToString());
                fro.LastUpdateDate = (Convert.ToString(rdr["pufp_lastUpdateDate"]) != "") ? Convert.ToDateTime(rdr["pufp_lastUpdateDate"].ToString()) : new DateTime();
                fro.LastUpdateUser = rdr["pufp_lastUpdateUser"].ToString();
                fro.LastEnforcementStartDate = (Convert.ToString(rdr["pufp_lastEnforceStartDate"]) != "") ? Convert.ToDateTime(rdr["pufp_lastEnforceStartDate"].ToString()) : new DateTime();
                fro.LastEnforcementEndDate = (Convert.ToString(rdr["pufp_lastEnforceEndDate"]) != "") ? Convert.ToDateTime(rdr["pufp_lastEnforceEndDate"].ToString()) : new DateTime();
                fro.HoldAutoUpgrade = Convert.ToBoolean(rdr["pufp_holdAutoUpdate"].ToString());
                fro.CheckStartTime = (Convert.ToString(rdr["pufp_checkStartTime"]) != "") ? Convert.ToDateTime(rdr["pufp_checkStartTime"].ToString()) : new DateTime();
                fro.Description = rdr["pufp_description"].ToString();
                fro.ManufacturerID = Convert.ToInt32(rdr["pufp_manufacturerID"].ToString());
                fro.ModelSelectExact = Convert.ToBoolean(rdr["pufp_modelSelectExact"].ToString());
                fro.ModelSelectString = rdr["pufp_modelSelectString"].ToString();
                fro.EnableVersionRange = Convert.ToBoolean(rdr["pufp_enableVerRange"].ToString());
                fro.MinFirmwareType = Convert.ToInt32(rdr["pufp_minFirmwareType"].ToString());
                fro.MinFirmwareValue = rdr["pufp_minFirmwareValue"].ToString();
                fro.MaxFirmwareType = Convert.ToInt32(rdr["pufp_maxFirmwareType"].ToString());
                fro.MaxFirmwareValue = rdr["pufp_maxFirmwareValue"].ToString();
                fro.DisplayInDashboard = Convert.ToBoolean(rdr["pufp_displayDashboard"].ToString());
                fro.UseDFDMethod = Convert.ToBoolean(rdr["pufp_useDFDMethod"].ToString());
                fro.UseHubandSpokeMode = Convert.ToBoolean(rdr["pufp_useHubandSpokeMode"].ToString());
                // This column carries the task prefix, not the policy prefix, so the reader behind
                // GetById must include the task's scheduled time, or the indexer throws.
                fro.ScheduleTime = (Convert.ToString(rdr["pt_scheduledTime"]) != "") ? Convert.ToDateTime(rdr["pt_scheduledTime"].ToString()) : new DateTime(); 
                fro.EnableFirmwarePatch = Convert.ToBoolean(rdr["pufp_enableFirmwarePatch"].ToString());
                // Convert.ToString turns DBNull into an empty string, so this field never fails on
                // null, unlike the ToString-based booleans above.
                fro.FirmwarePatchVersion = Convert.ToString(rdr["pufp_firmwarePatchVersion"]);
            }
        }
        return fro;
    }

    /// <summary>
    /// Same pattern as the policy read: with no matching notice an all-default object comes back,
    /// and with several rows the last row wins.
    /// </summary>
    public FirmwareAuditNotifiction GetFirmwareAuditNotificateionByPolicyID(int policyId)
    {
        FirmwareAuditNotifiction fro = new FirmwareAuditNotifiction();
        using (IDataReader rdr = printerUpgradeFirmwarePolicyDB.GetAuditNotificateionByPolicyID(policyId))
        {
            while (rdr.Read())
            {
                // Convert on the raw value throws InvalidCastException on DBNull for the int and
                // bool columns; only the string columns tolerate null here.
                fro.AttachmentFormat = Convert.ToInt32(rdr["puan_attachmentFormat"]);
                fro.AuditNotificationId = Convert.ToInt32(rdr["puan_id"]);
                fro.AutomaticSubject = Convert.ToInt32(rdr["puan_automaticSubject"]);
                fro.CustomBodyText = Convert.ToString(rdr["puan_customBodyText"]);
                fro.CustomBodyType = Convert.ToInt32(rdr["puan_customBodyType"]);
                fro.CustomSubject = Convert.ToString(rdr["puan_customSubject"]);
                fro.DevicesAreOutOfCompliance = Convert.ToBoolean(rdr["puan_DevicesAreOutOfComplianceEnabled"]);
                fro.EmailAddresses = Convert.ToString(rdr["puan_emailAddresses"]);
                fro.EmailNotificationEnabled = Convert.ToBoolean(rdr["puan_emailNotificationEnabled"]);
                fro.PrinterUpgradeFirmwarePolicyId = Convert.ToInt32(rdr["puan_pufpID"]);
                fro.ResultAsAttachment = Convert.ToBoolean(rdr["puan_resultAsAttachment"]);
            }
        }
        return fro;
    }

    /// <summary>
    /// This method and the setters below talk to SqlClient directly, so they always target a full
    /// SQL Server and bypass the compact back end that the reads can use.
    /// </summary>
    public void SetPolicyStatus(int status, int policyId)
    {
        using (SqlConnection sqlConn = new SqlConnection(this.Dsn))
        {
            SqlCommand cmd = new SqlCommand("printerUpgradeFirmwarePolicy_setStatusById", sqlConn);
            cmd.Parameters.AddWithValue("@pufp_status", status);
            cmd.Parameters.AddWithValue("@pufp_id", policyId);
            // Each write allows 90 seconds instead of the SqlCommand default of 30.
            cmd.CommandTimeout = 90;
            cmd.CommandType = CommandType.StoredProcedure;

            cmd.Connection.Open();
            cmd.ExecuteNonQuery();
            // The using block disposes the connection even if ExecuteNonQuery throws, so the
            // explicit Close only matters on success.
            cmd.Connection.Close();
        }
    }

    public void SetPolicyEnforceEndDate(DateTime date, int policyId)
    {
        using (SqlConnection sqlConn = new SqlConnection(this.Dsn))
        {
            SqlCommand cmd = new SqlCommand("printerUpgradeFirmwarePolicy_setEnforceEndDateById", sqlConn);
            cmd.Parameters.AddWithValue("@pufp_enforceEndDate", date);
            cmd.Parameters.AddWithValue("@pufp_id", policyId);
            cmd.CommandTimeout = 90;
            cmd.CommandType = CommandType.StoredProcedure;

            cmd.Connection.Open();
            cmd.ExecuteNonQuery();
            cmd.Connection.Close();
        }
    }

    public void SetPolicyTransactionDate(DateTime date, int policyId)
    {
        using (SqlConnection sqlConn = new SqlConnection(this.Dsn))
        {
            SqlCommand cmd = new SqlCommand("printerUpgradeFirmwarePolicy_setTransactionDateById", sqlConn);
            // Parameters use the puac prefix rather than pufp, matching the names this procedure
            // declares; renaming them breaks the call.
            cmd.Parameters.AddWithValue("@puac_TransactionDate", date);
            cmd.Parameters.AddWithValue("@puac_pufpID", policyId);
            cmd.CommandTimeout = 90;
            cmd.CommandType = CommandType.StoredProcedure;

            cmd.Connection.Open();
            cmd.ExecuteNonQuery();
            cmd.Connection.Close();
        }
    }

    public void SetPolicyEnforceStartDate(DateTime date, int policyId)
    {
        using (SqlConnection sqlConn = new SqlConnection(this.Dsn))
        {
            SqlCommand cmd = new SqlCommand("printerUpgradeFirmwarePolicy_setEnforceStartDateById", sqlConn);
            cmd.Parameters.AddWithValue("@pufp_enforceStartDate", date);
            cmd.Parameters.AddWithValue("@pufp_id", policyId);
            cmd.CommandTimeout = 90;
            cmd.CommandType = CommandType.StoredProcedure;

            cmd.Connection.Open();
            cmd.ExecuteNonQuery();
            cmd.Connection.Close();
        }
    }

    /// <summary>
    /// Inline SQL rather than a stored procedure: stamps the same end time on every task of the
    /// policy, and zero rows are touched when the policy has no tasks.
    /// </summary>
    public void SetPolicyTasksEndDate(DateTime date, int policyId)
    {
        using (SqlConnection sqlConn = new SqlConnection(this.Dsn))
        {
            SqlCommand cmd = new SqlCommand("Update printerUpgradeTasks set pt_EndTime=@pufp_enforceEndDate Where pt_pufpID=@pufp_id", sqlConn);
            cmd.Parameters.AddWithValue("@pufp_enforceEndDate", date);
            cmd.Parameters.AddWithValue("@pufp_id", policyId);
            cmd.CommandTimeout = 90;
            cmd.CommandType = CommandType.Text;

            cmd.Connection.Open();
            cmd.ExecuteNonQuery();
            cmd.Connection.Close();
        }
    }

    /// <summary>
    /// Returns an empty string when no policy matches, which callers cannot distinguish from a
    /// blank name.
    /// </summary>
    public string GetFirmwarePolicyNameById(int policyId)
    {
        string policyName = string.Empty;
        using (IDataReader rdr = printerUpgradeFirmwarePolicyDB.GetById(policyId))
        {
            while (rdr.Read())
            {
                policyName = rdr["pufp_policyName"].ToString();
                
            }
        }

        return policyName;
    }

    /// <summary>
    /// Empty string on no match or a null token, since ToString on DBNull yields an empty string.
    /// </summary>
    public string GetDFDSharingTokenById(int policyId)
    {
        string returnValue = string.Empty;
        using (IDataReader rdr = printerUpgradeFirmwarePolicyDB.GetById(policyId))
        {
            while (rdr.Read())
            {
                returnValue = rdr["pufp_dfdSharingToken"].ToString();
            }
        }

        return returnValue;
    }

    public bool GetUseDFDMethodByTask(int taskId)
    {
        return printerUpgradeFirmwarePolicyDB.GetUseDFDMethodByTask(taskId);
    }

    public System.Data.DataTable GetPrinterCountbySubnets(int policyId)
    {
        return printerUpgradeFirmwarePolicyDB.GetPrinterCountbySubnets(policyId);
    }

    public void SetHubandSpokes(int policyId, int printerId, bool isHubDevice, int hubDeviceId)
    {
        printerUpgradeFirmwarePolicyDB.SetHubandSpokes(policyId, printerId, isHubDevice, hubDeviceId);
    }

    public List<int> GetExistingHubs(int policyId, string printerIds)
    {        
        return printerUpgradeFirmwarePolicyDB.GetExistingHubs(policyId, printerIds);
    }

    public long GetDeviceStatusByPrinterID(int printerId)
    {
        return printerUpgradeFirmwarePolicyDB.GetDeviceStatusByPrinterID(printerId);
    }

    public bool GetIsSelectedDeviceHub(int printerID, int policyID)
    {
        return printerUpgradeFirmwarePolicyDB.GetIsSelectedDeviceHub(printerID, policyID);
    }

    public string GetHubDeviceInfo(int printerID, int policyID)
    {
        return printerUpgradeFirmwarePolicyDB.GetHubDeviceInfo(printerID, policyID);
    }

    public FirmwarePolicy GetAdvancedSchedulingSettings(int policyId)
    {
        return printerUpgradeFirmwarePolicyDB.GetAdvancedSchedulingSettings(policyId);
    }


    public List<int> GetPolicyPrintersByID(int policyId)
    {        
        return printerUpgradeFirmwarePolicyDB.GetPolicyPrintersByID(policyId);
    }
    public void DeletePolicyPrintersByID(int policyId)
    {
        printerUpgradeFirmwarePolicyDB.DeletePolicyPrintersByID(policyId);
    }
    public void SavePolicyPrinter(int policyId, int printerId)
    {
        printerUpgradeFirmwarePolicyDB.SavePolicyPrinter( policyId,  printerId);
    }
    #endregion

}
