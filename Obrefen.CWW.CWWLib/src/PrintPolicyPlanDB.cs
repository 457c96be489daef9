using System.Data;
using System.Collections;
using System.Collections.Specialized;
using System.Collections.Generic;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Facade that picks the SQL Server or the compact database implementation once, in the
    /// constructor, and passes every call on to it unchanged.
    /// </summary>
    public class PrintPolicyPlanDB : BaseDB
    {
        private IPrintPolicyPlanDB printPolicyPlanDB;

        public PrintPolicyPlanDB(string Dsn)
            : base(Dsn)
        {
             // The "as" cast yields null instead of throwing if the created object lacks the
             // interface; the first later call would then fail with a null reference.
             printPolicyPlanDB = CreateDatabaseObject(typeof(Obrefen.CWW.CWWLib.Sql.PrintPolicyPlanDB),
                          typeof(Obrefen.CWW.CWWLib.SqlCe.PrintPolicyPlanDB),
                          null)as IPrintPolicyPlanDB;
        }

        public ArrayList GetAllIDs()
        {
            return printPolicyPlanDB.GetAllIDs();
        }

        public IDictionary<int, string> GetPrintPolicyPlanNamesAll()
        {
            return printPolicyPlanDB.GetPrintPolicyPlanNamesAll();
        }

        public IDictionary<PrintPolicyPlanDefaultCategory, PrintPolicyPlanData> GetPrintPolicyPlanDefaults()
        {
            return printPolicyPlanDB.GetPrintPolicyPlanDefaults();
        }

        public bool SetPrintPolicyPlanDefault(int? id, PrintPolicyPlanDefaultCategory category)
        {
            return printPolicyPlanDB.SetPrintPolicyPlanDefault(id, category);
        }

        /// <summary>
        /// Here the default flag and the plan ID are written together; planID may be null, and the
        /// other provider path may treat that differently.
        /// </summary>
        public void SetPrinterPolicyPlan(int printerID, bool useDefaylt, int? planID)
        {
            printPolicyPlanDB.SetPrinterPolicyPlan(printerID, useDefaylt, planID);
        }

        /// <summary>
        /// Returns whether the name was found; Id is an out parameter, so it is always assigned,
        /// even when nothing matches.
        /// </summary>
        public bool GetID(string Name, out int Id)
        {
            return printPolicyPlanDB.GetID(Name, out Id);
        }

        public PrintPolicyPlanData GetData(int ID)
        {
            return printPolicyPlanDB.GetData(ID);
        }

        public bool SetData(int ID, PrintPolicyPlanData data)
        {
            return printPolicyPlanDB.SetData(ID, data);
        }

        public string GetName(int ID)
        {
            return printPolicyPlanDB.GetName(ID);
        }

        public int AddPrintPolicyPlan(PrintPolicyPlanData data)
        {
            return printPolicyPlanDB.AddPrintPolicyPlan(data);
        }

        public bool Exists(string name)
        {
            return printPolicyPlanDB.Exists(name);
        }

        public void Delete(int ID)
        {
            printPolicyPlanDB.Delete(ID);
        }

        public StringCollection GetAssignedPrinterNames(int PrintPolicyPlanID)
        {
            return printPolicyPlanDB.GetAssignedPrinterNames(PrintPolicyPlanID);
        }

        public ArrayList GetAssignedPrinterIDs(int PrintPolicyPlanID)
        {
            return printPolicyPlanDB.GetAssignedPrinterIDs(PrintPolicyPlanID);
        }

        public ArrayList GetAssignedPrintControlRuleIDs(int PrintPolicyPlanID)
        {
            return printPolicyPlanDB.GetAssignedPrintControlRuleIDs(PrintPolicyPlanID);
        }

        public void AssignPrintControlRule(int PrintPolicyPlanID, int PrintControlRuleID)
        {
            printPolicyPlanDB.AssignPrintControlRule(PrintPolicyPlanID, PrintControlRuleID);
        }

        public void UnassignPrintControlRule(int PrintPolicyPlanID, int PrintControlRuleID)
        {
            printPolicyPlanDB.UnassignPrintControlRule(PrintPolicyPlanID, PrintControlRuleID);
        }

        public void AssignPrintPolicyPlan(int PrinterID, int PrintPolicyPlanID)
        {
            printPolicyPlanDB.AssignPrintPolicyPlan(PrinterID, PrintPolicyPlanID);
        }

        /// <summary>
        /// Use the overload below when the caller also needs to know whether the printer follows
        /// the default plan.
        /// </summary>
        public int GetAssignedPrintPolicyPlanID(int PrinterID)
        {
            return printPolicyPlanDB.GetAssignedPrintPolicyPlanID(PrinterID);
        }

        /// <summary>
        /// Get the assigned printerpolicyid for a printer
        /// </summary>
        /// <param name="PrinterID"></param>
        /// <param name="useDefaultPolicy"></param>
        /// <returns></returns>
        public int GetAssignedPrintPolicyPlanID(int PrinterID, ref bool useDefaultPolicy)
        {
            // useDefaultPolicy is passed by ref, so the provider can overwrite the caller's value.
            return printPolicyPlanDB.GetAssignedPrintPolicyPlanID(PrinterID, ref useDefaultPolicy);
        }

        public void ClearPrintPolicyPlan(int PrinterID)
        {
            printPolicyPlanDB.ClearPrintPolicyPlan(PrinterID);
        }

        /// <summary>
        /// Changes only the use-default flag, leaving the assigned plan ID as stored.
        /// </summary>
        public bool UpdatePolicyPlanUseDefault(int printerID, bool useDefault)
        {
            return printPolicyPlanDB.UpdatePolicyPlanUseDefault(printerID, useDefault);
        }

    } // class PrintPolicyPlanDB

} // namespace Obrefen.CWW.CWWLib
