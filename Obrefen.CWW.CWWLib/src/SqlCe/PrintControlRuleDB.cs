using System;
using System.Collections.Generic;
using System.Collections;
using System.Data.SqlClient;

namespace Obrefen.CWW.CWWLib.SqlCe
{
    /// <summary>
    /// Every member throws a plain Exception, not NotImplementedException. Print-control rules
    /// cannot be read or changed through this store, so callers must catch Exception or avoid these
    /// calls.
    /// </summary>
    internal class PrintControlRuleDB : BaseDB, IPrintControlRuleDB
    {
        public PrintControlRuleDB(string Dsn):
            base( Dsn )
        {
        }

        #region IPrintControlRuleDB Members

        public System.Collections.ArrayList GetAllIDs()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public bool GetID(string Name, out int Id)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public PrintControlRuleData GetData(int ID)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public bool SetData(int ID, PrintControlRuleData data)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public System.Collections.Generic.Dictionary<string, string> GetCustomMessages(int ID)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public bool DoesCustomMessageExists(int ID, string languageID)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public bool SetCustomMessage(int ID, string languageID, string customMessage)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public bool UpdateCustomMessage(int ID, string languageID, string customMessage)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public bool DeleteCustomMessageEntry(int ID, string languageID)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public bool DeleteCustomMessages(int ID)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public string GetName(int ID)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public int AddPrintControlRule(PrintControlRuleData data)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public bool Exists(string name)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void Delete(string name)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void Delete(int ID)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void DisableCharacteristic(int printControlRuleID, string characteristicColumnName)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void EnableCharacteristic(int printControlRuleID, string characteristicColumnName, bool value)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void ClearCharacteristic(int printControlRuleID, string characteristicTable)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void ClearImpressionsCharacteristic(int printControlRuleID, ImpressionType impressionType)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public System.Collections.Generic.IList<PrintControlRuleImpressionsData> GetImpressionsCharacteristic(int printControlRuleID)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void SetImpressionsCharacteristic(int printControlRuleID, PrintControlRuleImpressionsData data)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void ClearChargebackPriceCharacteristic(int printControlRuleID)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public PrintControlRuleChargebackPriceData GetChargebackPriceCharacteristic(int printControlRuleID)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void SetChargebackPriceCharacteristic(int printControlRuleID, PrintControlRuleChargebackPriceData data)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void ClearColorCharacteristic(int printControlRuleID)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public PrintControlRuleColorData GetColorCharacteristic(int printControlRuleID)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void SetColorCharacteristic(int printControlRuleID, PrintControlRuleColorData data)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void ClearSidesCharacteristic(int printControlRuleID)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public PrintControlRuleSidesData GetSidesCharacteristic(int printControlRuleID)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void SetSidesCharacteristic(int printControlRuleID, PrintControlRuleSidesData data)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public PrintControlRuleNUpData GetNUpCharacteristic(int printControlRuleID)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void SetNUpCharacteristic(int printControlRuleID, PrintControlRuleNUpData data)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void ClearChargebackPriceSavingsCharacteristic(int printControlRuleID)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public PrintControlRuleChargebackPriceSavingsData GetChargebackPriceSavingsCharacteristic(int printControlRuleID)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void SetChargebackPriceSavingsCharacteristic(int printControlRuleID, PrintControlRuleChargebackPriceSavingsData data)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void DisableSubmissionTimeCharacteristic(int printControlRuleID)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void EnableSubmissionTimeCharacteristic(int printControlRuleID, bool AllowSpecifiedSubmissionTimes)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public bool IsSubmissionTimeCharacteristicEnabled(int printControlRuleID, ref bool AllowSpecifiedSubmissionTimes)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public bool IsDocumentTypeCharacteristicEnabled(int printControlRuleID, ref bool AllowSpecifiedDocumentTypes)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void DisableDocumentTypeCharacteristic(int printControlRuleID)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void EnableDocumentTypeCharacteristic(int printControlRuleID, bool AllowSpecifiedDocumentTypes)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public bool IsJobTypesCharacteristicEnabled(int printControlRuleID, ref bool AllowSpecifiedJobTypes)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void DisableJobTypesCharacteristic(int printControlRuleID)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void EnableJobTypesCharacteristic(int printControlRuleID, bool AllowSpecifiedJobTypes)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public bool IsCustomerGroupCharacteristicEnabled(int printControlRuleID, ref bool AllowSpecifiedCustomerGroups)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void DisableCustomerGroupsCharacteristic(int printControlRuleID)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void EnableCustomerGroupsCharacteristic(int printControlRuleID, bool AllowSpecifiedCustomerGroups)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public SqlDataReader GetCharacteristic(int printControlRuleID, string characteristicTable)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public bool IsCurrentlyAssigned(int printControlRuleID)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public System.Collections.ArrayList GetAssignedPrintPolicyPlanIDs(int PrintControlRuleID)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void ClearSubmissionTimeEntries(int PrintControlRuleID)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void AddSubmissionTimeEntry(int PrintControlRuleID, PrintControlRuleSubmissionTimeEntryData data)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public System.Collections.ArrayList GetSubmissionTimeEntries(int PrintControlRuleID)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public System.Collections.ArrayList GetAssignedDocumentTypeIDs(int PrintControlRuleID)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void AssignDocumentType(int PrintControlRuleID, int DocumentTypeID)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void UnassignDocumentType(int PrintControlRuleID, int DocumentTypeID)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public System.Collections.ArrayList GetAssignedCustomerGroupIDs(int PrintControlRuleID)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void AssignCustomerGroup(int PrintControlRuleID, int CustomerGroupID)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void UnassignCustomerGroup(int PrintControlRuleID, int CustomerGroupID)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public int GetJobType(int PrintControlRuleID)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion
    }
}
