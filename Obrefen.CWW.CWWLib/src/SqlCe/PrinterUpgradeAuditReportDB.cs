using System;
using System.Collections.Generic;
using System.Data;
using Obrefen.CWW.CWWLib.Entities;
using Obrefen.CWW.CWWLib.interfaces;

namespace Obrefen.CWW.CWWLib.SqlCe
{
    /// <summary>
    /// Every report query throws; none returns an empty table.
    /// </summary>
    class PrinterUpgradeAuditReportDB : BaseDB, IPrinterUpgradeAuditReportDB
    {
        public PrinterUpgradeAuditReportDB(string Dsn) : base(Dsn) { }

        public DataTable GetAuditNotificationByPolicyID(int policyID)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public DataTable GetPrinterUpgradeFirmwareAuditCheckDataByPolicyID(int policyID)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public DataTable GetPrinterUpgradeFirmwareAuditCheckDataByPolicyIDForMU(int policyID)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public List<PrinterUpgradeStatus> GetPrinterUpgradeStatusByTaskId(int Id)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public int GetPolicyIdByTaskID(int taskID)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public DataTable GetPrinterUpgradeTasksDataByTaskID(int taskID)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public DataTable GetPrinterUpgradeFirmwarePolicyDataByPolicyID(int policyID)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Both overloads, by int and by string serial number, throw.
        /// </summary>
        public DataTable GetPrinterUpgradeResultsBySerialNumber(int printerSerialNumber)
        {
            throw new Exception("The method or operation is not implemented.");
        }
        public DataTable GetPrinterUpgradeResultsBySerialNumber(string printerSerialNumber)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public DataTable GetUpgradeFileInfoByFileID(int upgradeFileID)
        {
            throw new Exception("The method or operation is not implemented.");
        }
    }
}
