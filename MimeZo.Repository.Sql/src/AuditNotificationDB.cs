using System;
using System.Data;
using System.Data.SqlClient;
using MimeZo.Models;
using MimeZo.Repository.Interfaces;

namespace MimeZo.Repository.Sql
{
    /// <summary>
    /// Repository for the email notification settings of a firmware audit policy.
    /// </summary>
    public class AuditNotificationDB : IAuditNotificationDB
    {
        private string _dsn;
        private XSqlHelper XDbSqlHelper;

        public AuditNotificationDB(string Dsn)
        {
            _dsn = Dsn;
            XDbSqlHelper = new XSqlHelper(Dsn);
        }

        /// <summary>
        /// Nullable string properties such as CustomSubject are assigned straight to Value, so null
        /// must be handled by the procedure or by the caller.
        /// </summary>
        public void Save(AuditNotification model)
        {
            SqlCommand comm = new SqlCommand();
            comm.Connection = new SqlConnection(_dsn);
            try
            {
                comm.CommandText = "[PrinterUpgradeAuditNotification_InsertFWPolicy]";
                comm.CommandType = System.Data.CommandType.StoredProcedure;
                comm.Parameters.Add("@puan_pufpID", System.Data.SqlDbType.Int).Value = model.PrinterUpgradeFirmwarePolicyId;
                comm.Parameters.Add("@puan_emailNotificationEnabled", System.Data.SqlDbType.Bit).Value = model.EmailNotificationEnabled;
                comm.Parameters.Add("@puan_DevicesAreOutOfComplianceEnabled", System.Data.SqlDbType.Bit).Value = model.DevicesAreOutOfCompliance;
                comm.Parameters.Add("@puan_emailAddresses", System.Data.SqlDbType.NVarChar).Value = model.EmailAddresses;
                comm.Parameters.Add("@puan_automaticSubject", System.Data.SqlDbType.Bit).Value = model.AutomaticSubject;
                comm.Parameters.Add("@puan_customSubject", System.Data.SqlDbType.NVarChar).Value = model.CustomSubject;
                comm.Parameters.Add("@puan_customBodyType", System.Data.SqlDbType.Int).Value = model.CustomBodyType;
                comm.Parameters.Add("@puan_customBodyText", System.Data.SqlDbType.NVarChar).Value = model.CustomBodyText;
                comm.Parameters.Add("@puan_resultAsAttachment", System.Data.SqlDbType.Bit).Value = model.ResultAsAttachment;
                comm.Parameters.Add("@puan_attachmentFormat", System.Data.SqlDbType.Int).Value = model.AttachmentFormat;
                                
                comm.Connection.Open();
                comm.ExecuteNonQuery();
                return;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (comm.Connection.State == ConnectionState.Open) { comm.Connection.Close(); }
            }
        }

        public AuditNotification GetByPolicyId(int policyId)
        {
            // Returned even when no row matches. In that case every property keeps its default.
            AuditNotification notification = new AuditNotification();
            SqlCommand comm = new SqlCommand();
            comm.Connection = new SqlConnection(_dsn);
            try
            {
                comm.CommandText = "[PrinterUpgradeAuditNotification_GetByPolicyID]";
                comm.CommandType = System.Data.CommandType.StoredProcedure;
                comm.Parameters.Add("@puan_pufpID", System.Data.SqlDbType.Int).Value = policyId;
                comm.Connection.Open();

                using (SqlDataReader dr = comm.ExecuteReader())
                {
                    // If more than one row comes back, each one overwrites the last, so the final
                    // row wins.
                    while (dr.Read())
                    {
                        // A NULL puan_id gives an empty string and maps to 0, not to an exception.
                        notification.AuditNotificationId = string.IsNullOrEmpty(dr["puan_id"].ToString()) ? 0 : Convert.ToInt32(dr["puan_id"].ToString());
                        notification.PrinterUpgradeFirmwarePolicyId = string.IsNullOrEmpty(dr["puan_pufpID"].ToString()) ? 0 : Convert.ToInt32(dr["puan_pufpID"].ToString());
                        // The bit is turned into "True" or "False" text, which Convert.ToBoolean
                        // parses back. NULL maps to false.
                        notification.EmailNotificationEnabled = ((dr["puan_emailNotificationEnabled"]) != DBNull.Value) ? Convert.ToBoolean(dr["puan_emailNotificationEnabled"].ToString()) : false;
                        notification.DevicesAreOutOfCompliance = ((dr["puan_DevicesAreOutOfComplianceEnabled"]) != DBNull.Value) ? Convert.ToBoolean(dr["puan_DevicesAreOutOfComplianceEnabled"].ToString()) : false;
                        notification.EmailAddresses = Convert.ToString(dr["puan_emailAddresses"].ToString());
                        // The bit column is cast to the NotificationSubject enum as 0 or 1. NULL
                        // maps to Automatic, so the enum's numeric values must line up with the
                        // stored bit.
                        notification.AutomaticSubject = string.IsNullOrEmpty(dr["puan_automaticSubject"].ToString()) ? NotificationSubject.Automatic : (NotificationSubject)Convert.ToInt32(dr["puan_automaticSubject"]);
                        notification.CustomSubject = Convert.ToString(dr["puan_customSubject"].ToString());
                        notification.CustomBodyType = string.IsNullOrEmpty(dr["puan_customBodyType"].ToString()) ? EmailCustomNoteType.DoNotInclude : (EmailCustomNoteType)Convert.ToInt32(dr["puan_customBodyType"]);
                        notification.CustomBodyText = Convert.ToString(dr["puan_customBodyText"].ToString());
                        notification.ResultAsAttachment = ((dr["puan_resultAsAttachment"]) != DBNull.Value) ? Convert.ToBoolean(dr["puan_resultAsAttachment"].ToString()) : false;
                        // A NULL attachment format defaults to CSVFormat. Any other stored integer
                        // is cast as it is, with no range check.
                        notification.AttachmentFormat = string.IsNullOrEmpty(dr["puan_attachmentFormat"].ToString()) ? EmailNotificationAttachmentFormat.CSVFormat : (EmailNotificationAttachmentFormat)Convert.ToInt32(dr["puan_attachmentFormat"]);
                    }
                }
                return notification;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (comm.Connection.State == ConnectionState.Open) { comm.Connection.Close(); }
            }
        }

        public void DeleteByPolicyId(int policyId)
        {
            SqlCommand comm = new SqlCommand();
            comm.Connection = new SqlConnection(_dsn);
            comm.CommandText = "[PrinterUpgradeAuditNotification_DeleteByPolicyId]";
            comm.CommandType = System.Data.CommandType.StoredProcedure;
            comm.Parameters.Add("@puan_pufpID", System.Data.SqlDbType.Int).Value = policyId;
            comm.Connection.Open();
            try
            {
                comm.ExecuteNonQuery();
                return;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (comm.Connection.State == ConnectionState.Open) { comm.Connection.Close(); }
            }
        }
    }
}
