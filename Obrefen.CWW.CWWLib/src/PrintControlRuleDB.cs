using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;

using Obrefen.GARDETRA.XDM.Utils;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// This class is simply a wrapper for the database-specific class that will actually
    /// do the work. There is no database-specific SQL in this class.
    /// </summary>
    public class PrintControlRuleDB : BaseDB
    {
        IPrintControlRuleDB printControlRuleDB;
        public PrintControlRuleDB(string Dsn)
            : base(Dsn)
        {
            // Selects the SQL Server or SQL Server Compact implementation; a failed cast leaves
            // the field null.
            printControlRuleDB = CreateDatabaseObject(typeof(CWWLib.Sql.PrintControlRuleDB),
                                   typeof(CWWLib.SqlCe.PrintControlRuleDB), null) as IPrintControlRuleDB;
        }

        /// <summary>
        /// Every method in this class forwards to the backend selected in the constructor without
        /// adding any checks.
        /// </summary>
        public ArrayList GetAllIDs()
        {
            return printControlRuleDB.GetAllIDs();
        }
        /// <summary>
        /// Returns whether a rule with this name was found; Id receives the value the backend sets.
        /// </summary>
        public bool GetID(string Name, out int Id)
        {
            return printControlRuleDB.GetID(Name, out Id);
        }
     
        public PrintControlRuleData GetData(int ID)
        {
            return printControlRuleDB.GetData(ID);
        }

        /// <summary>
        /// Returns the backend's success flag; callers should check it, because no exception is
        /// guaranteed on failure.
        /// </summary>
        public bool SetData(int ID, PrintControlRuleData data)
        {
            return printControlRuleDB.SetData(ID, data);
        }

        /// <summary>
        /// Returns the custom messages in a Dictionary.  The Dictionary key is the language 
        /// identifier such as "EN" or "ES".  The Dictionary value is the message text.
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        public Dictionary<string, string> GetCustomMessages(int ID)
        {
            return printControlRuleDB.GetCustomMessages(ID);
        }

        /// <summary>
        /// Saves a custom message to the database.
        /// </summary>
        /// <param name="ID"></param>
        /// <param name="languageID"></param>
        /// <param name="customMessage"></param>
        /// <returns></returns>
        public bool SetCustomMessage(int ID, string languageID, string customMessage)
        {
            return printControlRuleDB.SetCustomMessage(ID, languageID, customMessage);
        }

        /// <summary>
        /// Updates a custom message in the database.
        /// </summary>
        /// <param name="ID"></param>
        /// <param name="languageID"></param>
        /// <param name="customMessage"></param>
        /// <returns></returns>
        public bool UpdateCustomMessage(int ID, string languageID, string customMessage)
        {
            return printControlRuleDB.UpdateCustomMessage(ID, languageID, customMessage);
        }

        /// <summary>
        /// Determines if a customer message already exists in the database.
        /// </summary>
        /// <param name="ID"></param>
        /// <param name="languageID"></param>
        /// <returns></returns>
        public bool DoesCustomMessageExists(int ID, string languageID)
        {
            return printControlRuleDB.DoesCustomMessageExists(ID, languageID);
        }

        public bool DeleteCustomMessageEntry(int ID, string languageID)
        {
            return printControlRuleDB.DeleteCustomMessageEntry(ID, languageID);
        }

        /// <summary>
        /// Deletes all of the custom message entries in the database associated with a Rule ID.
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        public bool DeleteCustomMessages(int ID)
        {
            return printControlRuleDB.DeleteCustomMessages(ID);
        }

        public string GetName(int ID)
        {
            return printControlRuleDB.GetName(ID);
        }

        /// <summary>
        /// Returns the identifier the backend assigns to the new rule.
        /// </summary>
        public int AddPrintControlRule(PrintControlRuleData data)
        {
            return printControlRuleDB.AddPrintControlRule(data);
        }

        public bool Exists(string name)
        {
            return printControlRuleDB.Exists(name);
        }

        /// <summary>
        /// Two overloads delete by name or by ID, and the rule is resolved differently in each.
        /// </summary>
        public void Delete(string name)
        {
            printControlRuleDB.Delete(name);
        }

        public void Delete(int ID)
        {
            printControlRuleDB.Delete(ID);
        }

        #region Impressions

        public IList<PrintControlRuleImpressionsData> GetImpressionsCharacteristic(int printControlRuleID)
        {
            return printControlRuleDB.GetImpressionsCharacteristic(printControlRuleID);
        }

        public void SetImpressionsCharacteristic(int printControlRuleID, PrintControlRuleImpressionsData data)
        {
            printControlRuleDB.SetImpressionsCharacteristic(printControlRuleID, data);
        }

        #endregion

        #region Chargeback Price

        public PrintControlRuleChargebackPriceData GetChargebackPriceCharacteristic(int printControlRuleID)
        {
            return printControlRuleDB.GetChargebackPriceCharacteristic(printControlRuleID);
        }

        public void SetChargebackPriceCharacteristic(int printControlRuleID, PrintControlRuleChargebackPriceData data)
        {
            printControlRuleDB.SetChargebackPriceCharacteristic(printControlRuleID, data);
        }

        #endregion

        #region Sides

        public PrintControlRuleSidesData GetSidesCharacteristic(int printControlRuleID)
        {
            return printControlRuleDB.GetSidesCharacteristic(printControlRuleID);
        }

        public void SetSidesCharacteristic(int printControlRuleID, PrintControlRuleSidesData data)
        {
            printControlRuleDB.SetSidesCharacteristic(printControlRuleID, data);
        }

        #endregion

        #region N-Up

        public PrintControlRuleNUpData GetNUpCharacteristic(int printControlRuleID)
        {
            return printControlRuleDB.GetNUpCharacteristic(printControlRuleID);
        }

        public void SetNUpCharacteristic(int printControlRuleID, PrintControlRuleNUpData data)
        {
            printControlRuleDB.SetNUpCharacteristic(printControlRuleID, data);
        }

        #endregion

        #region Chargeback Savings

        public PrintControlRuleChargebackPriceSavingsData GetChargebackPriceSavingsCharacteristic(int printControlRuleID)
        {
            return printControlRuleDB.GetChargebackPriceSavingsCharacteristic(printControlRuleID);
        }

        public void SetChargebackPriceSavingsCharacteristic(int printControlRuleID, PrintControlRuleChargebackPriceSavingsData data)
        {
            printControlRuleDB.SetChargebackPriceSavingsCharacteristic(printControlRuleID, data);
        }

        #endregion

        #region SubmissionTime

        /// <summary>
        /// Each characteristic below has an Enable/Disable pair plus an Is...Enabled query. The
        /// bool passed to Enable chooses whether the listed entries are allowed or excluded.
        /// </summary>
        public void DisableSubmissionTimeCharacteristic(int printControlRuleID)
        {
            printControlRuleDB.DisableSubmissionTimeCharacteristic(printControlRuleID);
        }

        public void EnableSubmissionTimeCharacteristic(int printControlRuleID, bool AllowSpecifiedSubmissionTimes)
        {
            printControlRuleDB.EnableSubmissionTimeCharacteristic(printControlRuleID, AllowSpecifiedSubmissionTimes);
        }

        /// <summary>
        /// The ref argument is filled with the allow/exclude flag; its value matters only when the
        /// method returns true.
        /// </summary>
        public bool IsSubmissionTimeCharacteristicEnabled(int printControlRuleID, ref bool AllowSpecifiedSubmissionTimes)
        {
            return printControlRuleDB.IsSubmissionTimeCharacteristicEnabled(printControlRuleID, ref AllowSpecifiedSubmissionTimes);
        }

        #endregion

        #region Document Types

        public bool IsDocumentTypeCharacteristicEnabled(int printControlRuleID, ref bool AllowSpecifiedDocumentTypes)
        {
            return printControlRuleDB.IsDocumentTypeCharacteristicEnabled(printControlRuleID, ref AllowSpecifiedDocumentTypes);
        }

        public void DisableDocumentTypeCharacteristic(int printControlRuleID)
        {
            printControlRuleDB.DisableDocumentTypeCharacteristic(printControlRuleID);
        }

        public void EnableDocumentTypeCharacteristic(int printControlRuleID, bool AllowSpecifiedDocumentTypes)
        {
            printControlRuleDB.EnableDocumentTypeCharacteristic(printControlRuleID, AllowSpecifiedDocumentTypes);
        }

        #endregion

        #region Job Type

        public bool IsJobTypesCharacteristicEnabled(int printControlRuleID, ref bool AllowSpecifiedJobTypes)
        {
            return printControlRuleDB.IsJobTypesCharacteristicEnabled(printControlRuleID, ref AllowSpecifiedJobTypes);
        }

        public void DisableJobTypesCharacteristic(int printControlRuleID)
        {
            printControlRuleDB.DisableJobTypesCharacteristic(printControlRuleID);
        }

        public void EnableJobTypesCharacteristic(int printControlRuleID, bool AllowSpecifiedJobTypes)
        {
            printControlRuleDB.EnableJobTypesCharacteristic(printControlRuleID, AllowSpecifiedJobTypes);
        }

        #endregion

        #region Customer Group

        public bool IsCustomerGroupCharacteristicEnabled(int printControlRuleID, ref bool AllowSpecifiedCustomerGroups)
        {
            return printControlRuleDB.IsCustomerGroupCharacteristicEnabled(printControlRuleID, ref AllowSpecifiedCustomerGroups);
        }

        public void DisableCustomerGroupsCharacteristic(int printControlRuleID)
        {
            printControlRuleDB.DisableCustomerGroupsCharacteristic(printControlRuleID);
        }

        public void EnableCustomerGroupsCharacteristic(int printControlRuleID, bool AllowSpecifiedCustomerGroups)
        {
            printControlRuleDB.EnableCustomerGroupsCharacteristic(printControlRuleID, AllowSpecifiedCustomerGroups);
        }

        #endregion

        /// <summary>
        /// Whether the rule is used by any print policy plan; check this before deleting.
        /// </summary>
        public bool IsCurrentlyAssigned(int printControlRuleID)
        {
            return printControlRuleDB.IsCurrentlyAssigned(printControlRuleID);
        }

        public ArrayList GetAssignedPrintPolicyPlanIDs(int PrintControlRuleID)
        {
            return printControlRuleDB.GetAssignedPrintPolicyPlanIDs(PrintControlRuleID);
        }

        #region Submission Time Entries

        /// <summary>
        /// Removes all time entries; callers usually follow this with AddSubmissionTimeEntry for
        /// each entry to replace the set.
        /// </summary>
        public void ClearSubmissionTimeEntries(int PrintControlRuleID)
        {
            printControlRuleDB.ClearSubmissionTimeEntries(PrintControlRuleID);
        }

        public void AddSubmissionTimeEntry(int PrintControlRuleID, PrintControlRuleSubmissionTimeEntryData data)
        {
            printControlRuleDB.AddSubmissionTimeEntry(PrintControlRuleID, data);
        }

        public ArrayList GetSubmissionTimeEntries(int PrintControlRuleID)
        {
            return printControlRuleDB.GetSubmissionTimeEntries(PrintControlRuleID);
        }

        #endregion

        #region Document Type Assignments

        public ArrayList GetAssignedDocumentTypeIDs(int PrintControlRuleID)
        {
            return printControlRuleDB.GetAssignedDocumentTypeIDs(PrintControlRuleID);
        }

        public void AssignDocumentType(int PrintControlRuleID, int DocumentTypeID)
        {
            printControlRuleDB.AssignDocumentType(PrintControlRuleID, DocumentTypeID);
        }

        public void UnassignDocumentType(int PrintControlRuleID, int DocumentTypeID)
        {
            printControlRuleDB.UnassignDocumentType(PrintControlRuleID, DocumentTypeID);
        }
        #endregion

        #region Customer Group Assignment

        public ArrayList GetAssignedCustomerGroupIDs(int PrintControlRuleID)
        {
            return printControlRuleDB.GetAssignedCustomerGroupIDs(PrintControlRuleID);
        }

        public void AssignCustomerGroup(int PrintControlRuleID, int CustomerGroupID)
        {
            printControlRuleDB.AssignCustomerGroup(PrintControlRuleID, CustomerGroupID);
        }

        public void UnassignCustomerGroup(int PrintControlRuleID, int CustomerGroupID)
        {
            printControlRuleDB.UnassignCustomerGroup(PrintControlRuleID, CustomerGroupID);
        }

        #endregion


        /// <summary>
        /// Returns the stored job type bit mask; see PrintControlRuleJobType.
        /// </summary>
        public int GetJobType (int PrintControlRuleID) {
            return printControlRuleDB.GetJobType(PrintControlRuleID);
        }
    }
}
