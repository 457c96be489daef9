using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace Obrefen.CWW.CWWLib
{
    internal interface IPrintControlRuleDB
    {
        /// <summary>
        /// Returns a list of ids
        /// </summary>
        /// <returns>ArrayList of int</returns>
        ArrayList GetAllIDs();

        /// <summary>
        /// Checks to see if the Print Control Rule name is taken
        /// </summary>
        /// <param name="Name">the name of the Print Control Rule</param>
        /// <param name="Id">the id if it exists</param>
        /// <returns>if it exists</returns>
        bool GetID(string Name, out int Id);
        
        /// <summary>
        /// Get the object by id
        /// </summary>
        /// <param name="ID">The unique id of the Print Control Rule</param>
        /// <returns></returns>
        PrintControlRuleData GetData(int ID);

        /// <summary>
        /// The returned dictionary maps a language id to the custom message text for one rule.
        /// </summary>
        Dictionary<string, string> GetCustomMessages(int ID);

        /// <summary>
        /// One message is stored per rule and language, so a second call with the same language
        /// targets the same entry.
        /// </summary>
        bool SetCustomMessage(int ID, string languageID, string customMessage);

        /// <summary>
        /// Removes every language's message for the rule; DeleteCustomMessageEntry removes just one
        /// language.
        /// </summary>
        bool DeleteCustomMessages(int ID);

        /// <summary>
        /// Update the existing data in the data source
        /// </summary>
        /// <param name="data">The object that contains the values</param>
        /// <returns>t/f if it succeeded</returns>
        bool SetData(int ID, PrintControlRuleData data);

        /// <summary>
        /// Gives the rule name for an id; Exists and Delete(string) work by name instead.
        /// </summary>
        string GetName(int ID);

        //add data to data source
        int AddPrintControlRule(PrintControlRuleData data);

        /// <summary>
        /// Checks whether a rule name is already taken, without returning the id as GetID does.
        /// </summary>
        bool Exists(string name);

        /// <summary>
        /// Deleting by name and by id are separate overloads.
        /// </summary>
        void Delete(string name);

        /// <summary>
        /// Deletes a Print Control Rule
        /// </summary>
        /// <param name="ID">The unique id of the Print Control Rule</param>
        void Delete(int ID);


        #region Characteristic Methods
        /// <summary>
        /// The characteristic is named by a column name string, so callers must pass a name the
        /// storage actually has.
        /// </summary>
        void DisableCharacteristic(int printControlRuleID, string characteristicColumnName);
        
        void EnableCharacteristic(int printControlRuleID, string characteristicColumnName, bool value);

        /// <summary>
        /// The characteristic table is passed by name, unlike the typed Clear members below.
        /// </summary>
        void ClearCharacteristic(int printControlRuleID, string characteristicTable);


        /// <summary>
        /// Clears only the entries for one ImpressionType, leaving other impression types in place.
        /// </summary>
        void ClearImpressionsCharacteristic(int printControlRuleID, ImpressionType impressionType);

        /// <summary>
        /// A rule can hold several impression entries, hence the list.
        /// </summary>
        IList<PrintControlRuleImpressionsData> GetImpressionsCharacteristic(int printControlRuleID);

        void SetImpressionsCharacteristic(int printControlRuleID, PrintControlRuleImpressionsData data);

        void ClearChargebackPriceCharacteristic(int printControlRuleID);

        PrintControlRuleChargebackPriceData GetChargebackPriceCharacteristic(int printControlRuleID);

        void SetChargebackPriceCharacteristic(int printControlRuleID, PrintControlRuleChargebackPriceData data);

        void ClearSidesCharacteristic(int printControlRuleID);

        PrintControlRuleSidesData GetSidesCharacteristic(int printControlRuleID);

        void SetSidesCharacteristic(int printControlRuleID, PrintControlRuleSidesData data);

        PrintControlRuleNUpData GetNUpCharacteristic(int printControlRuleID);

        void SetNUpCharacteristic(int printControlRuleID, PrintControlRuleNUpData data);


        void ClearChargebackPriceSavingsCharacteristic(int printControlRuleID);

        PrintControlRuleChargebackPriceSavingsData GetChargebackPriceSavingsCharacteristic(int printControlRuleID);

        void SetChargebackPriceSavingsCharacteristic(int printControlRuleID, PrintControlRuleChargebackPriceSavingsData data);

        /// <summary>
        /// Each Enable call carries the allow-or-deny choice for the specified items, and Disable
        /// drops the characteristic entirely.
        /// </summary>
        void DisableSubmissionTimeCharacteristic(int printControlRuleID);

        void EnableSubmissionTimeCharacteristic(int printControlRuleID, bool AllowSpecifiedSubmissionTimes);

        /// <summary>
        /// Returns whether the characteristic is on; the ref argument receives the allow flag.
        /// </summary>
        bool IsSubmissionTimeCharacteristicEnabled(int printControlRuleID, ref bool AllowSpecifiedSubmissionTimes);


        // document type

        bool IsDocumentTypeCharacteristicEnabled(int printControlRuleID, ref bool AllowSpecifiedDocumentTypes);
        /// <summary>
        /// Follows the same pattern: the bool result says whether the characteristic is enabled,
        /// and the ref argument carries its allow flag.
        /// </summary>
        bool IsJobTypesCharacteristicEnabled(int printControlRuleID, ref bool AllowSpecifiedJobTypes);

        void DisableDocumentTypeCharacteristic(int printControlRuleID);

        void DisableJobTypesCharacteristic(int printControlRuleID);

        void EnableDocumentTypeCharacteristic(int printControlRuleID, bool AllowSpecifiedDocumentTypes);

        void EnableJobTypesCharacteristic(int printControlRuleID, bool AllowSpecifiedJobTypes);

        bool IsCustomerGroupCharacteristicEnabled(int printControlRuleID, ref bool AllowSpecifiedCustomerGroups);

        void DisableCustomerGroupsCharacteristic(int printControlRuleID);

        void EnableCustomerGroupsCharacteristic(int printControlRuleID, bool AllowSpecifiedCustomerGroups);

        /// <summary>
        /// Returns a concrete SqlDataReader, so callers depend on SQL Server here and must dispose
        /// the reader.
        /// </summary>
        SqlDataReader GetCharacteristic(int printControlRuleID, string characteristicTable);
        #endregion


        /// <summary>
        /// Tells whether the rule is in use by any plan.
        /// </summary>
        bool IsCurrentlyAssigned(int printControlRuleID);

        /// <summary>
        /// The ids come back as an ArrayList, so callers must cast each item.
        /// </summary>
        ArrayList GetAssignedPrintPolicyPlanIDs(int PrintControlRuleID);

        /// <summary>
        /// Clearing and then adding entries lets the caller replace a rule's whole submission time
        /// set.
        /// </summary>
        void ClearSubmissionTimeEntries(int PrintControlRuleID);

        void AddSubmissionTimeEntry(int PrintControlRuleID, PrintControlRuleSubmissionTimeEntryData data);

        ArrayList GetSubmissionTimeEntries(int PrintControlRuleID);

        ArrayList GetAssignedDocumentTypeIDs(int PrintControlRuleID);

        /// <summary>
        /// Assign and Unassign manage single links between a rule and a document type.
        /// </summary>
        void AssignDocumentType(int PrintControlRuleID, int DocumentTypeID);

        void UnassignDocumentType(int PrintControlRuleID, int DocumentTypeID);

        ArrayList GetAssignedCustomerGroupIDs(int PrintControlRuleID);

        /// <summary>
        /// Assign and Unassign manage single links between a rule and a customer group.
        /// </summary>
        void AssignCustomerGroup(int PrintControlRuleID, int CustomerGroupID);

        void UnassignCustomerGroup(int PrintControlRuleID, int CustomerGroupID);

        int GetJobType(int PrintControlRuleID);

        /// <summary>
        /// UpdateCustomMessage changes an existing entry; DoesCustomMessageExists lets callers
        /// choose between update and SetCustomMessage.
        /// </summary>
        bool UpdateCustomMessage(int ID, string languageID, string customMessage);

        bool DoesCustomMessageExists(int ID, string languageID);

        bool DeleteCustomMessageEntry(int ID, string languageID);
    }
}
