using MimeZo.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace MimeZo.Repository.Interfaces
{
    /// <summary>
    /// Data access for AssignDB: the provider assembly (MimeZo.Repository.Sql) implements it and
    /// MimeZo.Repository.AssignDB reaches it through BaseDB.GetDataAccessObject.
    /// </summary>
    public interface IAssignDB
    {
        IDataReader GetPrinters(string modelName, List<int> groups);
        IDataReader GetPrintersByModelFamily(List<int> modelFamilyList, List<int> groups);
        List<string> GetModelsContain(string modelSnip);
        List<int> GetSelectedPrintersByPolicyId(int policyId);
        void SaveSelectedPrinters(int policyId, int printerId);
        void DeleteByPolicyId(int policyId);
        DataTable getAllCustomGroupsDT();
        DataTable GetPrinterCountbySubnets(int policyId);
        void SetHubandSpokes(int policyId, int printerId, bool isHubDevice, int hubDeviceId);
        List<int> GetExistingHubs(int policyId, string printerIds);
        long GetDeviceStatusByPrinterID(int printerId);
        List<ListItem> GetModelFamilies();
        List<int> GetModelFamiliesByPolicyId(int policyId);
        void SavePolicyModelFamilies(int policyId, int modelFamilyId);
        void DeleteModelFamilyByPolicyId(int policyId);
        void UpdatePrinterFirmwareLevelForPrinter(int PrinterId, string FirmwareLevel);
        string UpdatePrinterFirmwareLevelFromDiscoveryData(string PrinterIP);
        IList<Printer> GetNoncompliantDevicesByPolicyId(int policyId);
        bool IsFirmwareUpgradeRemoteEnabled(int printerID);
    }
}
