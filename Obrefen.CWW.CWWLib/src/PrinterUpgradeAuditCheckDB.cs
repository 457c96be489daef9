using System;
using System.Data;
using System.Collections.Generic;

using Obrefen.CWW.CWWLib.Sql;
using Obrefen.CWW.CWWLib.SqlCe;

namespace Obrefen.CWW.CWWLib
{
    // class that exposes the printer upgrade audit check data to the app

    // this object tracks how the device reports in regards to the policy.

    public class PrinterUpgradeAuditCheckDB : BaseDB, IPrinterUpgradeAuditCheckDB
    {
        /// <summary>
        /// Chosen at construction from the Sql or SqlCe type.
        /// </summary>
        private IPrinterUpgradeAuditCheckDB printerUpgradeAuditCheckDB;

        public PrinterUpgradeAuditCheckDB(string Dsn)
            : base(Dsn)
        {
            printerUpgradeAuditCheckDB = CreateDatabaseObject(typeof(Sql.PrinterUpgradeAuditCheckDB), typeof(SqlCe.PrinterUpgradeAuditCheckDB), null) as IPrinterUpgradeAuditCheckDB;
        }

        /// <summary>
        /// The caller must dispose the returned reader.
        /// </summary>
        public IDataReader GetByPolicyId(int policyId)
        {
            return printerUpgradeAuditCheckDB.GetByPolicyId(policyId);
        }

        public void DeleteByPolicyId(int policyId)
        {
            printerUpgradeAuditCheckDB.DeleteByPolicyId(policyId);
        }

        public void SetDeviceStatus(int puac_id, string deviceFirmware, bool inCompliance, string deviceFirmwarePatchVersion)
        {
            printerUpgradeAuditCheckDB.SetDeviceStatus(puac_id, deviceFirmware, inCompliance, deviceFirmwarePatchVersion);
        }

        public void Save(AuditCheck model)
        {
            printerUpgradeAuditCheckDB.Save(model);
        }

        /// <summary>
        /// Scans every row of the policy for the first one matching the printer; if none matches,
        /// an AuditCheck with default field values is returned.
        /// </summary>
        public AuditCheck GetByPolicyIdPrinterId(int policyId, int printerId)
        {
            AuditCheck check = new AuditCheck();
            using (IDataReader idr = GetByPolicyId(policyId))
            {
                while (idr.Read())
                {
                    // A null printer ID in a row makes ToString return an empty string, and
                    // converting it throws a FormatException.
                    if (printerId == Convert.ToInt32(idr["puac_printerId"].ToString()))
                    {
                        check.AuditCheckId = Convert.ToInt32(idr["puac_id"]);
                        check.PrinterId = Convert.ToInt32(idr["puac_printerId"].ToString());
                        check.InCompliance = Convert.ToBoolean(idr["puac_inCompliance"]);
                        check.PrinterUpgradeFirmwarePolicyId = Convert.ToInt32(idr["puac_pufpID"].ToString());
                        check.DeviceFirmware = idr["puac_deviceFirmware"].ToString();
                        check.Groups = idr["puac_groups"].ToString();
                        break;
                    }
                }
            }
            return check;
        }

        /// <summary>
        /// Returns the IDs of printers whose row reports not in compliance; an empty list means
        /// none were found.
        /// </summary>
        public List<int> GetNonCompliantPrinters(int policyId)
        {
            List<int> printerIds = new List<int>();
            using (IDataReader idr = GetByPolicyId(policyId))
            {
                while (idr.Read())
                {
                    // The text must parse as a boolean, e.g. "False"; any other text throws a
                    // FormatException.
                    if (!Convert.ToBoolean(idr["puac_Incompliance"].ToString()))
                    {
                        printerIds.Add(Convert.ToInt32(idr["puac_printerId"].ToString()));
                    }
                }
            }
            return printerIds;
        }
    }
}
