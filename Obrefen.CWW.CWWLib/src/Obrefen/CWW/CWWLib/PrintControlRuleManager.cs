using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using Obrefen.CWW.CWWLib.ConfigurationSet;

using Obrefen.DeviceManagement.Data.PrintControl;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Process-wide singleton that looks up, adds, copies and deletes print control rules. It keeps
    /// no state of its own; every call opens a new PrintControlRuleDB on the current DSN.
    /// </summary>
    public class PrintControlRuleManager
    {
        public static PrintControlRuleManager getInstance()
        {
            // The lock makes sure only one instance is created when several threads make the first
            // call together.
            lock (syncLock)
            {
                if (null == singleton)
                {
                    singleton = new PrintControlRuleManager();
                }
            }

            return singleton;

        }
        private PrintControlRuleManager()
        {

        }

        // Returns list of all print control rules
        public ArrayList GetAll()
        {
            PrintControlRuleDB db = new PrintControlRuleDB(GlobalSettings.getInstance().Dsn);
            ArrayList ids = db.GetAllIDs();

            ArrayList printControlRules = new ArrayList();
            for (int i = 0;i < ids.Count;i++)
            {
                printControlRules.Add(new PrintControlRule((int)ids[i]));
            }

            return printControlRules;
        }

        public PrintControlRule Get(string name)
        {
            int id = 0;
            PrintControlRule printControlRule = null;

            PrintControlRuleDB db = new PrintControlRuleDB(GlobalSettings.getInstance().Dsn);
            // If the name is not found, id is left at 0 and null is returned, so callers must
            // check for null.
            if (db.GetID(name, out id))
            {
                printControlRule = new PrintControlRule(id);
            }            

            return printControlRule;
        }
		
        /// <summary>
        /// No lookup is done here, so an id that does not exist is passed straight to the
        /// PrintControlRule constructor.
        /// </summary>
        public PrintControlRule GetByID(int id)
        {
            return new PrintControlRule(id);
        }


        public bool Exists(string name)
        {
            PrintControlRuleDB db = new PrintControlRuleDB(GlobalSettings.getInstance().Dsn);
            return db.Exists(name);
        }

        public PrintControlRule Add(string name)
        {
            PrintControlRuleData data = new PrintControlRuleData();
            data.Name = name;

            return Add(data);
        }

        public PrintControlRule Add(PrintControlRuleData data)
        {
            // Length checks come before the database lookup. A null Name or Description throws
            // NullReferenceException, not a PrintControlRuleException.
            if (data.Name.Length < 1 || data.Name.Length > PrintControlRule.MAX_NAME_LENGTH)
            {
                string msg = "Name is invalid or exceeds the maximum length of " + PrintControlRule.MAX_NAME_LENGTH + " characters.";
                throw new PrintControlRule.PrintControlRuleException(PrintControlRule.Error.INVALID_NAME, msg);
            }
            if (data.Description.Length > PrintControlRule.MAX_DESCRIPTION_LENGTH)
            {
                string msg = "Description exceeds the maximum length of " + PrintControlRule.MAX_DESCRIPTION_LENGTH + " characters.";
                throw new PrintControlRule.PrintControlRuleException(PrintControlRule.Error.INVALID_DESCRIPTION, msg);
            }

            PrintControlRuleDB db = new PrintControlRuleDB(GlobalSettings.getInstance().Dsn);
            // The Exists check and the insert are two separate database calls, so a concurrent add
            // of the same name can get past this check.
            if (db.Exists(data.Name))
            {
                string msg = "Name already used by an existing PrintControlRule";
                throw new PrintControlRule.PrintControlRuleException(PrintControlRule.Error.DUPLICATE_NAME, msg);
            }
            int id = db.AddPrintControlRule(data);

            return new PrintControlRule(id);
        }


        /// <summary>
        /// Returns an error code for a bad target name, a duplicate or a missing source. Failures
        /// inside Add or the later copy steps throw instead, and the target rule may then be left
        /// half copied.
        /// </summary>
        public PrintControlRule.Error Copy(string sourceName, string targetName, string lastEditedByUserName)
        {
            PrintControlRule.Error err = PrintControlRule.Error.NO_ERROR;

            PrintControlRuleDB db = new PrintControlRuleDB(GlobalSettings.getInstance().Dsn);
            // This uses the literal 100 and not MAX_NAME_LENGTH. Add checks the name against
            // MAX_NAME_LENGTH again, and that check throws instead of returning a code.
            if (targetName.Length < 1 || targetName.Length > 100)
            {
                err = PrintControlRule.Error.INVALID_NAME;
            }
            else if (db.Exists(targetName))
            {
                err = PrintControlRule.Error.DUPLICATE_NAME;
            }

            if (err == PrintControlRule.Error.NO_ERROR)
            {
                // The source is looked up only after the target name passes, so a bad target name
                // is reported even when the source does not exist.
                PrintControlRule sourcePrintControlRule = Get(sourceName);
                if (null == sourcePrintControlRule)
                {
                    err = PrintControlRule.Error.RULE_NOT_FOUND;
                }
                else
                {
                    PrintControlRuleData data = sourcePrintControlRule.GetData();
                    data.Name = targetName;
                    data.LastEditedBy   = lastEditedByUserName;

                    // The target has to be created first, because every setting copied below is
                    // written against its new ID.
                    PrintControlRule targetPrintControlRule = Add(data);

                    IDictionary<LanguageEnum, string> customMessages = sourcePrintControlRule.GetCustomMessagesEnum();

                    foreach(LanguageEnum le in customMessages.Keys)
                    {
                        string message = customMessages[le];
                        // Null or empty messages are skipped, so the copy only stores languages
                        // that have a real message.
                        if(String.IsNullOrEmpty(message) == false)
                        {
                            targetPrintControlRule.SetCustomMessage(targetPrintControlRule.ID, le.ToString(), message);
                        }
                    }

                    targetPrintControlRule.SetChargebackPriceData(sourcePrintControlRule.GetChargebackPriceData());
                    targetPrintControlRule.SetChargebackPriceSavingsData(sourcePrintControlRule.GetChargebackPriceSavingsData());

                    IList<PrintControlRuleImpressionsData> impressionsData = sourcePrintControlRule.GetImpressionsData();
                    if (impressionsData != null)
                    {
                        foreach (PrintControlRuleImpressionsData d in impressionsData)
                        {
                            // Each entry is marked HasValue before it is saved to the target. The
                            // flag is set on the source's data objects, which are changed in
                            // place.
                            d.HasValue = true;
                            targetPrintControlRule.SetImpressionsData(d);
                        }
                    }
                    targetPrintControlRule.SetSidesData(sourcePrintControlRule.GetSidesData());
                    targetPrintControlRule.SetNUpData(sourcePrintControlRule.GetNUpsData());

                    bool submissionTimeEnabled = false;
                    // The flag is copied only when the source reports that it has one. Otherwise
                    // the target keeps its default setting.
                    if (sourcePrintControlRule.IsSubmissionTimeCharacteristicEnabled(ref submissionTimeEnabled))
                    {
                        targetPrintControlRule.EnableSubmissionTimeCharacteristic(submissionTimeEnabled);
                    }
                    targetPrintControlRule.SetSubmissionTimeEntries(sourcePrintControlRule.GetSubmissionTimeEntries());

                    bool documentTypeCharacteristicEnabled = false;
                    if (sourcePrintControlRule.IsDocumentTypeCharacteristicEnabled(ref documentTypeCharacteristicEnabled))
                    {
                        targetPrintControlRule.EnableDocumentTypeCharacteristic(documentTypeCharacteristicEnabled);
                    }
                    ArrayList docTypes = sourcePrintControlRule.GetAssignedDocumentTypes();
                    foreach (DocTypeObject docType in docTypes)
                    {
                        targetPrintControlRule.AssignDocumentType(docType);
                    }

                    bool jobTypeCharacteristicEnabled = false;
                    if (sourcePrintControlRule.IsJobTypesCharacteristicEnabled(ref jobTypeCharacteristicEnabled))
                    {
                        targetPrintControlRule.EnableJobTypesCharacteristic(jobTypeCharacteristicEnabled);
                    }

                    bool customerGroupCharacteristicEnabled = false;
                    if (sourcePrintControlRule.IsCustomerGroupCharacteristicEnabled(ref customerGroupCharacteristicEnabled))
                    {
                        targetPrintControlRule.EnableCustomerGroupsCharacteristic(customerGroupCharacteristicEnabled);
                    }
                    ArrayList customerGroups = sourcePrintControlRule.GetAssignedCustomerGroups();
                    foreach (CustomerGroup customerGroup in customerGroups)
                    {
                        targetPrintControlRule.AssignCustomerGroup(customerGroup);
                    }

                    // Quota events 1, 2 and 3 are loaded from the source, re-pointed at the target
                    // and saved. Whether Save inserts a new row or moves the source's row depends
                    // on RuleQuotaEvent.
                    RuleQuotaEvent ruleQuotaEvent = RuleQuotaEvent.GetByIdentities(sourcePrintControlRule.ID, 1);
                    ruleQuotaEvent.PrintControlRuleID = targetPrintControlRule.ID;
                    ruleQuotaEvent.Save();

                    ruleQuotaEvent = RuleQuotaEvent.GetByIdentities(sourcePrintControlRule.ID, 2);
                    ruleQuotaEvent.PrintControlRuleID = targetPrintControlRule.ID;
                    ruleQuotaEvent.Save();

                    ruleQuotaEvent = RuleQuotaEvent.GetByIdentities(sourcePrintControlRule.ID, 3);
                    ruleQuotaEvent.PrintControlRuleID = targetPrintControlRule.ID;
                    ruleQuotaEvent.Save();
                }
            }

            return err;
        }

        public void Delete(string name)
        {
            PrintControlRuleDB db = new PrintControlRuleDB(GlobalSettings.getInstance().Dsn);
            db.Delete(name);
        }
		
        public void Delete(int id)
        {
            PrintControlRuleDB db = new PrintControlRuleDB(GlobalSettings.getInstance().Dsn);
            db.Delete(id);

        }
        public static RulePrinterStatus GetRulePrinterStatusByPrintControlRuleID(int printControlRuleID)
        {
            return new RulePrinterStatus(printControlRuleID);
        }

		/// <summary>
		/// Returns the lowest trigger percentage of 0 or more across all rules, or -1 when no rule
		/// has one. For example, rules with -1, 80 and 50 give 50. Every rule is loaded on each
		/// call.
		/// </summary>
		public int GetMinTotalImpressionsQuotaTriggerPercentage()
        {
            int minPercentage = -1;
            ArrayList allRules = this.GetAll();
            foreach(PrintControlRule pcr in allRules)
            {
                int percentage = pcr.GetTotalImpressionsQuotaTriggerPercentage();
                if(percentage >= 0)
                {
                    // A negative minPercentage means nothing has been found yet, so the first
                    // valid value is always taken.
                    if((minPercentage < 0) || (percentage < minPercentage))
                    {
                        minPercentage = percentage;
                    }
                }
            }

            return minPercentage;
        }
        /// <summary>
        /// Same scan as the total-impressions version, using the color quota percentage.
        /// </summary>
        public int GetMinColorImpressionsQuotaTriggerPercentage()
        {
            int minPercentage = -1;
            ArrayList allRules = this.GetAll();
            foreach (PrintControlRule pcr in allRules)
            {
                int percentage = pcr.GetColorImpressionsQuotaTriggerPercentage();
                if (percentage >= 0)
                {
                    if ((minPercentage < 0) || (percentage < minPercentage))
                    {
                        minPercentage = percentage;
                    }
                }
            }

            return minPercentage;
        }
		/// <summary>
		/// Same scan as the total-impressions version, using the price quota percentage.
		/// </summary>
		public int GetMinPriceQuotaTriggerPercentage()
        {
            int minPercentage = -1;
            ArrayList allRules = this.GetAll();
            foreach(PrintControlRule pcr in allRules)
            {
                int percentage = pcr.GetPriceQuotaTriggerPercentage();
                if(percentage >= 0)
                {
                    if((minPercentage < 0) || (percentage < minPercentage))
                    {
                        minPercentage = percentage;
                    }
                }
            }

            return minPercentage;
        }
        // retrieves the min value set for each QuotaType and returns them in ref parameters
        public void GetMinQuotaTriggerPercentages(ref int totalImpressionsMinTriggerPercentage, ref int colorImpressionsMinTriggerPercentage, ref int priceMinTriggerPercentage)
        {
            // Each output starts at -1, meaning none found, and each stays -1 if no rule has a
            // value of 0 or more for it. Doing all three in one pass loads the rules only once.
            totalImpressionsMinTriggerPercentage = -1;
            colorImpressionsMinTriggerPercentage = -1;
            priceMinTriggerPercentage = -1;

            ArrayList allRules = this.GetAll();
            foreach (PrintControlRule pcr in allRules)
            {
                int totalImpressionsPercentage = pcr.GetTotalImpressionsQuotaTriggerPercentage();
                if (totalImpressionsPercentage >= 0)
                {
                    if ((totalImpressionsMinTriggerPercentage < 0) || (totalImpressionsPercentage < totalImpressionsMinTriggerPercentage))
                    {
                        totalImpressionsMinTriggerPercentage = totalImpressionsPercentage;
                    }
                }
                int colorImpressionsPercentage = pcr.GetColorImpressionsQuotaTriggerPercentage();
                if (colorImpressionsPercentage >= 0)
                {
                    if ((colorImpressionsMinTriggerPercentage < 0) || (colorImpressionsPercentage < colorImpressionsMinTriggerPercentage))
                    {
                        colorImpressionsMinTriggerPercentage = colorImpressionsPercentage;
                    }
                }

                int pricePercentage = pcr.GetPriceQuotaTriggerPercentage();
                if (pricePercentage >= 0)
                {
                    if ((priceMinTriggerPercentage < 0) || (pricePercentage < priceMinTriggerPercentage))
                    {
                        priceMinTriggerPercentage = pricePercentage;
                    }
                }
            }
        }
        static object syncLock = new object();
        static PrintControlRuleManager singleton = null;
    }

}
