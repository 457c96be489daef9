using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using MimeZo.Models;
using MimeZo.Repository.Interfaces;

namespace MimeZo.Repository.Sql
{
    /// <summary>
    /// This class stores the per-printer compliance results of firmware policy audits. Every call
    /// opens its own connection from _dsn.
    /// </summary>
    public class AuditCheckDB : IAuditCheckDB
    {
        private string _dsn;
        XSqlHelper XDbSqlHelper;

        public AuditCheckDB(string Dsn)
        {
            _dsn = Dsn;
            XDbSqlHelper = new XSqlHelper(Dsn);
        }
        public List<AuditCheck> GetByPolicyId(int policyId)
        {
            List<AuditCheck> auditChecks = new List<AuditCheck>();

            SqlCommand cmd = new SqlCommand();
            cmd.Connection = new SqlConnection(_dsn);
            try
            {
                cmd.CommandText = "[printerUpgradeAuditCheck_GetByPolicyId]";
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.Parameters.Add("@puac_pufpID", System.Data.SqlDbType.Int).Value = policyId;

                cmd.Connection.Open();
                using (SqlDataReader rdr = cmd.ExecuteReader())
                {
                    while (rdr.Read())
                    {
                        AuditCheck auditCheck = new AuditCheck();

                        auditCheck.AuditCheckId = Convert.ToInt32(rdr["puac_id"].ToString());
                        auditCheck.PrinterId = Convert.ToInt32(rdr["puac_printerId"].ToString());
                        // Convert.ToBoolean accepts the bit column directly but throws on DBNull.
                        auditCheck.InCompliance = Convert.ToBoolean(rdr["puac_inCompliance"]);
                        auditCheck.PrinterUpgradeFirmwarePolicyId = Convert.ToInt32(rdr["puac_pufpID"].ToString());
                        auditCheck.DeviceFirmware = rdr["puac_deviceFirmware"].ToString();
                        // puac_groups is kept as a plain string, and a NULL value becomes "".
                        auditCheck.Groups = rdr["puac_groups"].ToString();
                        auditChecks.Add(auditCheck);
                    }
                }
                return auditChecks;
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                if (cmd.Connection.State == ConnectionState.Open)
                {
                    cmd.Connection.Close();
                }
            }
        }
        public void Save(AuditCheck model)
        {
            SqlCommand cmd = new SqlCommand();
            cmd.Connection = new SqlConnection(_dsn);
            cmd.CommandText = "[printerUpgradeAuditCheck_Insert]";
            cmd.CommandType = System.Data.CommandType.StoredProcedure;
            cmd.Parameters.Add("@puac_printerId", SqlDbType.Int).Value = model.PrinterId;
            cmd.Parameters.Add("@puac_Incompliance", SqlDbType.Bit).Value = model.InCompliance;
            cmd.Parameters.Add("@puac_pufpID", SqlDbType.Int).Value = model.PrinterUpgradeFirmwarePolicyId;
            cmd.Parameters.Add("@puac_deviceFirmware", SqlDbType.NVarChar).Value = model.DeviceFirmware;

            // DateTime.MinValue and new DateTime() are the same value, so this is a single check
            // for an unset date. An unset date is sent without a value rather than as year 1,
            // which is outside the SQL datetime range.
            if (model.TransactionDate != DateTime.MinValue && model.TransactionDate != new DateTime())
            {
                cmd.Parameters.Add("@puac_TransactionDate", SqlDbType.DateTime).Value = model.TransactionDate;
            }
            else
            {
                // A null Value on a SqlParameter means no value is supplied, unlike DBNull.Value.
                // The procedure then behaves as though the argument were omitted and uses its
                // default, failing if the parameter has none.
                cmd.Parameters.Add("@puac_TransactionDate", SqlDbType.DateTime).Value = null;
            }

            cmd.Connection.Open();
            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (cmd.Connection.State == ConnectionState.Open)
                {
                    cmd.Connection.Close();
                }
            }
        }
        public void DeleteByPolicyId(int policyId)
        {
            SqlCommand cmd = new SqlCommand();
            cmd.Connection = new SqlConnection(_dsn);
            cmd.CommandText = "[printerUpgradeAuditCheck_DeleteByPolicyId]";
            cmd.CommandType = System.Data.CommandType.StoredProcedure;
            // The parameter name here has no underscores, unlike the other audit procedures. It
            // must match the procedure's own declaration.
            cmd.Parameters.Add("@puacPufpId", SqlDbType.Int).Value = policyId;
            cmd.Connection.Open();
            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (cmd.Connection.State == ConnectionState.Open)
                {
                    cmd.Connection.Close();
                }
            }
        }

        /// <summary>
        /// This updates the existing audit row for the policy and printer pair with the newly read
        /// firmware and compliance flag. Save is the method that adds new rows.
        /// </summary>
        public void UpdateComplianceStatus(int policyId, int printerId, string firmwareLevel, bool isCompliant)
        {
            SqlCommand cmd = new SqlCommand();
            cmd.Connection = new SqlConnection(_dsn);
            cmd.CommandText = "[PrinterUpgradeAuditCheck_UpdateCompliance]";
            cmd.CommandType = System.Data.CommandType.StoredProcedure;
            cmd.Parameters.Add("@policyId", SqlDbType.Int).Value = policyId;
            cmd.Parameters.Add("@printerId", SqlDbType.Int).Value = printerId;
            cmd.Parameters.Add("@puac_deviceFirmware", SqlDbType.NVarChar).Value = firmwareLevel;
            cmd.Parameters.Add("@puac_inCompliance", SqlDbType.Bit).Value = isCompliant;
            cmd.Connection.Open();
            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (cmd.Connection.State == ConnectionState.Open)
                {
                    cmd.Connection.Close();
                }
            }
        }
    }
}
