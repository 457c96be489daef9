using System;
using System.Collections.Generic;
using System.Data;
using MimeZo.Models;
using static MimeZo.Models.FirmwareEnums;
namespace MimeZo.Repository
{
    /// <summary>
    /// This class represens database function for FirmwarePolicy Table
    /// </summary>
    public class FirmwarePolicyDB : BaseDB
    {
        /// <summary>
        /// db class object
        /// </summary>
        Interfaces.IFirmwarePolicyDB oFirmwarePolicyDB;

        /// <summary>
        /// Constructor
        /// </summary>
        public FirmwarePolicyDB() 
        {
            // Policy reads and writes go through this data-access object.
            oFirmwarePolicyDB = GetDataAccessObject<Interfaces.IFirmwarePolicyDB>();
        }
        /// <summary>
        /// This method is used to get the policy by policy id and return the policy model
        /// </summary>
        /// <param name="id">Policy id</param>
        /// <returns>Policy model</returns>
        public FirmwarePolicy GetById(int id) 
        {
            return oFirmwarePolicyDB.GetById(id);
        }
        /// <summary>
        /// This method is used to delete the policy by policy id
        /// </summary>
        /// <param name="id">Policy id</param>
        public void Delete(int id) 
        {
            oFirmwarePolicyDB.Delete(id);
        }
        /// <summary>
        /// This method is used to save the policy to database
        /// </summary>
        /// <param name="policy"> Policy Model</param>
        /// <returns>policy id of the saved policy</returns>
        public int Save(FirmwarePolicy policy) 
        {
            // Returns the id of the saved policy, which callers use to store the related printers,
            // families and audit checks.
            return oFirmwarePolicyDB.Save(policy);
        }
        /// <summary>
        /// This method is used to set the model to firmware policy model.
        /// </summary>
        /// <param name="id">Policy id</param>
        /// <param name="policy">Policy Model</param>
        public void SetData(int id, FirmwarePolicy policy) 
        {
            oFirmwarePolicyDB.SetData(id, policy);
        }
        /// <summary>
        /// This method is used to get the list of printer modles 
        /// </summary>
        /// <param name="manufacturerId">Manufacturer Id</param>
        /// <returns>List of printer models</returns>
        public List<string> GetPrinterModels(int manufacturerId) 
        {
            return oFirmwarePolicyDB.GetPrinterModels(manufacturerId);
        }
        /// <summary>
        /// This method is used to get the list of policies
        /// </summary>
        /// <returns>List of policy</returns>
        public List<FirmwarePolicy> GetAllPolicies() 
        {
            return oFirmwarePolicyDB.GetAllPolicies();
        }

        /// <summary>
        /// This method is used to check the given policy exist in database.
        /// </summary>
        /// <param name="policyName">Policy Name</param>
        /// <param name="policyId">Policy Id</param>
        /// <returns>true/false</returns>
        public bool IsValidName(string policyName, int policyId) {

            // A name is valid only when the data layer accepts it for this policy id and it also
            // does not match any localized default policy name. Both checks must pass.
            if (oFirmwarePolicyDB.IsValidName(policyName, policyId) && GetAllDefaultPolicies(policyName)) 
            {
                return true;
            }
            return false;

        }
        /// <summary>
        /// This method is used to check the policy name with the default policy names.
        /// </summary>
        /// <param name="policyName">Policy Name</param>
        /// <returns>true/false</returns>
        public bool GetAllDefaultPolicies(string policyName)
        {
            // Returns false on the first default name that matches. Returns true when none match,
            // including when there are no default policies.
            using (IDataReader policies = oFirmwarePolicyDB.GetAllDefaultPolicies())
            while (policies.Read())
            {
                // Convert.ToString turns DBNull into an empty string, so an empty name falls
                // through to the else branch unchanged.
                string defaultPolicyName = Convert.ToString(policies["pufp_policyName"]);
                // Default names like "SDE_Key 3" are split at the first space. Only "SDE_Key" is
                // localized, and " 3" is appended back, giving localized("SDE_Key") + " 3".
                if (!string.IsNullOrEmpty(defaultPolicyName) && defaultPolicyName.Contains(" ") && defaultPolicyName.StartsWith("SDE_"))
                {
                    string removeText = defaultPolicyName.Substring(0, defaultPolicyName.IndexOf(' '));
                    string removeDigits = defaultPolicyName.Substring(defaultPolicyName.IndexOf(' ') + 1);
                    defaultPolicyName = Internationalization.StringLocalizer.getString(removeText) + " " + removeDigits;
                }
                else
                {
                    // Names without a space are localized whole if they start with "SDE_". Any
                    // other name is compared as stored.
                    defaultPolicyName = defaultPolicyName.StartsWith("SDE_") ? Internationalization.StringLocalizer.getString(defaultPolicyName) : defaultPolicyName;
                }
                // Both sides are trimmed, but the comparison is ordinal and case-sensitive, so
                // "policy" does not clash with "Policy".
                if (policyName.Trim() == defaultPolicyName.Trim())
                {
                    return false;
                }
            }

            return true;
        }
        /// <summary>
        /// This method is used to get the firmware tasks by the policy id
        /// </summary>
        /// <param name="policyId">Policy id</param>
        /// <returns>Policy task model</returns>
        public FirmwareTask GetTaskByPolicyId(int policyId)
        {
            return oFirmwarePolicyDB.GetTaskByPolicyId(policyId);
        }

        /// <summary>
        /// This method is used to SetPolicyStatus
        /// </summary>
        /// <param name="status">status</param>
        /// <param name="policyId">policyId</param>
        public void SetPolicyStatus(int status, int policyId)
        {
            // Status is passed as a raw int, not as a FirmwarePolicyStatus value.
            oFirmwarePolicyDB.SetPolicyStatus(status, policyId);
        }

        /// <summary>
        /// This method will retrieve the group names in a comma separated string corresponding
        /// to the groups stored in a comma separated string
        /// </summary>
        /// <param name="groupIds">comma separated string of group ids</param>
        /// <returns>comma separated string of group names</returns>
        public string GetCommaSeparatedGroupNames(string groupIds)
        {
            // The input and output are comma-separated strings. Splitting and joining are done by
            // the data layer.
            return oFirmwarePolicyDB.GetCommaSeparatedGroupNames(groupIds);
        }
        /// <summary>
        /// This method is used to get the printer ips by printer ids
        /// </summary>
        /// <param name="printerIDs">Printer id</param>
        /// <returns>Printer IPs</returns>
        public string GetCommaSeparatedPrinterIPs(string printerIDs)
        {
            return oFirmwarePolicyDB.GetCommaSeparatedPrinterIPs(printerIDs);
        }
        /// <summary>
        /// This method is used to check the printer model should support for DFD.
        /// </summary>
        /// <param name="modelName">Model Name</param>
        /// <returns>true/false</returns>
        public bool GetPrinterModelSupportsDFD(string modelName)
        {
            return oFirmwarePolicyDB.GetPrinterModelSupportsDFD(modelName);
        }
        /// <summary>
        /// This method is used to check the DFD Token
        /// </summary>
        public bool GetDFDTokenValidated(string sharingToken, out int policyId)
        {
            // policyId is assigned by the data layer through the out parameter, and that value is
            // passed on unchanged.
            bool isTokenValidated = oFirmwarePolicyDB.GetDFDTokenValidated(sharingToken, out policyId);
            return isTokenValidated;
        }
        /// <summary>
        /// This is used to get the all the firmware files for all the brands
        /// </summary>
        /// <returns> list of firmware files by brands</returns>
        public IList<ListItem> GetManufacturersForUpgrade()
        {
            return oFirmwarePolicyDB.GetManufacturersForUpgrade();
        }

        /// <summary>
        /// This method is used to Check whether the DFD is enabled for the policy
        /// </summary>
        /// <param name="taskId"> task id</param>
        /// <returns></returns>
        public bool GetUseDFDMethodByTask(int taskId)
        {
            // Looks the DFD setting up by task id, not by policy id.
            return oFirmwarePolicyDB.GetUseDFDMethodByTask(taskId);
        }
        /// <summary>
        /// This method will retrieve the model family names in a comma separated string corresponding
        /// to the model family id stored in a comma separated string
        /// </summary>
        /// <param name="modelFamilyIds">comma separated string of model family id</param>
        /// <returns>comma separated string of model family names</returns>
        public string GetCommaSeparatedModelFamilyNames(string modelFamilyIds)
        {
            return oFirmwarePolicyDB.GetCommaSeparatedModelFamilyNames(modelFamilyIds);
        }


         /// <summary>
        /// This method is used to set the date to enforce start date field in the database
        /// </summary>
        /// <param name="date">date to be set</param>
        /// <param name="policyId">policy id for which the date has to be updated</param>
        public void SetPolicyEnforceStartDate(DateTime date, int policyId)
        {
            // Updates only the enforce start date. The end date is set separately through
            // SetPolicyEnforceEndDate.
            oFirmwarePolicyDB.SetPolicyEnforceStartDate(date, policyId);
        }
        /// <summary>
        /// This method is used to set the date to enforce end date field in the database
        /// </summary>
        /// <param name="date">date to be set</param>
        /// <param name="policyId">policy id for which the date has to be updated</param>
        public void SetPolicyEnforceEndDate(DateTime date, int policyId)
        {
            oFirmwarePolicyDB.SetPolicyEnforceEndDate(date, policyId);
        }
        /// <summary>
        /// This method is used to updates the IsEnable status of the firmware policy
        /// </summary>
        /// <param name="policyID">policy id</param>
        /// <param name="IsEnabled">IsEnabled status</param>
        public void UpdateFirmwarePolicyStatus(int policyID, bool IsEnabled)
        {
            // This sets the enabled flag, which is separate from the int status written by
            // SetPolicyStatus.
            oFirmwarePolicyDB.UpdateFirmwarePolicyStatus(policyID, IsEnabled);
        }
        /// <summary>
        /// This method is used to get the status of the policy by policy id
        /// </summary>
        /// <param name="policyID">policy id</param>
        /// <returns>policy status</returns>
        public FirmwarePolicyStatus GetPolicyStatus(int policyID)
        {
            return oFirmwarePolicyDB.GetPolicyStatus(policyID);
        }
        /// <summary>
        /// This method is used to get the policy enabled status
        /// </summary>
        /// <param name="policyID">Policy id</param>
        /// <returns>IsEnabled status</returns>
        public bool IsPolicyEnabled(int policyID)
        {
            return oFirmwarePolicyDB.IsPolicyEnabled(policyID);
        }
    }
}
