using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Data.SqlClient;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Plans link printers to print control rules, with an optional default plan per category.
    /// </summary>
    internal interface IPrintPolicyPlanDB
    {
        /// <summary>
        /// Returns a list of ids
        /// </summary>
        /// <returns>ArrayList of int</returns>
        ArrayList GetAllIDs();

        /// <summary>
        /// Returns every plan id mapped to its name.
        /// </summary>
        IDictionary<int, string> GetPrintPolicyPlanNamesAll();

        /// <summary>
        /// Returns the default plans
        /// </summary>
        /// <returns>the default plans by category</returns>
        IDictionary<PrintPolicyPlanDefaultCategory, PrintPolicyPlanData> GetPrintPolicyPlanDefaults();

        /// <summary>
        /// Sets the default Print Policy Plan ID for a given category
        /// </summary>
        /// <param name="id">if null, remove default</param>
        /// <param name="category"></param>
        /// <returns>true if successfully set</returns>
        bool SetPrintPolicyPlanDefault(int? id, PrintPolicyPlanDefaultCategory category);

        /// <summary>
        /// Sets only the printer's use-default flag and reports the outcome.
        /// </summary>
        bool UpdatePolicyPlanUseDefault(int printerID, bool printerRecValue);

        /// <summary>
        /// Sets the use-default flag together with the plan id; the plan id is nullable, so null
        /// can be passed when no plan is given.
        /// </summary>
        void SetPrinterPolicyPlan(int printerID, bool useDefaylt, int? planID);

        /// <summary>
        /// Checks to see if the Print Polcy name is taken
        /// </summary>
        /// <param name="Name">the name of the Print Policy</param>
        /// <param name="Id">the id if it exists</param>
        /// <returns>if it exists</returns>
        bool GetID(string Name, out int Id);

        /// <summary>
        /// The caller must dispose the returned reader so its connection is released.
        /// </summary>
        IDataReader Get(int ID);

        /// <summary>
        /// Get the object by id
        /// </summary>
        /// <param name="ID">The unique id of the Print Policy Plan</param>
        /// <returns></returns>
        PrintPolicyPlanData GetData(int ID);
        
        /// <summary>
        /// Update the existing data in the data source
        /// </summary>
        /// <param name="data">The object that contains the values</param>
        /// <returns>t/f if it succeeded</returns>
        bool SetData(int ID, PrintPolicyPlanData data);

        /// <summary>
        /// Gives the plan name for an id.
        /// </summary>
        string GetName(int ID);

        /// <summary>
        /// Returns the id of the new plan.
        /// </summary>
        int AddPrintPolicyPlan(PrintPolicyPlanData data);

        /// <summary>
        /// Checks whether a plan name is already taken.
        /// </summary>
        bool Exists(string name);

        /// <summary>
        /// Deletes a Print Policy Plan
        /// </summary>
        /// <param name="ID">The unique id of the Print Policy Plan</param>
        void Delete(int ID);


        
        
        
        /// <summary>
        /// Returns printer names, while GetAssignedPrinterIDs returns their ids.
        /// </summary>
        StringCollection GetAssignedPrinterNames(int PrintPolicyPlanID);

        ArrayList GetAssignedPrinterIDs(int PrintPolicyPlanID);

        /// <summary>
        /// Assign and Unassign manage single links between a plan and a rule.
        /// </summary>
        ArrayList GetAssignedPrintControlRuleIDs(int PrintPolicyPlanID);

        void AssignPrintControlRule(int PrintPolicyPlanID, int PrintControlRuleID);

        void UnassignPrintControlRule(int PrintPolicyPlanID, int PrintControlRuleID);

        /// <summary>
        /// Links one printer to one plan.
        /// </summary>
        void AssignPrintPolicyPlan(int PrinterID, int PrintPolicyPlanID);

        /// <summary>
        /// Gets the Print Policy plan Id assigned to the printer, and does not return information about 
        /// whether or not the Print Policy Plan was assigned manually or by default.
        /// </summary>
        /// <param name="PrinterID"></param>
        int GetAssignedPrintPolicyPlanID(int PrinterID);

        /// <summary>
        /// Gets the Print Policy plan Id assigned to the printer, defined by whether or not the default was used
        /// </summary>
        /// <param name="PrinterID"></param>
        /// <param name="useDefault">Ref param, set to true if the printer is using the default print policy plan, false otherwise</param>
        int GetAssignedPrintPolicyPlanID(int PrinterID, ref bool useDefault);

        /// <summary>
        /// Removes the printer's plan assignment.
        /// </summary>
        void ClearPrintPolicyPlan(int PrinterID);
    }
}
