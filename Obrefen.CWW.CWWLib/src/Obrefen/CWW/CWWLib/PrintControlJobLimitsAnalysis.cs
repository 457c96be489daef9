using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using Obrefen.CWW.CWWLib.Objects.Accounting;
using IxteLor;
using PCM_Utils; 

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// This class perform the print control job limit analysis.
    /// </summary>
    public class PrintControlJobLimitsAnalysis : Base
    {
        #region Constants
        const int PrintJobType = 0;
        const int nupValue = -1;
        #endregion Constants

        #region Constructor
        /// <summary>
        /// Constructor - Initializes the resource strings on the first call.
        /// </summary>
        /// <param name="GS"></param>
        public PrintControlJobLimitsAnalysis(GlobalSettings GS) : base(GS)
        {
            // Note: We are doing this in the constructor because Print Control Job Limits may not
            //       use every functions so the we do not want these initializations to be called frequently.

            lock (m_lock)
            {
                // Resources are shared across instances through static fields, and the lock
                // ensures InitializeResources runs once per process.
                if (!m_resourcesAreInitialized)
                {
                    InitializeResources();
                    m_resourcesAreInitialized = true;
                }
            }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Performs the specified print control job limit analysis.
        /// </summary>
        /// <param name="printerIp"></param>
        /// <param name="bwImpressions"></param>
        /// <param name="colorImpressions"></param>
        /// <param name="copyCount">number of copies being printed</param>
        /// <param name="isDuplex"></param>
        /// <param name="docName"></param>
        /// <param name="networkUserName"></param>
        /// <param name="recommendations"></param>
        /// <param name="policyName"></param>
        /// <param name="ruleName"></param>
        /// <param name="suppressed"></param>
        /// <returns></returns>
        public IxteLor.RulesEngineConstants.JobState AnalyzeJob(string printerIp, uint bwImpressions, uint colorImpressions, uint copyCount, 
                bool isDuplex, string docName, string networkUserName, out List<string> recommendations, out string policyName, 
                out string ruleName, out bool suppressed) 
        {
            // Returns the rules-engine decision for a copy job, turning a WarnUser result into
            // AllowJob or WarnUserSuppressNotify while the user's suppression allowance for the
            // policy is not used up.
            ErrorLog.getInstance().logInfo("Analyze copy job", Verbosity.DEBUG);

            suppressed = false;
            String genericMsg            = "";
            double jobPrice= double.MinValue;
            List<string> strRuleMsgs = new List<string>(); 
            recommendations = new List<string>(); 
            List<String> ruleNames   = new List<string>(); 
            RulesEngineConstants.JobState jobState = IxteLor.RulesEngineConstants.JobState.AllowJob;
            RulesEngineConstants.PolicyInfo policyInfo = new RulesEngineConstants.PolicyInfo();
            RulesEngineConstants.DialogSkinType dlgSkinType = RulesEngineConstants.DialogSkinType.Unspecified;

            string langToUse = GetLanguageAssociatedWithPrinterOrFallbackToServerLanguage(printerIp);

            // A new engine loaded with the full policy XML is built on every call, so rule changes
            // apply to the next job.
            RulesEngine engine = GetRulesEngine(networkUserName);
            
            // Copy jobs are always described with the fixed nup value of -1, the label "copy" and
            // job type 0.
            AnalyzePrintJobInfo jobInfo= new AnalyzePrintJobInfo(bwImpressions, colorImpressions, (int)copyCount, isDuplex, nupValue,
                                                                        DateTime.Now, docName, networkUserName, "copy", PrintJobType);

            jobState = engine.AnalyzePrintJob(
                new PrinterIDInfo(printerIp, string.Empty),
                jobInfo,
                ref strRuleMsgs, ref ruleNames, ref policyInfo, ref genericMsg, ref jobPrice, langToUse
                );
            policyName = policyInfo.policyName; 

         
            // Only the first matching rule is reported; "Unknown" is used when no rule matched.
            ruleName = ruleNames.Count > 0 ? ruleNames[0] : "Unknown";
            recommendations = PCUtil.ProcessUtil.GetRuleEngineRecommendationsWithoutLinks(strRuleMsgs); 
            ErrorLog.getInstance().logInfo(string.Format("Job state is: {0}", jobState), Verbosity.DEBUG);

            if (jobState == RulesEngineConstants.JobState.WarnUser)
            {
                // Checking suppression has a side effect: it moves the user's stored counter
                // forward or resets it.
                suppressed     = IsMessageSuppressed(networkUserName, policyName, policyInfo.SuppressedMsgCount);
                if (suppressed)
                {
                    jobState = policyInfo.SuppressedToNotify? RulesEngineConstants.JobState.WarnUserSuppressNotify : RulesEngineConstants.JobState.AllowJob;
                }
                ErrorLog.getInstance().logInfo(string.Format("After msg suppress the job state is: {0}  suppressed: {1}", 
                                               jobState, suppressed), Verbosity.DEBUG);
            }
            
            return jobState;
            
        }

        /// <summary>
        /// Returns an empty string when accountID is empty, no user matches, or the database call
        /// throws SqlException.
        /// </summary>
        public string GetNetworkUserNameFromAccountIDAndDB(string accountID)
        {
            string networkUserName = "";
            try
            {
                if (!String.IsNullOrEmpty(accountID))
                {
                    UserDB db = new UserDB(GS.Dsn);
                    User user = db.GetByAccountingUserName(accountID);
                    if (user != null)
                    {
                        networkUserName = user.NetworkUserName;
                    }
                }
            }
            catch (SqlException sqlE)
            {
                ErrorLog.getInstance().logError(sqlE);
            }
            return networkUserName; 
        }

        #endregion

        #region Private Methods   

        /// <summary>
        /// Retrieves the localized verbage that was stored in the resource file and initializes the resources.
        /// </summary>
        void InitializeResources()
        {
            string[] suportedLanguages = new string[]        { 
                                                                "en",
                                                                "de",
                                                                "es",
                                                                "fr",
                                                                "it",
                                                                "ja",
                                                                "ko",
                                                                "pl",
                                                                "pt",
                                                                "ru",
                                                                "zh_tw",
                                                                "zh_cn"
                                                             };
        
            //Get the culture to pass to the resource manager.            
            List<string> supportedCultures = new List<string>(suportedLanguages); 
            // The supported list must be set before the current culture language is looked up.
            PCUtil.ProcessUtil.SetSupportedLanguages(supportedCultures);
            StrResource.Language = PCUtil.ProcessUtil.GetCurrentCultureLanguage();
        }

        /// <summary>
        /// Returns the rules engine that has been initialized with the appropriate print control policy information.
        /// </summary>
        /// <param name="networkUserName"></param>
        /// <returns></returns>
        RulesEngine GetRulesEngine(string networkUserName)
        {
            PrintControlService svc = new PrintControlService(GS);
            string print_policy_xml = svc.GetPrintControlData();
            RulesEngine engine = new RulesEngine();
            // The quota step is skipped for an anonymous user, so quota rules see no current
            // usage.
            engine.SetRuleDataAndUpdateCache(print_policy_xml); 
            if (!string.IsNullOrEmpty(networkUserName))
            {
                //Get usual "current" values for this user...
                svc.SetRulesEngineWithQuotaInfoForNetworkUser(networkUserName, ref engine);
            }
            return engine;
        }
        
        /// <summary>
        /// Returns the language associated with the printer. Returns the server language if not found.
        /// </summary>
        /// <param name="printerIP"></param>
        /// <returns></returns>
        public string GetLanguageAssociatedWithPrinterOrFallbackToServerLanguage(string printerIP)
        {
            string lang = "";
            PrintControlJobLimitsAnalysisDB db = new PrintControlJobLimitsAnalysisDB(GS.Dsn);
            // An unknown printer or one with no language falls back to the server's culture
            // language.
            lang = db.GetLanguageAssociatedWithPrinter(printerIP);
            if (string.IsNullOrEmpty(lang))
            {
                //Fallback to server language.
                lang = PCUtil.ProcessUtil.GetCurrentCultureLanguage();
            }            
                return lang; 
        }

        /// <summary>
        /// Returns the true or false threshold of message being suppressed.
        /// </summary>
        /// <param name="networkUserName"></param>
        /// <param name="policyName"></param>
        /// <param name="suppressedMsgCount"></param>
        /// <returns></returns>
        bool IsMessageSuppressed(string networkUserName, string policyName, int suppressedMsgCount)
        {
            bool suppressed = false;
            try
            {
                ErrorLog.getInstance().logInfo(string.Format("network user name: {0}", networkUserName), Verbosity.DEBUG);
                if (!string.IsNullOrEmpty(networkUserName))
                {
                    UserDB db = new UserDB(GS.Dsn);
                    User user = db.GetByNetworkUserName(networkUserName);
                    ErrorLog.getInstance().logInfo(string.Format("user details is empty: {0} UsersPrintPolicyDetails is empty: {1}", user != null, user != null && user.UsersPrintPolicyDetails != null), Verbosity.DEBUG);
                    if (user != null && user.UsersPrintPolicyDetails != null)
                    {
                        PrintPolicyPlanDB ppplanDB = new PrintPolicyPlanDB(GS.Dsn);
                        int refId = 0; 
                        int overlimitPlusOne = 1; 
                        // If the name does not resolve, refId stays 0 and that key is used for the
                        // lookup.
                        ppplanDB.GetID(policyName, out refId);
                        // In UserDB GetByNetworkUserName method, UsersPrintPolicyDetails list is created as <planID, UserPrintPolicyDetails>
                        // Once the message is suppressed we are increasing the currentSuppressedCount by one
                        if (user.UsersPrintPolicyDetails.ContainsKey(refId))
                        {
                            ErrorLog.getInstance().logInfo(string.Format("PlanId: {0} suppresseCount: {1} CurrentCount:{2}", refId, suppressedMsgCount ,user.UsersPrintPolicyDetails[refId].CurrentSuppressedCount), Verbosity.DEBUG);
                            if (user.UsersPrintPolicyDetails[refId].CurrentSuppressedCount < suppressedMsgCount)
                            {
                                suppressed = true;
                                user.UsersPrintPolicyDetails[refId].CurrentSuppressedCount += overlimitPlusOne;
                            }
                            else
                            {
                                // Resetting when the limit is reached means the warning shown now
                                // begins the next cycle.
                                user.UsersPrintPolicyDetails[refId].CurrentSuppressedCount = 0; //reset count
                                ErrorLog.getInstance().logInfo("Message not suppressed", Verbosity.DEBUG);
                            }
                            db.Update(user); //save the value back to DB.
                        }
                        else if (suppressedMsgCount > 0)
                        {
                            suppressed = false;
                            user.UsersPrintPolicyDetails.Add(refId, new UserPrintPolicyDetails(refId, 0));
                            ErrorLog.getInstance().logInfo("Adding new record and message is not suppressed", Verbosity.DEBUG);
                            db.Update(user);
                        }
                    } 
                }
            }
            catch (SqlException sqlE)
            {
                // Database and state errors are only logged, so the warning is shown rather than
                // the job failing.
                ErrorLog.getInstance().logError(sqlE);
            }
            catch (InvalidOperationException ioE)
            {
                ErrorLog.getInstance().logError(ioE);
            }

            ErrorLog.getInstance().logInfo(string.Format("Message suppressed:  {0}", suppressed), Verbosity.DEBUG);
            return suppressed; 
        }
        #endregion

        #region Class Variables 
        static bool m_resourcesAreInitialized = false;
        static object m_lock = new object();
        #endregion Class Variables 

    }
}
