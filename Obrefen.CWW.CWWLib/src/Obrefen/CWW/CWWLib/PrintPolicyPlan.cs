// Written from its callers (PrintPolicyPlanManager, PrintControlRule, the print control service, the
// print governance data types and the asset config set), in the form of its sibling PrintControlRule:
// the class was not among the files.
using System;
using System.Collections;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// The public face of the print policy plan with a given ID. Every call reads or writes the
    /// database through a new PrintPolicyPlanDB, so nothing is cached.
    /// </summary>
    public class PrintPolicyPlan
    {
        #region Constructors
        /// <summary>
        /// Instances are made by PrintPolicyPlanManager and the classes next to it.
        /// </summary>
        internal PrintPolicyPlan(int ID)
        {
            m_ID = ID;
        }
        #endregion

        #region Public Access
        public int ID
        {
            get { return m_ID; }
        }

        public PrintPolicyPlanData GetData()
        {
            PrintPolicyPlanDB dbObj = new PrintPolicyPlanDB(GlobalSettings.getInstance().Dsn);
            return dbObj.GetData(m_ID);
        }

        /// <summary>
        /// Stores the data with the checks PrintPolicyPlanManager.Add makes (as PrintControlRule.SetData);
        /// the name may stay this plan's own.
        /// </summary>
        public bool SetData(PrintPolicyPlanData data)
        {
            if (data.Name.Length < 1 || data.Name.Length > MAX_NAME_LENGTH)
                throw new PrintPolicyPlanException(Error.INVALID_NAME, "Name is not valid or exceeds the maximum length of " + MAX_NAME_LENGTH + " characters.");
            if (data.Description.Length > MAX_DESCRIPTION_LENGTH)
                throw new PrintPolicyPlanException(Error.INVALID_DESCRIPTION, "Description exceeds the maximum length of " + MAX_DESCRIPTION_LENGTH + " characters.");
            PrintPolicyPlanDB dbObj = new PrintPolicyPlanDB(GlobalSettings.getInstance().Dsn);
            int existingID;
            if (dbObj.GetID(data.Name, out existingID) && existingID != m_ID)
                throw new PrintPolicyPlanException(Error.DUPLICATE_NAME, "Name already used by an existing PrintPolicyPlan");
            return dbObj.SetData(m_ID, data);
        }

        /// <summary>
        /// The IDs of the printers this plan is assigned to.
        /// </summary>
        public ArrayList GetAssignedPrinterIDs()
        {
            PrintPolicyPlanDB dbObj = new PrintPolicyPlanDB(GlobalSettings.getInstance().Dsn);
            return dbObj.GetAssignedPrinterIDs(m_ID);
        }

        /// <summary>
        /// Makes this plan the one the printer uses.
        /// </summary>
        public void AssignToPrinter(int printerID)
        {
            PrintPolicyPlanDB dbObj = new PrintPolicyPlanDB(GlobalSettings.getInstance().Dsn);
            dbObj.AssignPrintPolicyPlan(printerID, m_ID);
        }

        /// <summary>
        /// The PrintControlRules assigned to this plan, in the order the database lists them.
        /// </summary>
        public ArrayList GetAssignedPrintControlRules()
        {
            PrintPolicyPlanDB dbObj = new PrintPolicyPlanDB(GlobalSettings.getInstance().Dsn);
            ArrayList ruleIDs = dbObj.GetAssignedPrintControlRuleIDs(m_ID);
            ArrayList retVal = new ArrayList();
            for (int i = 0; i < ruleIDs.Count; i++)
            {
                retVal.Add(new PrintControlRule((int)ruleIDs[i]));
            }
            return retVal;
        }

        public void AssignPrintControlRule(PrintControlRule rule)
        {
            PrintPolicyPlanDB dbObj = new PrintPolicyPlanDB(GlobalSettings.getInstance().Dsn);
            dbObj.AssignPrintControlRule(m_ID, rule.ID);
        }

        public void UnassignPrintControlRule(PrintControlRule rule)
        {
            PrintPolicyPlanDB dbObj = new PrintPolicyPlanDB(GlobalSettings.getInstance().Dsn);
            dbObj.UnassignPrintControlRule(m_ID, rule.ID);
        }
        #endregion

        #region Static Public Constants
        public static int MAX_NAME_LENGTH = 100;
        public static int MAX_DESCRIPTION_LENGTH = 255;
        #endregion

        #region Data
        private int m_ID = -1;
        #endregion

        #region Errors
        /// <summary>
        /// The errors adding or copying a print policy plan can give.
        /// </summary>
        public enum Error { NO_ERROR = -1, INVALID_NAME, DUPLICATE_NAME, INVALID_DESCRIPTION, PLAN_NOT_FOUND,
 // the plan unit tester's names; TransactionFailed: name from the web pages, number not among the files
 OK = NO_ERROR, EmptyPlanName = INVALID_NAME, AlreadyExists = DUPLICATE_NAME, TransactionFailed = PLAN_NOT_FOUND + 1
 }

        /// <summary>
        /// Thrown when a print policy plan can't be added; Type tells why.
        /// </summary>
        [Serializable]
        public class PrintPolicyPlanException : Exception
        {
            public PrintPolicyPlanException(Error type, string message)
                : base(message)
            {
                m_Type = type;
            }

            public Error Type
            {
                get { return m_Type; }
            }

            private Error m_Type;
        }
        #endregion
    }
}
