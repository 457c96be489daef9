using System;
using System.Data;
using Obrefen.CWW.CWWLib.interfaces;

namespace Obrefen.CWW.CWWLib.SqlCe
{
    /// <summary>
    /// Every audit check operation throws, so no audit check is read or saved through this class.
    /// </summary>
    class PrinterUpgradeAuditCheckDB : BaseDB, IPrinterUpgradeAuditCheckDB
    {
        public PrinterUpgradeAuditCheckDB(string Dsn) : base(Dsn) { }

        public IDataReader GetByPolicyId(int policyId)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void DeleteByPolicyId(int policyId)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void SetDeviceStatus(int puac_id, string deviceFirmware, bool inCompliance, string deviceFirmwarePatchVersion)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Save throws before the model is read, so a null model makes no difference.
        /// </summary>
        public void Save(AuditCheck model)
        {
            throw new Exception("The method or operation is not implemented.");
        }
    }
}
