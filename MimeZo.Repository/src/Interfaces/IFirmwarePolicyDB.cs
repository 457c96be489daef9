using MimeZo.Internationalization;
using MimeZo.Models;
using System;
using System.Collections.Generic;
using System.Data;
using static MimeZo.Models.FirmwareEnums;

namespace MimeZo.Repository.Interfaces
{
    /// <summary>
    /// Data access for FirmwarePolicyDB: the provider assembly (MimeZo.Repository.Sql) implements it and
    /// MimeZo.Repository.FirmwarePolicyDB reaches it through BaseDB.GetDataAccessObject.
    /// </summary>
    public interface IFirmwarePolicyDB
    {
        List<FirmwarePolicy> GetAllPolicies();
        FirmwarePolicy GetById(int id);
        IDataReader GetAllDefaultPolicies();
        void Delete(int id);
        int Save(FirmwarePolicy model);
        void SetData(int id, FirmwarePolicy model);
        bool IsValidName(string policyName, int policyId);
        string GetCommaSeparatedGroupNames(string groupIds);
        string GetCommaSeparatedPrinterIPs(string printerIDs);
        string GetCommaSeparatedModelFamilyNames(string modelFamilyIds);
        List<string> GetPrinterModels(int manufacturerId);
        FirmwareTask GetTaskByPolicyId(int id);
        void SetPolicyStatus(int status, int policyId);
        void SetPolicyEnforceEndDate(DateTime date, int policyId);
        void SetPolicyEnforceStartDate(DateTime date, int policyId);
        bool GetPrinterModelSupportsDFD(string modelName);
        bool GetDFDTokenValidated(string sharingToken, out int policyId);
        IList<ListItem> GetManufacturersForUpgrade();
        bool GetUseDFDMethodByTask(int taskId);
        void UpdateFirmwarePolicyStatus(int policyID, bool IsEnabled);
        FirmwarePolicyStatus GetPolicyStatus(int policyID);
        bool IsPolicyEnabled(int policyId);
    }
}
