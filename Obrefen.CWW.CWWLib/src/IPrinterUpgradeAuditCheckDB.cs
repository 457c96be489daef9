namespace Obrefen.CWW.CWWLib
{
    using System.Data;

    /// <summary>
    /// Data-access contract for firmware audit check rows that belong to an upgrade policy.
    /// </summary>
    internal interface IPrinterUpgradeAuditCheckDB
    {
        IDataReader GetByPolicyId(int policyId);
        /// <summary>
        /// The first argument is an audit check row ID, not a printer ID.
        /// </summary>
        void SetDeviceStatus(int puac_id, string deviceFirmware, bool inCompliance, string firmwarePatchVersion);
        void DeleteByPolicyId(int policyId);
        void Save(AuditCheck model);
    }
}
