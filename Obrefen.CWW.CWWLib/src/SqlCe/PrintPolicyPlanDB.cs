using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Text;

using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.SqlCe;

using Obrefen.CWW;

namespace Obrefen.CWW.CWWLib.SqlCe
{
    /// <summary>
    /// Data access for print policy plans against the embedded database. Only GetData reads real
    /// rows; the other members either throw or return fixed values.
    /// </summary>
    internal class PrintPolicyPlanDB : BaseDB, IPrintPolicyPlanDB
    {
        public PrintPolicyPlanDB(string Dsn) : base(Dsn) {}

    	#region Get/Set Methods

        /// <summary>
        /// Like most members here, this throws a plain Exception, so callers need to catch that
        /// type and not NotSupportedException.
        /// </summary>
        public ArrayList GetAllIDs()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public IDictionary<int, string> GetPrintPolicyPlanNamesAll()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Returns a new empty dictionary rather than throwing, so callers looking up default plans
        /// get no categories instead of a failure.
        /// </summary>
        public IDictionary<PrintPolicyPlanDefaultCategory, PrintPolicyPlanData> GetPrintPolicyPlanDefaults()
        {
            return new Dictionary<PrintPolicyPlanDefaultCategory, PrintPolicyPlanData>();
        }

        public bool SetPrintPolicyPlanDefault(int? id, PrintPolicyPlanDefaultCategory category)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void SetPrinterPolicyPlan(int printerID, bool useDefaylt, int? planID)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public bool GetID(string Name, out int Id)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public IDataReader Get(int ID)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Returns null when no plan has the given ID; only the first matching row is read.
        /// </summary>
        public PrintPolicyPlanData GetData(int ID)
        {
            PrintPolicyPlanData data = null;

            // The ID is an int, so formatting it into the SQL text cannot change the statement's
            // shape.
            string strSQL = String.Format("SELECT * FROM PrintPolicyPlan WHERE PrintPolicyPlanID = {0}", ID);
            using (IDataReader reader = XDADbHelper.ExecuteReader(Dsn, CommandType.Text, strSQL))  
            {
                if (reader.Read())
                {
                    data = new PrintPolicyPlanData();
                    // Name, Description, LastEditedBy and DateLastEdited are read without a DBNull
                    // check, so a NULL in any of them makes the typed getter throw.
                    data.Name = reader.GetString(reader.GetOrdinal("Name"));
                    data.Description = reader.GetString(reader.GetOrdinal("Description"));
                    data.Enabled = reader.GetBoolean(reader.GetOrdinal("Enabled"));
                    data.LastEditedBy = reader.GetString(reader.GetOrdinal("LastEditedBy"));
                    data.DateLastEdited = reader.GetDateTime(reader.GetOrdinal("DateLastEdited"));
                    data.RecommendAlternativePrinters = reader.GetBoolean(reader.GetOrdinal("RecommendAltPrinters"));
                    data.RequestChargebackCode = reader.GetInt32(reader.GetOrdinal("RequestChargebackCode"));
                    // The byte value is cast straight to the enum without a range check, so an
                    // unknown value becomes an undefined enum member instead of an error.
                    data.SkinType = (PrintPolicyPlanData.DialogSkinType)reader.GetByte(reader.GetOrdinal("DialogSkinType"));
                    // A NULL location maps to 0; the column is read as a 16-bit integer.
                    data.TargetLocation = reader.IsDBNull(reader.GetOrdinal("RecommendedPrinterLocation")) ? 0 : reader.GetInt16(reader.GetOrdinal("RecommendedPrinterLocation"));
                    // For these nullable flag columns, NULL is read as false. The &&
                    // short-circuits, so GetBoolean is never called on a NULL.
                    data.AllowModificationOneSided = !reader.IsDBNull(reader.GetOrdinal("AllowModificationOneSided")) && reader.GetBoolean(reader.GetOrdinal("AllowModificationOneSided"));
                    data.AllowModificationColor = !reader.IsDBNull(reader.GetOrdinal("AllowModificationColor")) && reader.GetBoolean(reader.GetOrdinal("AllowModificationColor"));
                    data.TrackingQuotas = !reader.IsDBNull(reader.GetOrdinal("TrackingQuotas")) && reader.GetBoolean(reader.GetOrdinal("TrackingQuotas"));
                    data.SkipConfirmMsg = !reader.IsDBNull(reader.GetOrdinal("SkipConfirmMsg")) && reader.GetBoolean(reader.GetOrdinal("SkipConfirmMsg"));
                    // A NULL skip count is read as 0.
                    data.SkipConfirmMsgCount = reader.IsDBNull(reader.GetOrdinal("SkipCount")) ? 0 : reader.GetInt16(reader.GetOrdinal("SkipCount"));
                    data.SkipConfirmMsgDownGrade = !reader.IsDBNull(reader.GetOrdinal("MsgDownGrade")) && reader.GetBoolean(reader.GetOrdinal("MsgDownGrade"));
                }
            }

            return data;
        }

        public bool SetData(int ID, PrintPolicyPlanData data)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public string GetName(int ID)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public int AddPrintPolicyPlan(PrintPolicyPlanData data)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public bool Exists(string name)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void Delete(int ID)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public StringCollection GetAssignedPrinterNames(int PrintPolicyPlanID)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public ArrayList GetAssignedPrinterIDs(int PrintPolicyPlanID)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public ArrayList GetAssignedPrintControlRuleIDs(int PrintPolicyPlanID)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void AssignPrintControlRule(int PrintPolicyPlanID, int PrintControlRuleID)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void UnassignPrintControlRule(int PrintPolicyPlanID, int PrintControlRuleID)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void AssignPrintPolicyPlan(int PrinterID, int PrintPolicyPlanID)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Convenience overload that throws away the use-default flag.
        /// </summary>
        public int GetAssignedPrintPolicyPlanID(int PrinterID)
        {
            bool useDefaultPolicy = false;
            return GetAssignedPrintPolicyPlanID(PrinterID, ref useDefaultPolicy);
        }

        /// <summary>
        /// Always gives back -1 with useDefaultPolicy set to false, and never touches the database.
        /// Callers should treat -1 as "no plan assigned".
        /// </summary>
        public int GetAssignedPrintPolicyPlanID(int PrinterID, ref bool useDefaultPolicy)
        {
            int returnValue = -1;
            useDefaultPolicy = false;

            return returnValue;
        }

        public void ClearPrintPolicyPlan(int PrinterID)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public bool UpdatePolicyPlanUseDefault(int printerID, bool useDefault)
        {
            throw new Exception("The method or operation is not implemented.");
        }

    	#endregion
    }
}
