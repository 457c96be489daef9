using System;
using System.Collections.Generic;
using System.Data;
using Obrefen.CWW.CWWLib.SecurityPolicy;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Runs a security policy for SchedSecurityPolicy (over SecurityPolicyDB) and stores the audit log
    /// events SchedAuditLogRetrieval reads from a device.
    /// </summary>
    public class SecurityPolicyManager : SecurityPolicyBase
    {
        /// <summary>
        /// Marks the policy running, fetches the audit log of each of its printers when the policy
        /// monitors audit logs, records each printer's outcome and marks the policy idle again.
        /// </summary>
        public void RunPolicy(int policyId)
        {
            SecurityPolicyDB db = new SecurityPolicyDB(GS.Dsn);
            db.UpdateStatus(policyId, (int)PolicyStatus.Running);
            try
            {
                bool auditEnabled = false;
                using (IDataReader dr = db.GetSecurityPolicyByID(policyId))
                    if (dr.Read() && dr["sp_auditEnabled"] != DBNull.Value)
                        auditEnabled = Convert.ToBoolean(dr["sp_auditEnabled"]);

                List<int> printerIDs = new List<int>();
                using (IDataReader dr = db.GetPrintersByPolicyID(policyId))
                    while (dr.Read())
                        printerIDs.Add(Convert.ToInt32(dr[0]));

                foreach (int printerID in printerIDs)
                {
                    if (auditEnabled)
                        SchedAuditLogRetrieval.GetSecurityAuditLog(printerID);
                    db.UpdatePrinterStatus(policyId, (int)SecurityPolicyPrinterStatus.Success, printerID);
                }
            }
            finally
            {
                db.UpdateStatus(policyId, (int)PolicyStatus.Idle);
            }
        }

        /// <summary>Stores a device's audit log lines (one column per field), each row marked with the printer.</summary>
        public void UploadAuditLogEvents(int printerID, DataTable auditLogEvents)
        {
            DataColumn printerColumn = auditLogEvents.Columns.Add("PrinterId", typeof(int));
            foreach (DataRow row in auditLogEvents.Rows)
                row[printerColumn] = printerID;
            new SecurityPolicyDB(GS.Dsn).UploadAuditLogEvents(auditLogEvents);
        }

        /// <summary>The dashboard's SIEM report in CEF (Common Event Format): one line per row, each column an extension key=value.</summary>
        public System.IO.StringReader ConvertDataTableToCEF(DataTable table)
        {
            return ConvertDataTable(table, "CEF:0|Obrefen|XDM|1.0|SecurityEvent|Security event|5|", " ", true);
        }

        /// <summary>The dashboard's SIEM report in SEF: one line per row of tab separated key=value fields.</summary>
        public System.IO.StringReader ConvertDataTableToSEF(DataTable table)
        {
            return ConvertDataTable(table, string.Empty, "\t", false);
        }

        private static System.IO.StringReader ConvertDataTable(DataTable table, string prefix, string separator, bool escape)
        {
            var text = new System.Text.StringBuilder();
            foreach (DataRow row in table.Rows)
            {
                text.Append(prefix);
                for (int i = 0; i < table.Columns.Count; i++)
                {
                    string value = Convert.ToString(row[i]);
                    if (escape)
                        value = value.Replace("\\", "\\\\").Replace("=", "\\=");
                    text.Append(i > 0 ? separator : string.Empty).Append(table.Columns[i].ColumnName).Append('=').Append(value);
                }
                text.AppendLine();
            }
            return new System.IO.StringReader(text.ToString());
        }
    }
}
