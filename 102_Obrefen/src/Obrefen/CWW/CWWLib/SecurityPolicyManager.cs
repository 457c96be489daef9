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
    }
}
