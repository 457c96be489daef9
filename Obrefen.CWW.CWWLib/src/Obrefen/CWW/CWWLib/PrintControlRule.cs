using System;
using System.Collections;
using System.Collections.Generic;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Class that acts as the public interface to a given PrintControlRule with a given ID
    /// </summary>
    public class PrintControlRule
    {
        #region Constructors
        /// <summary>
        /// It is expected that all instances of this class are created in the PrintControlRuleManager class.
        /// Thus, the constructors are private and internal.
        /// </summary>
        private PrintControlRule() { }

        /// <summary>
        /// The ID is not checked here; every later call passes it to the database as it is.
        /// </summary>
        internal PrintControlRule(int ID)
        {
            m_ID = ID;
        }
        #endregion

        #region Public Access
        /// <summary>
        /// Returns the database ID of this PrintControlRule
        /// </summary>
        public int ID
        {
            get{ return m_ID; }
        }

        /// <summary>
        /// Returns the PrintControlRuleData for this PrintControlRule
        /// </summary>
        public PrintControlRuleData GetData()
        {
            // Every method builds a new PrintControlRuleDB from the current DSN, so nothing is
            // cached and each call sees the stored state at that moment. Changes to the returned
            // data are not stored until SetData is called.
            PrintControlRuleDB dbObj = new PrintControlRuleDB(GlobalSettings.getInstance().Dsn);
            return dbObj.GetData(m_ID);
        }

        /// <summary>
        /// Sets the PrintControlRuleData for the PrintControlRule at the given ID
        /// </summary>
        public bool SetData(PrintControlRuleData data)
        {
            // Name, Description and CustomMessage must not be null, since .Length on null throws
            // NullReferenceException rather than PrintControlRuleException. Name must be 1 to 100
            // characters. Description (up to 255) and custom message (up to 1024) may be empty.
            // The checks run in order, and nothing is written if any fails.
            if (data.Name.Length < 1 || data.Name.Length > MAX_NAME_LENGTH)
            {
                string message = "Name is invalid or exceeds the maximum length of " + MAX_NAME_LENGTH + " characters.";
                throw new PrintControlRuleException(Error.INVALID_NAME,message);
            }

            if (data.Description.Length > MAX_DESCRIPTION_LENGTH)
            {
                string message = "Description exceeds the maximum length of " + MAX_DESCRIPTION_LENGTH + " characters.";
                throw new PrintControlRuleException(Error.INVALID_DESCRIPTION,message);
            }

            if (data.CustomMessage.Length > MAX_CUSTOM_MESSAGE_LENGTH)
            {
                string message = "Custom message exceeds the maximum length of " + MAX_CUSTOM_MESSAGE_LENGTH + " characters.";
                throw new PrintControlRuleException(Error.INVALID_CUSTOM_MESSAGE,message);
            }

            //Are there any PrintControlRules with a duplicate name?
            PrintControlRuleDB dbObj = new PrintControlRuleDB(GlobalSettings.getInstance().Dsn);
            // The duplicate check runs after the length checks, so an over-long duplicate name is
            // reported as INVALID_NAME.
            if (dbObj.Exists(data.Name))
            {
                // The manager looks the name up, and == compares rules by ID. So saving a rule
                // under its own current name passes, and the exception is raised only when the
                // name belongs to a rule with a different ID.
                if (this != PrintControlRuleManager.getInstance().Get(data.Name))
                {
                    string message = "Name already used by an existing PrintControlRule";
                    throw new PrintControlRuleException(Error.DUPLICATE_NAME, message);
                }
            }

            // Validation problems are reported by exception; the returned bool is only the outcome
            // of the database write.
            return dbObj.SetData(m_ID, data);
        }

        public Dictionary<LanguageEnum, string> GetCustomMessagesEnum()
        {
            Dictionary<string, string> srcDic = this.GetCustomMessages();
            Dictionary<LanguageEnum, string> dstDic = new Dictionary<LanguageEnum, string>();
            foreach (string key in srcDic.Keys)
            {
                // Every unrecognised key falls back to LanguageEnum.def. Two such keys, or one
                // plus a key that parses to def, land on the same enum key, and Add throws
                // ArgumentException.
                dstDic.Add(this.getLanguageEnum(key), srcDic[key]);
            }
            return dstDic;
        }

        public Dictionary<string, string> GetCustomMessages()
        {
            PrintControlRuleDB dbObj = new PrintControlRuleDB(GlobalSettings.getInstance().Dsn);
            return dbObj.GetCustomMessages(m_ID);
        }

        private LanguageEnum getLanguageEnum(string key)
        {
            LanguageEnum le = LanguageEnum.def;
            try
            {
                // Matching ignores case, and Enum.Parse also accepts numeric strings, which
                // convert even when no named value has that number. Empty or unknown names throw
                // ArgumentException, which is logged at info level and replaced by def.
                le = (LanguageEnum)Enum.Parse(typeof(LanguageEnum), key, true);
            }
            catch (System.ArgumentException ex)
            {
                ErrorLog.getInstance().logInfo(ex.Message);
            }
            return le;
        }

        /// <summary>
        /// Sets the custom message for the language ID.
        /// </summary>
        public bool SetCustomMessage(int ID, string languageID, string customMessage)
        {
            // Acts on the rule ID passed in, not on this instance's ID, so a call through this
            // object can change another rule's message.
            PrintControlRuleDB dbObj = new PrintControlRuleDB(GlobalSettings.getInstance().Dsn);
            return dbObj.SetCustomMessage(ID, languageID, customMessage);
        }

        /// <summary>
        /// Removes the custom message for the PrintControlRule with the given ID
        /// </summary>
        public bool DeleteCustomMessages(int ID)
        {
            // Like SetCustomMessage, this removes the messages of the given ID, which need not be
            // this rule.
            PrintControlRuleDB dbObj = new PrintControlRuleDB(GlobalSettings.getInstance().Dsn);
            return dbObj.DeleteCustomMessages(ID);
        }

        /// <summary>
        /// Returns the PrintControlSettings Impressions Data for this PrintControlRule
        /// </summary>
        public IList<PrintControlRuleImpressionsData> GetImpressionsData()
        {
            PrintControlRuleDB dbObj = new PrintControlRuleDB(GlobalSettings.getInstance().Dsn);
            return dbObj.GetImpressionsCharacteristic(m_ID);
        }

        /// <summary>
        /// Sets the PrintControlSettings Impressions Data for this PrintControlRule
        /// </summary>
        public void SetImpressionsData(PrintControlRuleImpressionsData data)
        {
            PrintControlRuleDB dbObj = new PrintControlRuleDB(GlobalSettings.getInstance().Dsn);
            dbObj.SetImpressionsCharacteristic(m_ID, data);
        }

        /// <summary>
        /// Returns the PrintControlSettings ChargebackPrice Data for this PrintControlRule
        /// </summary>
        public PrintControlRuleChargebackPriceData GetChargebackPriceData()
        {
            PrintControlRuleDB dbObj = new PrintControlRuleDB(GlobalSettings.getInstance().Dsn);
            return dbObj.GetChargebackPriceCharacteristic(m_ID);
        }

        /// <summary>
        /// Sets the PrintControlSettings Chargeback Data for this PrintControlRule
        /// </summary>
        public void SetChargebackPriceData(PrintControlRuleChargebackPriceData data)
        {
            PrintControlRuleDB dbObj = new PrintControlRuleDB(GlobalSettings.getInstance().Dsn);
            dbObj.SetChargebackPriceCharacteristic(m_ID, data);
        }

        /// <summary>
        /// Returns the PrintControlSettings ChargebackPriceSavings Data for this PrintControlRule
        /// </summary>
        public PrintControlRuleChargebackPriceSavingsData GetChargebackPriceSavingsData()
        {
            PrintControlRuleDB dbObj = new PrintControlRuleDB(GlobalSettings.getInstance().Dsn);
            return dbObj.GetChargebackPriceSavingsCharacteristic(m_ID);
        }

        /// <summary>
        /// Sets the PrintControlSettings ChargebackPriceSavings Data for this PrintControlRule
        /// </summary>
        public void SetChargebackPriceSavingsData(PrintControlRuleChargebackPriceSavingsData data)
        {
            PrintControlRuleDB dbObj = new PrintControlRuleDB(GlobalSettings.getInstance().Dsn);
            dbObj.SetChargebackPriceSavingsCharacteristic(m_ID, data);
        }

        #region total impressions quota data
        private static PrintControlRuleQuotaData.PrintControlRuleQuotaMode MapQuotaMode(Obrefen.DeviceManagement.PrintControl.PrintControlQuotaRuleEvent quotaRuleEventType)
        {
            PrintControlRuleQuotaData.PrintControlRuleQuotaMode retVal = PrintControlRuleQuotaData.PrintControlRuleQuotaMode.UNDEFINED_QUOTA_MODE;
            switch (quotaRuleEventType)
            {
                case Obrefen.DeviceManagement.PrintControl.PrintControlQuotaRuleEvent.ExceedsQuota:
                    retVal = PrintControlRuleQuotaData.PrintControlRuleQuotaMode.EXCEEDS;
                    break;
                case Obrefen.DeviceManagement.PrintControl.PrintControlQuotaRuleEvent.ExceedsQuotaBy:
                    retVal = PrintControlRuleQuotaData.PrintControlRuleQuotaMode.EXCEEDS_BY;
                    break;
                case Obrefen.DeviceManagement.PrintControl.PrintControlQuotaRuleEvent.RemainingQuotaUnder:
                    retVal = PrintControlRuleQuotaData.PrintControlRuleQuotaMode.REMAINING_LESS_THAN;
                    break;
                // Any other event is treated as EXCEEDS, so UNDEFINED_QUOTA_MODE is never returned
                // from here.
                default:
                    retVal = PrintControlRuleQuotaData.PrintControlRuleQuotaMode.EXCEEDS;
                    break;
            }

            return retVal;
        }

        /// <summary>
        /// Map the quota percentage to the proper database value based on event type
        /// </summary>
        /// <param name="ruleQuotaEvent">an existing rule quota event</param>
        /// <returns>the quota percentage value</returns>
        private static int MapQuotaPercentage(Obrefen.DeviceManagement.Data.PrintControl.RuleQuotaEvent ruleQuotaEvent)
        {
            int retVal = 0;

            switch ((Obrefen.DeviceManagement.PrintControl.PrintControlQuotaRuleEvent)ruleQuotaEvent.RuleQuotaEventID)
            {
                case Obrefen.DeviceManagement.PrintControl.PrintControlQuotaRuleEvent.ExceedsQuota:
                case Obrefen.DeviceManagement.PrintControl.PrintControlQuotaRuleEvent.ExceedsQuotaBy:
                    retVal = ruleQuotaEvent.ExceedQuotaPrecentage;
                    break;
                case Obrefen.DeviceManagement.PrintControl.PrintControlQuotaRuleEvent.RemainingQuotaUnder:
                    retVal = ruleQuotaEvent.RemainingQuotaPrecentage;
                    break;
            }

            return retVal;
        }

        /// <summary>
        /// Get the event that corresponds to total impressions
        /// </summary>
        /// <returns>computed quota or null</returns>
        public PrintControlRuleQuotaData GetTotalImpressionsPrintControlRuleQuotaData()
        {
            PrintControlRuleQuotaData data = null;
            // The three quota getters differ only in this second argument (1 here, 2 for color, 3
            // for price) and should otherwise stay in step.
            Obrefen.DeviceManagement.Data.PrintControl.RuleQuotaEvent ruleQuotaEvent = new Obrefen.DeviceManagement.Data.PrintControl.RuleQuotaEvent(m_ID, 1);
            if (null != ruleQuotaEvent)
            {
                // A disabled quota yields null rather than an object with default values; the
                // trigger-percentage getters turn that null into -1.
                if (ruleQuotaEvent.RuleQuotaEnabled)
                {
                    data = new PrintControlRuleQuotaData();
                    data.Mode = MapQuotaMode((Obrefen.DeviceManagement.PrintControl.PrintControlQuotaRuleEvent)ruleQuotaEvent.RuleQuotaEventID);
                    data.Percentage = MapQuotaPercentage(ruleQuotaEvent);
                }
            }

            return data;
        }
        #endregion total impressions quota data

        #region color imp quota data
        /// <summary>
        /// Get the event that corresponds to color impressions
        /// </summary>
        /// <returns>computed quota or null</returns>
        public PrintControlRuleQuotaData GetColorImpressionsPrintControlRuleQuotaData()
        {
            PrintControlRuleQuotaData data = null;
            Obrefen.DeviceManagement.Data.PrintControl.RuleQuotaEvent ruleQuotaEvent = new Obrefen.DeviceManagement.Data.PrintControl.RuleQuotaEvent(m_ID, 2);
            if (null != ruleQuotaEvent)
            {
                if (ruleQuotaEvent.RuleQuotaEnabled)
                {
                    data = new PrintControlRuleQuotaData();
                    data.Mode = MapQuotaMode((Obrefen.DeviceManagement.PrintControl.PrintControlQuotaRuleEvent)ruleQuotaEvent.RuleQuotaEventID);
                    data.Percentage = MapQuotaPercentage(ruleQuotaEvent);
                }
            }
            return data;
        }
        #endregion color imp quota data

        #region Price Quota
        /// <summary>
        /// Get the event that corresponds to price
        /// </summary>
        /// <returns>computed quota or null</returns>
        public PrintControlRuleQuotaData GetPricePrintControlRuleQuotaData()
        {
            PrintControlRuleQuotaData data = null;
            Obrefen.DeviceManagement.Data.PrintControl.RuleQuotaEvent ruleQuotaEvent = new Obrefen.DeviceManagement.Data.PrintControl.RuleQuotaEvent(m_ID, 3);
            if (null != ruleQuotaEvent)
            {
                if (ruleQuotaEvent.RuleQuotaEnabled)
                {
                    data = new PrintControlRuleQuotaData();
                    data.Mode = MapQuotaMode((Obrefen.DeviceManagement.PrintControl.PrintControlQuotaRuleEvent)ruleQuotaEvent.RuleQuotaEventID);
                    data.Percentage = MapQuotaPercentage(ruleQuotaEvent);
                }
            }

            return data;
        }
        #endregion Price Quota

        public static string GetSubmissionTimeDisplayString(bool allowSpecified, LanguageDictionary LangObject, String LangID)
        {
            string retString = "";
            // true selects the EXCEPT text and false the plain specified text; the customer group
            // and document type variants below use the same mapping.
            if (allowSpecified == true)
            {
                retString = LangObject.getString(LangID, "SDE_EXCEPT_SPECIFIED_TIMES");
            }
            else
            {
                retString = LangObject.getString(LangID, "SDE_SPECIFIED_TIMES");
            }

            return retString;
        }

        public static string GetCustomerGroupDisplayString(bool allowSpecified, LanguageDictionary LangObject, String LangID)
        {
            string retString = "";
            if (allowSpecified == true)
            {
                retString = LangObject.getString(LangID, "SDE_EXCEPT_SPECIFIED_GROUPS");
            }
            else
            {
                retString = LangObject.getString(LangID, "SDE_SPECIFIED_GROUPS");
            }

            return retString;
        }

        public static string GetDocumentTypesDisplayString(bool allowSpecified, LanguageDictionary LangObject, String LangID)
        {
            string retString = "";
            if (allowSpecified == true)
            {
                retString = LangObject.getString(LangID, "SDE_EXCEPT_SPECIFIED_TYPES");
            }
            else
            {
                retString = LangObject.getString(LangID, "SDE_SPECIFIED_TYPES");
            }

            return retString;
        }

        public static String GetDisplayString(PrintControlRuleColorData.PrintControlRuleColorMode mode, LanguageDictionary LangObject, String LangID)
        {
            String retString = "";
            switch (mode)
            {
                case PrintControlRuleColorData.PrintControlRuleColorMode.COLOR_MODE:
                    retString = LangObject.getString(LangID, "SDE_COLOR");
                    break;
                case PrintControlRuleColorData.PrintControlRuleColorMode.BLACK_MODE:
                    retString = LangObject.getString(LangID, "SDE_BLACK");
                    break;
                // Only color and black modes have display text; any other value throws.
                default:
                    throw new Exception("Unexpected PrintControlRuleColorData.PrintControlRuleColorMode encountered in PrintControlRule.GetDisplayString");
            }

            return retString;
        }
        #endregion

        #region Sides Characteristics Methods
        public PrintControlRuleSidesData GetSidesData()
        {
            PrintControlRuleDB dbObj = new PrintControlRuleDB(GlobalSettings.getInstance().Dsn);
            return dbObj.GetSidesCharacteristic(m_ID);
        }

        public void SetNUpData(PrintControlRuleNUpData data)
        {
            PrintControlRuleDB dbObj = new PrintControlRuleDB(GlobalSettings.getInstance().Dsn);
            dbObj.SetNUpCharacteristic(m_ID, data);
        }

        public PrintControlRuleNUpData GetNUpsData()
        {
            PrintControlRuleDB dbObj = new PrintControlRuleDB(GlobalSettings.getInstance().Dsn);
            return dbObj.GetNUpCharacteristic(m_ID);
        }

        public void SetSidesData(PrintControlRuleSidesData data)
        {
            PrintControlRuleDB dbObj = new PrintControlRuleDB(GlobalSettings.getInstance().Dsn);
            dbObj.SetSidesCharacteristic(m_ID, data);
        }
        #endregion

        #region Submission Time Characteristics Methods
        /// <summary>
        /// Returns true if the print submission time is a characteristic of this PrintControlRule.
        /// </summary>
        public bool IsSubmissionTimeCharacteristicEnabled()
        {
            bool AllowSpecifiedSubmissionTimes = false;
            // The allow flag filled in by the database call is discarded; only the enabled state
            // is returned.
            return IsSubmissionTimeCharacteristicEnabled(ref AllowSpecifiedSubmissionTimes);
        }

        /// <summary>
        /// Returns true if the print submission time is a characteristic of this PrintControlRule
        /// and gives the parameter AllowSpecifiedSubmissionTimes (which is a by-reference out parameter)
        /// the user-defined value of whether the print submission time characteristic is "Allow"
        /// or "Disallow"; false otherwise.
        /// </summary>
        public bool IsSubmissionTimeCharacteristicEnabled(ref bool AllowSpecifiedSubmissionTimes)
        {
            PrintControlRuleDB dbObj = new PrintControlRuleDB(GlobalSettings.getInstance().Dsn);
            bool SubmissionTimeCharacteristicEnabled =
                    dbObj.IsSubmissionTimeCharacteristicEnabled(m_ID, ref AllowSpecifiedSubmissionTimes);

            return SubmissionTimeCharacteristicEnabled;
        }

        /// <summary>
        /// Disables the print submission time characteristic on this PrintControlRule.
        /// </summary>
        public void DisableSubmissionTimeCharacteristic()
        {
            PrintControlRuleDB dbObj = new PrintControlRuleDB(GlobalSettings.getInstance().Dsn);
            dbObj.DisableSubmissionTimeCharacteristic(m_ID);
        }

        /// <summary>
        /// Enables the print submission time characteristic on this PrintControlRule.
        /// </summary>
        /// <param name="AllowSpecifiedSubmissionTimes">The value of whether the print characteristics
        /// to be defined are to be allowed upon the successful completion of this rule, or disallowed.
        /// When true, this corresponds to the user defined value of "Allow"; otherwise, the user-defined
        /// value corresponds to "Disallow".</param>
        public void EnableSubmissionTimeCharacteristic(bool AllowSpecifiedSubmissionTimes)
        {
            PrintControlRuleDB dbObj = new PrintControlRuleDB(GlobalSettings.getInstance().Dsn);
            dbObj.EnableSubmissionTimeCharacteristic(m_ID, AllowSpecifiedSubmissionTimes);
        }
        #endregion

        #region Document Type Characteristic Methods
        /// <summary>
        /// Returns true if the document type is a characteristic of this PrintControlRule and
        /// gives the parameter AllowSpecifiedDocumentTypes (which is a by-reference out parameter)
        /// the user-defined value of whether the document type characteristic is "Allow"
        /// or "Disallow"; false otherwise.
        /// </summary>
        public bool IsDocumentTypeCharacteristicEnabled(ref bool AllowSpecifiedDocumentTypes)
        {
            PrintControlRuleDB dbObj = new PrintControlRuleDB(GlobalSettings.getInstance().Dsn);
            bool DocumentTypeCharacteristicEnabled =
                    dbObj.IsDocumentTypeCharacteristicEnabled(m_ID, ref AllowSpecifiedDocumentTypes);

            return DocumentTypeCharacteristicEnabled;
        }

        /// <summary>
        /// Returns true if the job type is a characteristic of this PrintControlRule and
        /// gives the parameter AllowSpecifiedJobTypes (which is a by-reference out parameter)
        /// the user-defined value of whether the job type characteristic is "Allow"
        /// or "Disallow"; false otherwise.
        /// </summary>
        public bool IsJobTypeCharacteristicEnabled(ref bool AllowSpecifiedJobTypes)
        {
            PrintControlRuleDB dbObj = new PrintControlRuleDB(GlobalSettings.getInstance().Dsn);
            // Same database call as IsJobTypesCharacteristicEnabled, so the two methods always
            // return the same result.
            bool JobTypeCharacteristicEnabled =
                    dbObj.IsJobTypesCharacteristicEnabled(m_ID, ref AllowSpecifiedJobTypes);

            return JobTypeCharacteristicEnabled;
        }

        /// <summary>
        /// Disables the document type characteristic on this PrintControlRule.
        /// </summary>
        public void DisableDocumentTypeCharacteristic()
        {
            PrintControlRuleDB dbObj = new PrintControlRuleDB(GlobalSettings.getInstance().Dsn);
            dbObj.DisableDocumentTypeCharacteristic(m_ID);
        }

        /// <summary>
        /// Enables the document type characteristic on this PrintControlRule.
        /// </summary>
        /// <param name="AllowSpecifiedDocumentTypes">The value of whether the document types to be defined
        /// are to be allowed upon the successful completion of this rule, or disallowed.
        /// When true, this corresponds to the user defined value of "Allow"; otherwise, the user-defined
        /// value corresponds to "Disallow".</param>
        public void EnableDocumentTypeCharacteristic(bool AllowSpecifiedDocumentTypes)
        {
            PrintControlRuleDB dbObj = new PrintControlRuleDB(GlobalSettings.getInstance().Dsn);
            dbObj.EnableDocumentTypeCharacteristic(m_ID, AllowSpecifiedDocumentTypes);
        }
        #endregion

        #region Job Type Characteristic Methods
        /// <summary>
        /// Returns true if the job type is a characteristic of this PrintControlRule and
        /// gives the parameter AllowSpecifiedJobTypes (which is a by-reference out parameter)
        /// the user-defined value of whether the job type characteristic is "Allow"
        /// or "Disallow"; false otherwise.
        /// </summary>
        public bool IsJobTypesCharacteristicEnabled(ref bool AllowSpecifiedJobTypes)
        {
            PrintControlRuleDB dbObj = new PrintControlRuleDB(GlobalSettings.getInstance().Dsn);
            bool JobTypeCharacteristicEnabled =
                    dbObj.IsJobTypesCharacteristicEnabled(m_ID, ref AllowSpecifiedJobTypes);

            return JobTypeCharacteristicEnabled;
        }

        /// <summary>
        /// Disables the job type characteristic on this PrintControlRule.
        /// </summary>
        public void DisableJobTypesCharacteristic()
        {
            PrintControlRuleDB dbObj = new PrintControlRuleDB(GlobalSettings.getInstance().Dsn);
            dbObj.DisableJobTypesCharacteristic(m_ID);
        }

        /// <summary>
        /// Enables the job type characteristic on this PrintControlRule.
        /// </summary>
        /// <param name="AllowSpecifiedJobTypes">The value of whether the job types to be defined
        /// are to be allowed upon the successful completion of this rule, or disallowed.
        /// When true, this corresponds to the user defined value of "Allow"; otherwise, the user-defined
        /// value corresponds to "Disallow".</param>
        public void EnableJobTypesCharacteristic(bool AllowSpecifiedJobTypes)
        {
            PrintControlRuleDB dbObj = new PrintControlRuleDB(GlobalSettings.getInstance().Dsn);
            dbObj.EnableJobTypesCharacteristic(m_ID, AllowSpecifiedJobTypes);
        }
        #endregion

        #region Customer Group Characteristics Methods
        /// <summary>
        /// Returns true if the customer group is a characteristic of this PrintControlRule and
        /// gives the parameter AllowSpecifiedCustomerGroups (which is a by-reference out parameter)
        /// the user-defined value of whether the customer group characteristic is "Allow"
        /// or "Disallow"; false otherwise.
        /// </summary>
        public bool IsCustomerGroupCharacteristicEnabled(ref bool AllowSpecifiedCustomerGroups)
        {
            PrintControlRuleDB dbObj = new PrintControlRuleDB(GlobalSettings.getInstance().Dsn);
            bool CustomerGroupCharacteristicEnabled =
                    dbObj.IsCustomerGroupCharacteristicEnabled(m_ID, ref AllowSpecifiedCustomerGroups);

            return CustomerGroupCharacteristicEnabled;
        }

        /// <summary>
        /// Disables the customer group characteristic on this PrintControlRule.
        /// </summary>
        public void DisableCustomerGroupsCharacteristic()
        {
            PrintControlRuleDB dbObj = new PrintControlRuleDB(GlobalSettings.getInstance().Dsn);
            dbObj.DisableCustomerGroupsCharacteristic(m_ID);
        }

        /// <summary>
        /// Enables the customer group characteristic on this PrintControlRule.
        /// </summary>
        /// <param name="AllowSpecifiedCustomerGroups">The value of whether the customer groups to be defined
        /// are to be allowed upon the successful completion of this rule, or disallowed.
        /// When true, this corresponds to the user defined value of "Allow"; otherwise, the user-defined
        /// value corresponds to "Disallow".</param>
        public void EnableCustomerGroupsCharacteristic(bool AllowSpecifiedCustomerGroups)
        {
            PrintControlRuleDB dbObj = new PrintControlRuleDB(GlobalSettings.getInstance().Dsn);
            dbObj.EnableCustomerGroupsCharacteristic(m_ID, AllowSpecifiedCustomerGroups);
        }
        #endregion  

        /// <summary>
        /// Returns true if this PrintControlRule is currently assigned to at least one PrintPolicyPlan, false otherwise
        /// </summary>
        public bool IsCurrentlyAssigned()
        {
            PrintControlRuleDB dbObj = new PrintControlRuleDB(GlobalSettings.getInstance().Dsn);
            return dbObj.IsCurrentlyAssigned(m_ID);
        }

        /// <summary>
        /// Returns an array of PrintPolicyPlans to which this PrintControlRule is currently assigned
        /// </summary>
        public ArrayList GetAssignedPrintPolicyPlans()
        {
            ArrayList PrintPolicyPlanIDs = GetAssignedPrintPolicyPlanIDs();

            ArrayList retVal = new ArrayList();

            for(int i = 0; i < PrintPolicyPlanIDs.Count; i++)
            {
                // Each ID must be a boxed int, or this cast throws InvalidCastException. An empty
                // ID list gives an empty result, and the order follows the list from the database.
                retVal.Add(new PrintPolicyPlan((int)PrintPolicyPlanIDs[i]));
            }

            return retVal;
        }

        private ArrayList GetAssignedPrintPolicyPlanIDs()
        {
            PrintControlRuleDB dbObj = new PrintControlRuleDB(GlobalSettings.getInstance().Dsn);
            return dbObj.GetAssignedPrintPolicyPlanIDs(m_ID);
        }
        
        /// <summary>
        /// Removes all the submission time entries associated with this PrintControlRule
        /// </summary>
        public void ClearSubmissionTimeEntries()
        {
            PrintControlRuleDB dbObj = new PrintControlRuleDB(GlobalSettings.getInstance().Dsn);
            dbObj.ClearSubmissionTimeEntries(m_ID);
        }

        /// <summary>
        /// Sets the submission time entries on this PrintControlRule to the entries defined in the ArrayList data
        /// </summary>
        public void SetSubmissionTimeEntries(ArrayList data)
        {
            // The whole list is checked pairwise before anything is cleared. A list with
            // overlapping entries is therefore rejected while the stored entries stay as they
            // were.
            if(!ContainsOverlappingSubmissionTimeEntries(data))
            {
                ClearSubmissionTimeEntries();
                
                for(int i = 0; i < data.Count; i++)
                {
                    // Each add also rechecks against the stored entries, which after clearing are
                    // only those already added from this list. A non-NO_ERROR result is turned
                    // into an exception carrying that error type.
                    Error err = AddSubmissionTimeEntry(data[i] as PrintControlRuleSubmissionTimeEntryData);
                    if(err != Error.NO_ERROR)
                    {
                        throw new PrintControlRuleException(err);
                    }
                }
            }
            else
            {
                throw new PrintControlRuleException(Error.OVERLAPPING_SUBMISSION_TIME_ENTRIES);
            }

        }

        /// <summary>
        /// Adds the specified PrintControlRuleSubmissionTimeEntryData to this PrintControlRule, if it does not
        /// overlap an existing entry. Otherwise OVERLAPPING_SUBMISSION_TIME_ENTRIES is returned.
        /// </summary>
        public Error AddSubmissionTimeEntry(PrintControlRuleSubmissionTimeEntryData data)
        {
            Error retError = Error.NO_ERROR;
            // Returns an error code instead of throwing; SetSubmissionTimeEntries is what converts
            // a failure into an exception. Each call reads all stored entries once.
            if(!CausesOverlappingSubmissionTimeEntries(data))
            {
                PrintControlRuleDB dbObj = new PrintControlRuleDB(GlobalSettings.getInstance().Dsn);
                dbObj.AddSubmissionTimeEntry(m_ID, data);
            }
            else
            {
                retError = Error.OVERLAPPING_SUBMISSION_TIME_ENTRIES;
            }

            return retError;
        }

        /// <summary>
        /// Returns true if any entry in the given ArrayList overlaps with another entry in the given ArrayList.
        /// </summary>
        public static bool ContainsOverlappingSubmissionTimeEntries(ArrayList data)
        {
            bool retVal = false;

            // A null list, or one with fewer than two entries, counts as having no overlaps.
            if(data != null)
            {
                for(int i = 0; i < data.Count && !retVal; i++)
                {
                    // j starts at i+1, so each pair is tested once and in one direction only;
                    // three entries give the pairs (0,1), (0,2) and (1,2). This relies on
                    // IsOverlapping giving the same answer whichever entry it is called on. The
                    // loops stop at the first overlap found.
                    for(int j = i+1; j < data.Count && !retVal; j++)
                    {
                        retVal = ((PrintControlRuleSubmissionTimeEntryData)data[i]).IsOverlapping((PrintControlRuleSubmissionTimeEntryData)data[j]);
                    }
                }
            }

            return retVal;
        }

        /// <summary>
        /// Returns true if the given PrintControlRuleSubmissionTimeEntryData overlaps with another
        /// entry in the database.
        /// </summary>
        private bool CausesOverlappingSubmissionTimeEntries(PrintControlRuleSubmissionTimeEntryData data)
        {
            bool retVal = false;
            ArrayList entries = GetSubmissionTimeEntries();

            // With no stored entries nothing can overlap, so the first entry is always accepted.
            for(int i = 0; i < entries.Count && !retVal; i++)
            {
                retVal = data.IsOverlapping((PrintControlRuleSubmissionTimeEntryData)entries[i]);
            }

            return retVal;
        }

        public ArrayList GetSubmissionTimeEntries()
        {
            PrintControlRuleDB dbObj = new PrintControlRuleDB(GlobalSettings.getInstance().Dsn);
            return dbObj.GetSubmissionTimeEntries(m_ID);
        }

        #region Document Type Characteristics Methods
        /// <summary>
        /// Returns an ArrayList of the information for document types assigned to this PrintControlRule
        /// </summary>
        public ArrayList GetAssignedDocumentTypes()
        {
            ArrayList DocumentTypeIDs = GetAssignedDocumentTypeIDs();

            ArrayList retVal = new ArrayList();

            for(int i = 0; i < DocumentTypeIDs.Count; i++)
            {
                // Same rule as for print policy plans: boxed int IDs, same order, empty in gives
                // empty out.
                retVal.Add(new DocTypeObject((int)DocumentTypeIDs[i]));
            }

            return retVal;
        }

        private ArrayList GetAssignedDocumentTypeIDs()
        {
            PrintControlRuleDB dbObj = new PrintControlRuleDB(GlobalSettings.getInstance().Dsn);
            return dbObj.GetAssignedDocumentTypeIDs(m_ID);
        }

        /// <summary>
        ///  Adds a document type to the list of document types assigned to this PrintControlRule
        /// </summary>
        public void AssignDocumentType(DocTypeObject doc_type)
        {
            PrintControlRuleDB dbObj = new PrintControlRuleDB(GlobalSettings.getInstance().Dsn);
            // doc_type must not be null, since its ID is read here.
            dbObj.AssignDocumentType(m_ID, doc_type.ID);
        }

        /// <summary>
        /// Removes a document type from the list of document types assigned to this PrintControlRule
        /// </summary>
        public void UnassignDocumentType(DocTypeObject doc_type)
        {
            PrintControlRuleDB dbObj = new PrintControlRuleDB(GlobalSettings.getInstance().Dsn);
            dbObj.UnassignDocumentType(m_ID, doc_type.ID);
        }
        #endregion

        #region Job Type Characteristics Methods

        /// <summary>
        /// Returns the job type assigned to this PrintControlRule
        /// </summary>
        public int GetAssignedJobTypes()
        {
            PrintControlRuleDB dbObj = new PrintControlRuleDB(GlobalSettings.getInstance().Dsn);
            return dbObj.GetJobType(m_ID);
        }
        #endregion

        #region Customer Group Characteristics Methods
        /// <summary>
        /// Returns an ArrayList of the information for customer groups assigned to this PrintControlRule
        /// </summary>
        public ArrayList GetAssignedCustomerGroups()
        {
            ArrayList CustomerGroupIDs = GetAssignedCustomerGroupsIDs();

            ArrayList retVal = new ArrayList();

            for(int i = 0; i < CustomerGroupIDs.Count; i++)
            {
                // Same rule again: boxed int IDs, order kept, empty in gives empty out.
                retVal.Add(new CustomerGroup((int)CustomerGroupIDs[i]));
            }

            return retVal;
        }

        private ArrayList GetAssignedCustomerGroupsIDs()
        {
            PrintControlRuleDB dbObj = new PrintControlRuleDB(GlobalSettings.getInstance().Dsn);
            return dbObj.GetAssignedCustomerGroupIDs(m_ID);
        }

        /// <summary>
        ///  Adds a customer group to the list of customer groups assigned to this PrintControlRule
        /// </summary>
        public void AssignCustomerGroup(CustomerGroup group)
        {
            PrintControlRuleDB dbObj = new PrintControlRuleDB(GlobalSettings.getInstance().Dsn);
            // group must not be null, since its ID is read here.
            dbObj.AssignCustomerGroup(m_ID, group.ID);
        }

        /// <summary>
        /// Removes a customer group from the list of customer groups assigned to this PrintControlRule
        /// </summary>
        public void UnassignCustomerGroup(CustomerGroup group)
        {
            PrintControlRuleDB dbObj = new PrintControlRuleDB(GlobalSettings.getInstance().Dsn);
            dbObj.UnassignCustomerGroup(m_ID, group.ID);
        }
        #endregion


        public int GetTotalImpressionsQuotaTriggerPercentage()
        {
            // -1 means there is no enabled total impressions quota; any other value comes from the
            // quota data.
            int percent = -1;
            PrintControlRuleQuotaData quotaData = GetTotalImpressionsPrintControlRuleQuotaData();
            if (null != quotaData)
            {
                percent = quotaData.GetTriggerPercentage();
            }
            return percent;
        }

        public int GetColorImpressionsQuotaTriggerPercentage()
        {
            // -1 means there is no enabled color impressions quota.
            int percent = -1;
            PrintControlRuleQuotaData quotaData = GetColorImpressionsPrintControlRuleQuotaData();
            if (null != quotaData)
            {
                percent = quotaData.GetTriggerPercentage();
            }
            return percent;
        }

        public int GetPriceQuotaTriggerPercentage()
        {
            // -1 means there is no enabled price quota.
            int percent = -1;
            PrintControlRuleQuotaData quotaData = GetPricePrintControlRuleQuotaData();
            if (null != quotaData)
            {
                percent = quotaData.GetTriggerPercentage();
            }
            return percent;
        }
        #region relational operators
        /// <summary>
        /// == operator for PrintControlRule
        /// </summary>
        public static bool operator == (PrintControlRule x, PrintControlRule y)
        {
			bool retVal = false;

			// Casting to object makes this a reference comparison, so it does not recurse into
			// this operator. Two nulls compare equal, and an instance equals itself.
			if(x as object == y)
			{
				retVal = true;
			}
			else if(x as object == null  || y as object == null)
			{
				retVal = false;
			}
			else
			{
				// Two distinct instances with the same ID are equal. The duplicate-name check in
				// SetData depends on this when it compares this rule with the one found by name.
				retVal = (x.ID == y.ID);
			}
            
            return retVal;
        }

        public override bool Equals(object obj)
        {
            // An object that is not a PrintControlRule becomes null here and compares unequal,
            // because this is never null.
            return (bool)(this == (obj as PrintControlRule));
        }

        public override int GetHashCode()
        {
            // Matches ==, which compares only IDs, so equal rules give equal hash codes.
            return ID;
        }
        /// <summary>
        /// != operator for PrintControlRule
        /// </summary>
        public static bool operator != (PrintControlRule x, PrintControlRule y)
        {
            return(!(x == y));
        }
        #endregion

        #region Static Public Variables
        public static string CurrencyString
        {
            // Read from the global settings on every access, so a change there shows up at once.
            get { return GlobalSettings.getInstance().gs_CurrencySymbol; }
        }
        #endregion

        #region Static Public Constants
        /// <summary>
        /// Each limit is used both in a check in SetData and in that check's error message, so
        /// changing a value updates both.
        /// </summary>
        public static int MAX_NAME_LENGTH = 100;
        public static int MAX_DESCRIPTION_LENGTH = 255;
        public static int MAX_CUSTOM_MESSAGE_LENGTH = 1024;
        
        #endregion

        #region Data
        /// <summary>
        /// Member variables
        /// </summary>
        private int m_ID = -1;
        #endregion

        #region Errors
        /// <summary>
        /// An enumeration given all of the different types of error of which PrintControlRule can give information
        /// </summary>
        public enum Error {NO_ERROR = -1, INVALID_NAME,DUPLICATE_NAME,INVALID_DESCRIPTION,RULE_NOT_FOUND,OVERLAPPING_SUBMISSION_TIME_ENTRIES,INVALID_CUSTOM_MESSAGE,NUM_ERROR_TYPES,
            // the names the print control unit tester uses; TransactionFailed: name from the web pages, number not among the files
            OK = NO_ERROR, EmptyRuleName = INVALID_NAME, RuleExists = DUPLICATE_NAME, TooLongDescription = INVALID_DESCRIPTION,
            AlreadyExists = OVERLAPPING_SUBMISSION_TIME_ENTRIES, TransactionFailed = NUM_ERROR_TYPES + 1}

        /// <summary>
        /// Exception which can be thrown by the methods in this class
        /// </summary>
        [Serializable,
			System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1032:ImplementStandardExceptionConstructors")]
			public class PrintControlRuleException : Exception
        {
            /// <summary>
            /// Without a message the exception carries only the Error value;
            /// SetSubmissionTimeEntries uses this form.
            /// </summary>
            public PrintControlRuleException(Error type)
            {
                m_Type = type;
            }

            public PrintControlRuleException(Error type, string message)
				: base(message)
            {
                m_Type = type;
            }

            public Error Type
            {
                get{ return m_Type; }
                set{ m_Type = value; }
            }

            /// <summary>
            /// NO_ERROR is -1, so INVALID_NAME is 0 and NUM_ERROR_TYPES is 6, the count of real
            /// error values. Both constructors overwrite this default, so NO_ERROR stays only if it
            /// is passed in or set through Type.
            /// </summary>
            private Error m_Type = Error.NO_ERROR;
        }
        #endregion
    }

}
