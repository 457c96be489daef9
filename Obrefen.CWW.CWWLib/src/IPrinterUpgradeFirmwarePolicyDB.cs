namespace Obrefen.CWW.CWWLib
{
    using System.Collections.Generic;
    using System.Data;
    using Obrefen.CWW.CWWLib.Entities;

    /// <summary>
    /// Interface for Netup xpp_Printer_Upgrade_FirmwarePolicy table
    /// </summary>
    internal interface IPrinterUpgradeFirmwarePolicyDB
    {
        /// <summary>
        /// Returns all the policy information for the policyId passed in
        /// </summary>
        /// <param name="policyId"></param>
        /// <returns></returns>
        IDataReader GetById(int policyId);
        /// <summary>
        /// Like every IDataReader returned by this interface, the result must be closed by the
        /// caller.
        /// </summary>
        IDataReader GetTaskByPolicyId(int policyId);
        DataTable GetPrinterCountbySubnets(int policyId);
        /// <summary>
        /// Records whether the printer acts as a hub in the policy and, if it does not, which hub
        /// device it uses.
        /// </summary>
        void SetHubandSpokes(int policyId, int printerId, bool isHubDevice, int hubDeviceId);
        /// <summary>
        /// Printer IDs are passed as a single string, so the caller and the implementation must
        /// agree on its format.
        /// </summary>
        List<int> GetExistingHubs(int policyId, string printerIds);
        long GetDeviceStatusByPrinterID(int printerId);
        bool GetUseDFDMethodByTask(int taskId);
        bool GetIsSelectedDeviceHub(int printerID, int policyID);
        string GetHubDeviceInfo(int printerID, int policyID);
        FirmwarePolicy GetAdvancedSchedulingSettings(int policyId);
        IDataReader GetAuditNotificateionByPolicyID(int policyId);
        List<int> GetPolicyPrintersByID(int policyId);
        /// <summary>
        /// Deleting and then calling SavePolicyPrinter once per printer replaces the policy's
        /// printer list.
        /// </summary>
        void DeletePolicyPrintersByID(int policyId);
        void SavePolicyPrinter(int policyId, int printerId);
    }
}
