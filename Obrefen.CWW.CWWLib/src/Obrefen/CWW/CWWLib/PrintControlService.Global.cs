using Obrefen.DotNetLib.Print;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Web;
using System.Xml;
using CaldaNex.Utilities;
using Obrefen.CWW.CWWLib.Objects.Accounting;
using Obrefen.CWW.Discovery.ConfigSet.JobAccounting;
using MimeZo.CertManagement.Entity;
using MimeZo.Services.API;
using MimeZo.FeatureLicensing.Lib;
using System.Data.Linq;
using IxteLor;
using Obrefen.DeviceManagement;
using Obrefen.DeviceManagement.Data.PrintControl;
using Obrefen.DeviceManagement.Data.Users;
using Obrefen.DeviceManagement.PrintControl;
using DataException = System.Data.DataException;
using StringComparison = System.StringComparison;
using Computers = Obrefen.CWW.CWWLib.Computers;
using RulesEngineConstants = IxteLor.RulesEngineConstants;
using ValidationEventArgs = System.Xml.Schema.ValidationEventArgs;
using ValidationEventHandler = System.Xml.Schema.ValidationEventHandler;
using PrintJob = Obrefen.CWW.Discovery.ConfigSet.JobAccounting.PrintJob;
using System.Linq;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// API Handler for the print control service
    /// </summary>
    public class PrintControlService : Base
    {
    	// for the cache of the Rules Engine data
    	private static object mPrintControlDataLock = new object();
    	/// <summary>
    	/// These statics are shared by every PrintControlService instance in the process. The
    	/// build-and-store paths that hold mPrintControlDataLock must keep the text, compressed
    	/// bytes, engine and timestamp consistent with one another.
    	/// </summary>
    	private static string mPrintControlData = "";
    	/// <summary>
    	/// This holds the UTF-8 bytes of mPrintControlData, compressed. It is refreshed only in
    	/// SetPrintControlDataCache, together with the text.
    	/// </summary>
    	private static byte[] mPrintControlDataCompressed = null;
    	/// <summary>
    	/// This is the engine whose in-memory data serves the machine-specific requests. It is
    	/// replaced as a whole on each cache rebuild.
    	/// </summary>
    	private static RulesEngine mRulesEngine = null;
    	/// <summary>
    	/// MinValue guarantees that the first timestamp check reports the cache as stale.
    	/// </summary>
    	private static DateTime mRulesEngineLastRefreshed = DateTime.MinValue;

        public PrintControlService(IGlobalSettings GS) : base(GS)
        {
        }

	    /// <summary>
        /// Retrieves the cached data, compressed or not.
        /// </summary>
        /// <returns>A byte array containing the Print Control data</returns>
        private byte[] GetPrintControlDataCache(bool allowCompression)
        {
            // With compression allowed, the stored compressed bytes are returned directly.
            // Otherwise the cached text is re-encoded as UTF-8 on each call.
            if (allowCompression)
            {
                return mPrintControlDataCompressed;
            }

            return System.Text.Encoding.UTF8.GetBytes(mPrintControlData);
        }

        /// <summary>
        /// Retrieves the computer specific Print Control Data from the cache.
        /// </summary>
        /// <returns>A byte array containing computer specific Print Control Data.</returns>
        private byte[] GetPrintControlDataCache(bool compressed,string printServerName, String[] ipV4addresses, String[] ipV6addresses, StringCollection customerCollection)
        {

           // This reads the shared static engine, not a local one. The caller holds
           // mPrintControlDataLock so a concurrent rebuild cannot replace the engine mid-read.
           String xmlString = mRulesEngine.GetXmlAsStringFromMemory(printServerName, ipV4addresses, ipV6addresses, customerCollection);

            if (compressed)
            {
                // The shared compression flag is forced on before compressing.
                ZipUtils.CompressFlag = true;

                return ZipUtils.Compress(System.Text.Encoding.UTF8.GetBytes(xmlString));
            }

            return System.Text.Encoding.UTF8.GetBytes(xmlString);
        }

        /// <summary>
        /// NOTE: This method is public to facilitate unit testing.
        /// Indicates whether the specified print control cache string is still valid.  
        /// 
        /// If print control data is empty or null then, this method will return false.
        /// Otherwise, the Print Policy Plan which is supposedly controlling the logic of whether the cache is still valid or not it also checked.
        /// </summary>
        /// <returns>true if the cache is valid; else false</returns>
        public static bool IsPrintControlDataCacheValid(string cachedData, bool usePolicyCache, bool needRefresh, DateTime lastRefreshedTime, DateTime currentTime, uint cacheInterval)
        {
            bool isValid = false;

            // Null or empty cached text is never valid, whatever the flags and timestamps say.
            // Before the first build the cache is therefore always rebuilt.
            if (!String.IsNullOrEmpty(cachedData))
            {
                // Validity is the inverse of staleness, given non-empty data.
                isValid = !IsPrintControlDataCacheStale(usePolicyCache, needRefresh, lastRefreshedTime, currentTime, cacheInterval);
            }

            return isValid;
        }

        /// <summary>
        /// Checks whether the print control data in the cache is stale.
        /// 
        /// In general, the optimal order for consulting the variables and conditions is:
        /// - If the settings say not to use the policy cache, then the cache is immediately considered stale.
        /// - If the policy cache needs refreshed (due to rule modifications), then the cache is immediately considered stale.
        /// - Otherwise, if the cache interval has passed, then the cache is considered stale.  
        ///
        /// Returns true when the policy cache data is stale; else false
        /// </summary>
        public static bool IsPrintControlDataCacheStale(bool usePolicyCache, bool needRefresh, DateTime lastRefreshedTime, DateTime currentTime, uint cacheInterval)
        {
            // Stale is the default. A disabled policy cache, or a pending refresh flag, makes the
            // result stale without looking at the timestamps.
            bool isStale = true;

            // The elapsed-time test applies only when the cache is in use and no rule change has
            // flagged a refresh.
            if (usePolicyCache && !needRefresh)
            {
                // The cache turns stale only once the current time is strictly past the last
                // refresh plus the interval. Refreshed at 10:00 with a 15-minute interval, it is
                // still fresh at exactly 10:15 and stale from 10:15 plus one tick. With an
                // interval of 0 it goes stale as soon as any time has passed.
                isStale = (DateTime.Compare(lastRefreshedTime.AddMinutes(cacheInterval), currentTime) < 0);
            }

            return isStale;

        }

        /// <summary>
        /// Does a valid cache of the rules engine data exist
        /// </summary>
        /// <returns>true when the cached data exits and it is not too old.</returns>
        private bool DoesValidPrintControlDataCacheExist(bool usePolicyCache)
        {
            bool dataIsCached = false;

            int policyCacheInterval = GS.gs_PolicyCacheInterval;
            // Negative settings are clamped to 0 before the cast to uint below. Without the clamp,
            // -1 would become 4294967295 minutes and the cache would practically never expire.
            if (policyCacheInterval < 0)
                policyCacheInterval = 0;

            PrintPolicyPlanDefault plan = new PrintPolicyPlanDefault(GS);
            // The refresh flag is read from a fresh plan object on every check, so a rule change
            // is seen on the next request.
            bool policyCacheNeedRefresh = plan.PolicyCacheNeedRefresh;
            // DateTime.Now is local time. mRulesEngineLastRefreshed is also set from DateTime.Now,
            // so both sides of the comparison are on the same clock.
            dataIsCached = IsPrintControlDataCacheValid(mPrintControlData, usePolicyCache, policyCacheNeedRefresh, mRulesEngineLastRefreshed, DateTime.Now, (uint)policyCacheInterval);

            return dataIsCached;
        }

        /// <summary>
        /// Sets the Rules Engine cache data
        /// </summary>
        /// <param name="rulesEngine">The rules engine</param>
        private void SetPrintControlDataCache(RulesEngine rulesEngine)
        {
            // The engine is stored first because SetRuleDataAndUpdateCache below is called through
            // the static field. Swapping the order would load the validated document into the
            // previous engine.
            mRulesEngine = rulesEngine;
            // The cached text is the engine's XML as built. The same string feeds schema
            // validation, the engine's in-memory data and the compressed copy, so all three
            // describe the same content.
            mPrintControlData = rulesEngine.GetXmlStringFromXDM();
            using (StringReader stringReader = new StringReader(mPrintControlData))
            {
                XmlReaderSettings readerSettings = new XmlReaderSettings();
                System.Xml.Schema.XmlSchemaSet schemaSet = new System.Xml.Schema.XmlSchemaSet();
                schemaSet.Add(null, Path.Combine(GS.gs_ApplicationDirectory,
                    Path.Combine("bin", "printcontrol.xsd")));

                // With DTD processing prohibited, a document carrying a DTD makes the reader throw
                // XmlException instead of expanding entities.
                readerSettings.DtdProcessing = DtdProcessing.Prohibit;
                readerSettings.ValidationType = ValidationType.Schema;
                readerSettings.Schemas = schemaSet;
                // Because a handler is attached, schema errors are passed to ValidationCallBack
                // and logged as warnings instead of thrown. Data that fails validation is still
                // loaded and cached.
                readerSettings.ValidationEventHandler += new ValidationEventHandler(ValidationCallBack);

                XmlReader xmlReader = XmlReader.Create(stringReader, readerSettings);

                System.Xml.XPath.XPathDocument directDoc = new System.Xml.XPath.XPathDocument(xmlReader);

                // The engine's in-memory rule data is loaded from the validated document.
                // GetXmlAsStringFromMemory later reads from this data.
                mRulesEngine.SetRuleDataAndUpdateCache(directDoc);
            }

            // CompressFlag is set on the shared utility before every Compress call in this class,
            // so the call compresses whatever the flag was left at elsewhere.
            ZipUtils.CompressFlag = true;
            mPrintControlDataCompressed = ZipUtils.Compress(System.Text.Encoding.UTF8.GetBytes(mPrintControlData));
            // The refresh flag is cleared only after the text, the engine data and the compressed
            // bytes have all been built. An exception earlier in this method leaves the flag set,
            // so the next request tries again.
            GS.gs_PolicyCacheNeedRefresh = false;
            // One timestamp is stored both in the static field, which drives the staleness check,
            // and in the global setting, so both report the same refresh time.
            mRulesEngineLastRefreshed = DateTime.Now;
            GS.gs_PolicyCacheLastRefreshed = mRulesEngineLastRefreshed;
        }
        

        /// <summary>
        /// Callback for XML schema validation warnings.
        /// </summary>
        private static void ValidationCallBack(object sender, ValidationEventArgs args)
        {
            // Warnings mean no schema matched the content. Every other severity is a validation
            // error. Both are only logged.
            if (args.Severity == System.Xml.Schema.XmlSeverityType.Warning)
                ErrorLog.getInstance().logWarning(" Matching schema not found.  No validation occurred." + args.Message);
            else
                ErrorLog.getInstance().logWarning(" Validation error:" + args.Message);
        }

        /// <summary>
        /// Processes queue data and updates the database.
        /// </summary>
        /// <param name="xmlJobData">XML string containing the queue information</param>
        public void StoreQueueData(string xmlJobData)
        {

            string oldQueueName = null;
            string newQueueName = null;
            string printServerName = null;
            
            try
            {
                StringReader stringReader = new StringReader(xmlJobData);
                XmlReaderSettings readerSettings = new XmlReaderSettings();
                System.Xml.Schema.XmlSchemaSet schemaSet = new System.Xml.Schema.XmlSchemaSet();
                // The schema path is resolved from the web application root, so this method needs
                // a live HttpContext. StoreJobData has the same requirement.
                schemaSet.Add(null, Path.Combine(HttpContext.Current.Server.MapPath("~"),
                    Path.Combine("bin", "PrintControlQueueData.xsd")));

                readerSettings.DtdProcessing = DtdProcessing.Prohibit;
                readerSettings.ValidationType = ValidationType.Schema;
                readerSettings.Schemas = schemaSet;
                readerSettings.ValidationEventHandler += new ValidationEventHandler(ValidationCallBack);

                XmlReader xmlReader = XmlReader.Create(stringReader, readerSettings);
                while (xmlReader.Read())
                {
                    if (xmlReader.NodeType.Equals(XmlNodeType.Element))
                    {
                        if (xmlReader.Name.Equals("Queue"))
                        {
                            newQueueName = xmlReader.GetAttribute("Name");
                            // With several Queue elements, the attributes of the last one win. The
                            // same applies to Machine below.
                            oldQueueName = xmlReader.GetAttribute("OldName");
                        }
                        if (xmlReader.Name.Equals("Machine"))
                            printServerName = xmlReader.GetAttribute("Name");
                    }
                }
                ComputersDB compDB = new ComputersDB(GS.Dsn);
                QueueDB qDB = new QueueDB(GS.Dsn);
                // The rename goes through the server's computer id plus the old queue name. Only
                // the first matching row is renamed.
                IDataReader reader = qDB.getByServerIDAndQueueName(compDB.getComputerIDByName(printServerName), oldQueueName);
                if (reader != null)
                {
                    if (reader.Read())
                    {
                        int queueID = reader.GetInt32(reader.GetOrdinal("q_queueID"));                       
                        qDB.updateQueueNameByQueueID(queueID, newQueueName);
                    }
                    reader.Close();
                }

            }
            catch (ArgumentException ex)
            {
                Logger.logError(ex.ToString());
            }
            catch (System.Xml.Schema.XmlSchemaException xscex)
            {
                Logger.logError(xscex.ToString());
            }
            catch (XmlException xmlex)
            {
                Logger.logError(xmlex.ToString());
            }
            catch (InvalidOperationException ioex)
            {
                Logger.logError(ioex.ToString());
            }
            catch (IndexOutOfRangeException iorex)
            {
                Logger.logError(iorex.ToString());
            }
        }

        /// <summary>
        /// Processes print job data and updates the database.
        /// </summary>
        /// <param name="xmlJobData">XML string containing the job information in the format defined by PrintControlJobData.xsd.</param>
        public void StoreJobData(string xmlJobData)
{
	bool bTrackAccounting = false;
	PrintJob prnJob = new PrintJob();
	// Job times are always parsed with en-US conventions, whatever the server culture. A time that
	// fails to parse is logged and left at the PrintJob default. The rest of the job is still
	// stored.
	System.IFormatProvider dtfi = new System.Globalization.CultureInfo("en-US");
            string sSecContext = "JobAccounting.asmx.cs: StoreJobData(): ";

	try
	{

		StringReader stringReader = new StringReader(xmlJobData);
		bool bIsQuotaJob = false;
		XmlReaderSettings readerSettings = new XmlReaderSettings();
		System.Xml.Schema.XmlSchemaSet schemaSet = new System.Xml.Schema.XmlSchemaSet();
		schemaSet.Add(null, Path.Combine(HttpContext.Current.Server.MapPath("~"),
			Path.Combine("bin", "PrintControlJobData.xsd")));

		readerSettings.DtdProcessing = DtdProcessing.Prohibit;
		readerSettings.ValidationType = ValidationType.Schema;
		readerSettings.Schemas = schemaSet;
		readerSettings.ValidationEventHandler += new ValidationEventHandler(ValidationCallBack);

		XmlReader xmlReader = XmlReader.Create(stringReader, readerSettings);
		while (xmlReader.Read())
		{
			if (xmlReader.NodeType.Equals(XmlNodeType.Element))
			{
                if (xmlReader.Name.Equals("Job"))
                {
                    // JobID is required. A missing or non-numeric value throws from Int32.Parse.
                    prnJob.intJobID = Int32.Parse(xmlReader.GetAttribute("JobID"));
                    string strTime = xmlReader.GetAttribute("JobSubmissionTime");
                    if (strTime != null)
                        try
                        {
                            prnJob.datSubmissionTime = DateTime.Parse(strTime, dtfi);
                        }
                        catch (FormatException fex)
                        {
                            this.Logger.logError(fex.ToString());
                        }
                    strTime = xmlReader.GetAttribute("JobCompletionTime");
                    if (strTime != null)
                        try
                        {
                            prnJob.datDeviceCompletionTime = DateTime.Parse(strTime, dtfi);
                        }
                        catch (FormatException fex)
                        {
                            this.Logger.logError(fex.ToString());
                        }

                    prnJob.strClientMachineName = xmlReader.GetAttribute("ClientID");
				    // PrintServerMacAddress must be present, because ToUpper is called on the
				    // attribute value directly. The address is stored in upper case.
				    prnJob.strPrintSvrMacAddress = xmlReader.GetAttribute("PrintServerMacAddress").ToUpper();
				    // A missing Source falls back to Job.AcctSourceJTA.
				    prnJob.strAcctSource = (xmlReader.GetAttribute("Source") == null) ? Job.AcctSourceJTA : xmlReader.GetAttribute("Source");
                 	// A missing JobCountsForPrintQuota counts as "False". Only a case-insensitive
                 	// "True" marks the job as a quota job.
                 	string sIsQuotaJob = (xmlReader.GetAttribute("JobCountsForPrintQuota") == null) ? "False" : xmlReader.GetAttribute("JobCountsForPrintQuota");
                     if (sIsQuotaJob.Equals("True", StringComparison.OrdinalIgnoreCase))
                        bIsQuotaJob = true;
                }

                if (xmlReader.Name.Equals("PrintAccountingData"))
                {
                    prnJob.strPrintSvrName = xmlReader.GetAttribute("PrintServerName");
                    prnJob.strQueueName = xmlReader.GetAttribute("QueueName");
                    prnJob.strPortName = xmlReader.GetAttribute("PortName");
                    prnJob.strUserAccountID = xmlReader.GetAttribute("ChargebackCode");

                    // Missing port and chargeback code are stored as empty strings, not null.
                    if (prnJob.strPortName == null)
					        prnJob.strPortName = "";
					if (prnJob.strUserAccountID == null)
						prnJob.strUserAccountID = "";
                    // CopiesPrinted is required and is used below as the page multiplier.
                    prnJob.intCopies = Int32.Parse(xmlReader.GetAttribute("CopiesPrinted"));
                }

                if (xmlReader.Name.Equals("MediaData"))
                {
                    string sColorPages = xmlReader.GetAttribute("ColorPageCount");
                    string sBWPages = xmlReader.GetAttribute("BWPageCount");
                    // Only "1" means color. Any other integer means BW. A missing or non-integer
                    // attribute throws from Int32.Parse.
                    prnJob.blnColorPrint = ((Int32.Parse(xmlReader.GetAttribute("ColorPrint")) == 1) ? true : false);
                    if (prnJob.blnColorPrint)
                    {
                        // If either split count is missing, the whole PageCount goes to one
                        // bucket, chosen by the ColorPrint flag.
                        if (sColorPages == null || sBWPages == null)
                            prnJob.intColorPageCount = Int32.Parse(xmlReader.GetAttribute("PageCount"));
                        else
                        {
                            prnJob.intColorPageCount = Int32.Parse(sColorPages);
                            prnJob.intBWPageCount = Int32.Parse(sBWPages);
                        }
                    }
                    else
                    {
                        if (sColorPages == null || sBWPages == null)
                            prnJob.intBWPageCount = Int32.Parse(xmlReader.GetAttribute("PageCount"));
                        else
                        {
                            prnJob.intBWPageCount = Int32.Parse(sBWPages);
                            // For a job not printed in color, the color pages are folded into the
                            // BW count. For example, 2 color and 5 BW pages are stored as 7 BW and
                            // 0 color.
                            prnJob.intBWPageCount += Int32.Parse(sColorPages);
                        }

                    }
                    // Duplex follows the same rule as ColorPrint: only 1 means duplex.
                    prnJob.blnDuplexPrint = ((Int32.Parse(xmlReader.GetAttribute("DuplexPrint")) == 1) ? true : false);
                    prnJob.strMediaSize = GetMediaSize(xmlReader.GetAttribute("MediaSize"));
                    prnJob.strMediaType = xmlReader.GetAttribute("MediaType");
                }
                
                if (xmlReader.Name.Equals("Device"))
                {
                    prnJob.strDeviceIP = xmlReader.GetAttribute("MachineName");
                    // A missing DNS name becomes an empty string. The IP and model are stored as
                    // given, and may be null.
                    prnJob.strDeviceDnsName = (xmlReader.GetAttribute("MachineDnsName") == null) ? string.Empty : xmlReader.GetAttribute("MachineDnsName");
                    prnJob.strDeviceModel = xmlReader.GetAttribute("MachineType");
                }

                if (xmlReader.Name.Equals("UserAccount"))
                {
                    prnJob.strUser = xmlReader.GetAttribute("UserDomain");
                    // UserDomain is required: the Length check needs a non-null value. An empty
                    // domain yields the bare UserID. "CORP" and "jdoe" give "CORP\jdoe".
                    if (prnJob.strUser.Length > 0)
                    {
                        prnJob.strUser += "\\";
                    }
                    prnJob.strUser += xmlReader.GetAttribute("UserID");
                }

                if (xmlReader.Name.Equals("DocumentInformation"))
                {
                    prnJob.strDocumentName = xmlReader.GetAttribute("DocumentName");
                    prnJob.intContentSize = Int32.Parse(xmlReader.GetAttribute("ContentSize"));
                    prnJob.strJobTypeSelection = xmlReader.GetAttribute("JobType");
                    // Job type and PDL type are normalized to "" when missing or empty.
                    if (string.IsNullOrEmpty(prnJob.strJobTypeSelection)) prnJob.strJobTypeSelection = "";
                    prnJob.strPdlType = xmlReader.GetAttribute("PdlType");
                    if (string.IsNullOrEmpty(prnJob.strPdlType)) prnJob.strPdlType = "";

                    string strNUpCount = xmlReader.GetAttribute("NUpCount");
                    // NUp is set only when the attribute is present and non-empty. Otherwise the
                    // PrintJob default is kept.
                    if (!string.IsNullOrEmpty(strNUpCount))
                        prnJob.intNUp = Int32.Parse(strNUpCount);
                }



            }
         }
            // A job whose server or queue name is empty or whitespace is dropped with a warning.
            // Both names must be non-null, because Trim is called on them.
            if ((prnJob.strPrintSvrName.Trim() == "") || (prnJob.strQueueName.Trim() == ""))
            {
               this.Logger.logWarning("Job message is invalid because a required attribute is empty. Printer Server name= "
                + prnJob.strPrintSvrName + " Queue Name= " + prnJob.strQueueName);
               return;
            }
    
            //
            // Check to see if we should exclude the printing device driver
            // type.  This is an override to the data source tracking rules.
            //
            agentDriverExcludeDB agentDriverExcludedDriverDB = new agentDriverExcludeDB(this.GS.Dsn);
            StringCollection excludedDrivers = agentDriverExcludedDriverDB.getExcludedDrivers();
            // The driver exclusion overrides the queue tracking settings. A job whose device model
            // matches an excluded driver is dropped before any accounting.
            if ((excludedDrivers != null) && (excludedDrivers.Count > 0) && (prnJob.strDeviceModel != null))
            {
                // Server 2008 GetExcludedDrivers returns back all small case, so making this string all lower case.
                String compStr = prnJob.strDeviceModel.ToLower();
                foreach (String excludedDriver in excludedDrivers)
                {
                    // Both sides are lower-cased, so the match ignores case. For example, "Model
                    // X" matches "model x".
                    if (compStr.CompareTo(excludedDriver.ToLower()) == 0)
                    {
                        return;
                    }
                }
            }
    
            //
            // Check to see if we need to record the Accounting information for
            // this particular print queue.
            //
            if (this.GS.gs_trackAllQueues == true)
            {
                bTrackAccounting = true;
            }
            else
            {
                ComputersDB computersDB = new ComputersDB (this.GS.Dsn);
                QueueDB  queueDB = new QueueDB (this.GS.Dsn);
                // Without tracking of all queues, a queue that is not found, or whose q_accounting
                // flag is false, leaves tracking off, and the job is not stored.
                IDataReader idreader = queueDB.getByServerIDAndQueueName ( computersDB.getComputerIDByName (prnJob.strPrintSvrName), prnJob.strQueueName);
                if (idreader != null)
                {
                    if (idreader.Read())
                        bTrackAccounting = idreader.GetBoolean(idreader.GetOrdinal("q_accounting"));

                    idreader.Close ();
                }
    
            }
            // Verbose mode only affects logging. The store-or-skip decision is made by
            // bTrackAccounting alone.
            if (bTrackAccounting == true)
            {
                if (this.GS.Verbose == true)
                {
                    this.Logger.logInfo  (sSecContext + "Storing job data for computer:" + prnJob.strPrintSvrName + " queue:" + prnJob.strQueueName);
                }
            }
            else
            {
                if (this.GS.Verbose == true)
                {
                    this.Logger.logInfo  (sSecContext + "NOT storing job data for computer:" + prnJob.strPrintSvrName + " queue:" + prnJob.strQueueName);
                }
                return;
            }

            // Apply Customer Rules
            ApplyCustomRules(prnJob);

            ApplyDefaultRules (prnJob);

            // Multiply the pagecounts by the number of copies
            prnJob.intBWPageCount = prnJob.intBWPageCount * prnJob.intCopies;
            prnJob.intColorPageCount = prnJob.intColorPageCount * prnJob.intCopies;

            JobAccountingMgr jobMgr = new JobAccountingMgr(this.GS);  
            bool addJobResult = jobMgr.addJob(prnJob, true);

            Obrefen.DeviceManagement.Data.Users.User user = null;
            if (addJobResult == true)
            {
                user = Obrefen.DeviceManagement.Data.Users.User.GetByNetworkUserName(prnJob.strUser);
                // Quota and cross-reference updates happen only when the job was added and the
                // job's user string resolves to a user with a non-empty id.
                if (user != null && user.UserID.Equals(Guid.Empty) == false)
                {
                    double price = 0.00;
                    // If no chargeback price was set on the job, the quota is charged 0.00.
                    if (prnJob.ChargebackPrice.HasValue)
                    {
                        price = (double)prnJob.ChargebackPrice.Value;
                    }
                    string foreignKeyViolation = "conflicted with the FOREIGN KEY constraint";
                    try
                    {
                        // The quota is charged only for jobs the agent marked as counting toward
                        // the quota. The page counts passed here have already been multiplied by
                        // copies and passed through the page and copy rules.
                        if (bIsQuotaJob == true)
                            PrintControlQuotaManager.UpdateUserQuotaValueByUserID(user.UserID, prnJob.intBWPageCount, prnJob.intColorPageCount, price);
                    }
                    catch (InvalidOperationException ioex)
                    {
                        // Foreign key violations are expected here and are not logged. Any other
                        // InvalidOperationException is logged, and processing continues.
                        if (ioex.Message.Contains(foreignKeyViolation) == false)
                            this.Logger.logError(ioex);
                    }
                    catch (System.Data.SqlClient.SqlException)
                    {
                        // On a SqlException the quota update is issued a second time with the same
                        // values. An exception from this second attempt is not caught here and is
                        // logged by the outer SqlException handler.
                        if (bIsQuotaJob == true)
                            PrintControlQuotaManager.UpdateUserQuotaValueByUserID(user.UserID, prnJob.intBWPageCount, prnJob.intColorPageCount, price);
                    }

                    try
                    {
                        // The print server name is lower-cased before the user cross-reference is
                        // stored. GetPrintQuotaData also lower-cases the computer name before
                        // lookup.
                        Computers.AddCustomerXRef(GS, prnJob.strPrintSvrName.ToLower(), user.UserID);
                    }
                    catch (System.Data.SqlClient.SqlException sqlex)
                    {
                        // As with the quota update, a foreign key violation from the
                        // cross-reference insert is silently ignored. Other SQL errors are logged.
                        if (sqlex.Message.Contains(foreignKeyViolation) == false)
                            this.Logger.logError(sqlex);
                    }
               }
            }
         
		}
		catch (System.Xml.Schema.XmlSchemaException xscex)
		{
			Logger.logError(xscex);
		}
		catch (ArgumentException ex)
		{
			Logger.logError(ex);
		}
        catch (System.Data.SqlClient.SqlException dex)
		{
			Logger.logError(dex);
		}
        catch (InvalidOperationException ioex)
        {
            Logger.logError(ioex);
        }
}

        /// <summary>
        /// Get the Print Control Data.
        /// </summary>
        /// <returns>A sting containing the Print Control Data.</returns>
        public string GetPrintControlData()
        {
            bool isCompressed = false;
            return System.Text.Encoding.UTF8.GetString(this.GetPrintControlData(false, ref isCompressed));
        }

        public string GetPrintControlDataWithoutRules()
        {
            bool isCompressed = false;
            return System.Text.Encoding.UTF8.GetString(this.GetPrintControlDataWithoutRules(false, ref isCompressed));
        }

        /// <summary>
        /// Get the Print Control Data without the rules processed.
        /// </summary>
        /// <returns>A byte array containing the Print Control Data without the rules engine processing done.</returns>
        public byte[] GetPrintControlDataWithoutRules(bool AllowCompression, ref bool isCompressed)
        {

            DeviceDB device = new DeviceDB(GS.Dsn);

            IList<int> printerIDs = device.GetAllIDs();

            return GetPrintControlDataWithoutRules(printerIDs, AllowCompression, ref isCompressed);
        }

        /// <summary>
        /// * This method is called by the clients when all Print Control Data is required to be sent without the rules engine processing done on the server.
        /// * Only those print queues are included in printer_info for which print agent has been installed.
        /// * The method returns an XML string containing the Print Control Data without the rules engine processing done on the server.
        /// </summary>
        /// <returns>A string containing the Print Control Data without the rules engine processing done.</returns>
        public string GetPrintControlDataForXPACreatedDevices()
        {
            ApplicationEntitlement appEntitlement = ApplicationEntitlement.getInstance();
            bool isCompressed = false;
            ComputersDB computerDB = new ComputersDB(this.GS.Dsn);
            // Both branches use the same id source. The DSC family differs only in returning the
            // text from GetPrintControlDataWithoutRulesDSC.
            if (appEntitlement.PlatformFamily == FamilyType.DSC)
            {
                IList<int> gd1PrinterIDs = computerDB.getPrinterIDsWithPrintAgentInstalled();
                return GetPrintControlDataWithoutRulesDSC(gd1PrinterIDs);
            }
            else
            {
                IList<int> gd1PrinterIDs = computerDB.getPrinterIDsWithPrintAgentInstalled();
                return System.Text.Encoding.UTF8.GetString(GetPrintControlDataWithoutRules(gd1PrinterIDs, false, ref isCompressed));
            }
        }

        /// <summary>
        /// Get the Print Control Data without the rules processed.
        /// </summary>
        /// <returns>A string containing the Print Control Data without the rules engine processing done.</returns>
        public string GetPrintControlDataWithoutRulesDSC(IList<int> printerIDs)
        {            
            PrintPolicyPlanDefault print_policy_plan = new PrintPolicyPlanDefault(this.GS);
            bool usePolicyCache = print_policy_plan.UsePolicyCache;
            // This overload reads and rebuilds the cache while holding mPrintControlDataLock.
            lock (mPrintControlDataLock)
            {
                if (DoesValidPrintControlDataCacheExist(usePolicyCache))
                {
                    return mPrintControlData;
                }

                RulesEngine rules_engine = new RulesEngine();

                rules_engine.StartRulesRoot();
            
                bool isXDMDataSourceInConnected = isXDMDataSourceInConnectedMode();

                rules_engine.AddCurrencySymbol(this.GS.gs_CurrencySymbol);

                // An empty id list gives a rules root with only the currency symbol. No printer list
                // and no production printer entry is built.
                if (printerIDs.Count > 0)
                    BuildPrinterInformationList(rules_engine, printerIDs, isXDMDataSourceInConnected);

                rules_engine.EndRulesRoot();

                if (usePolicyCache)
                {
                    SetPrintControlDataCache(rules_engine);
                    return mPrintControlData;
                }

                // With the cache disabled, the data is rebuilt on every call and nothing is stored.
                return rules_engine.GetXmlStringFromXDM();
            }
        }

        /// <summary>
        /// Creates a RulesEngine Printer Information list.
        /// </summary>
        /// <param name="rules_engine">The rules engine to work on.</param>
        /// <param name="reader">The device data to read the printers from.</param>
        /// <param name="isXDMDataSourceInConnected">Whether the XDM connection is connected or disconnected.</param>
        private void BuildRuleEngineUsingReader(RulesEngine rules_engine, IDataReader reader, bool isXDMDataSourceInConnected)
        {
            // The default plan map is loaded once per build and shared by every row.
            IDictionary<PrintPolicyPlanDefaultCategory, PrintPolicyPlanData> defaultPolicyPlanMap = PrintPolicyPlanDefault.GetPrintPolicyPlanDefaults();

            rules_engine.StartAllPrinters();

            while (reader.Read())
            {

                // Column 0 of every reader passed here must be q_queueID. The default policy plan
                // is chosen per queue from it.
                int queueId = reader.GetInt32(0); // this is q_queueID.

                DeviceData device = new DeviceData(reader);

                // Determine unidirectional mode
                int rc = 0;
                bool unidirectionalMode = false;
                string policyPlanName = "";
                string printerCost = "";
                string printerCostBlack = "";
                string printerCostColor = "";

                // For devices on the default plan, the plan name and chargeback code come from the
                // category defaults. If no default matches, they stay empty and 0. Otherwise they
                // are read from the row, and a null RequestChargebackCode column is treated as 0.
                if (device.UseDefaultPolicyPlan)
                {

                    PrintPolicyPlanData defaultPrintPolicyPlan = PrintPolicyPlanDefault.GetDefaultPrintPolicyPlan(queueId, (PrinterType)device.PrinterType, device.ColorCapable, defaultPolicyPlanMap);
                    if (defaultPrintPolicyPlan != null)
                    {
                        policyPlanName = defaultPrintPolicyPlan.Name;
                        rc = defaultPrintPolicyPlan.RequestChargebackCode;
                    }
                }
                else
                {
                    policyPlanName = reader["Name"] as string;
                    rc = reader["RequestChargebackCode"] as int? ?? 0;
                }

                // Unidirectional mode needs all three conditions together: a chargeback code that
                // is optional or required, accounting of the AfterIdCheck type, and walk-up
                // bypass. If any one is absent, the mode is off.
                unidirectionalMode =
                    ((rc == (int)PrintPolicyPlanData.ChargebackCodeRequestType.OPTIONAL)
                        ||
                     (rc == (int)PrintPolicyPlanData.ChargebackCodeRequestType.REQUIRED))
                 &&
                    (DeviceAccountingConf.ePrintAccouningType.AfterIdCheck == (DeviceAccountingConf.ePrintAccouningType)
                        device.PrintActype)
                 &&
                    (DeviceAccountingConf.ePrintAuthorizationBypass.ValidateWalkupUsersOnly == (DeviceAccountingConf.ePrintAuthorizationBypass)
                        device.ValidateWalkUpUsersOnly);

                printerCost = "";
                printerCostBlack = "";
                Double price = 0.0;
                // The color price goes into printerCost. printerCostColor is always sent empty.
                if (device.GetPricePerImpression(DeviceData.ChargebackPriceType.Color, ref price))
                {
                    printerCost = price.ToString(System.Globalization.CultureInfo.InvariantCulture);
                }

                // printerCostBlack is set only when a black price exists. The price variable may
                // still hold the color value, but it is used only if this call returns true.
                if (device.GetPricePerImpression(DeviceData.ChargebackPriceType.Black, ref price))
                {
                    printerCostBlack = price.ToString(System.Globalization.CultureInfo.InvariantCulture);
                }

                printerCostColor = "";
                bool colorCapable = (device.ColorCapable == DeviceData.TriStateValue.True);
                bool duplexCapable = (device.DuplexCapable == DeviceData.TriStateValue.True);
                Guid deviceRegistrationId = Guid.Empty;
                // The device registration id is sent only in connected mode. Otherwise Guid.Empty
                // is sent.
                if (isXDMDataSourceInConnected)
                {
                    deviceRegistrationId = device.AssociationID;
                }

                // The scrubbed serial number is preferred when it is non-empty. Otherwise the raw
                // serial number is used.
                string amSerialNum = (string.IsNullOrEmpty (device.SerialNumberScrubbed) == false) ? device.SerialNumberScrubbed : device.SerialNumber;

                String assetNumber = device.ObrefenAssetNumber;
                
                rules_engine.StartPrinter(policyPlanName, device.RecommendationEnabled, device.RecommendAlways, printerCost, printerCostBlack, printerCostColor, device.Model, deviceRegistrationId, amSerialNum, assetNumber);

                // Direct-queue identity is added only for printer types 8 and 0, and only when
                // server, port and driver names are all non-empty.
                if(device.PrinterType == 8 || device.PrinterType == 0)
                {
                    if (device.ServerName.Length > 0 && device.PortName.Length > 0 && device.DriverName.Length > 0)
                    {
                        // Handle direct print queues.
                        rules_engine.AddDirectPrinterIdInfo(device.ServerName, device.PortName, device.DriverName);
                    }
                }

                int pcl = device.PCLCommand;
                int postscript = device.PostScriptCommand;
                // PCL and PostScript command values are sent only in unidirectional mode.
                // Otherwise both go out as 0.
                if (!unidirectionalMode)
                {
                        pcl = 0;
                        postscript = 0;
                }

                rules_engine.AddPrinterAddresses(device.DNSName, device.IPV4Address, device.IPV6Address);
                // Each capability goes out as a known flag plus a value. An Unknown tri-state is
                // reported as not known and false.
                rules_engine.AddPrinterCapabilities(
                    device.ColorCapable != DeviceData.TriStateValue.Unknown, colorCapable,  device.DuplexCapable != DeviceData.TriStateValue.Unknown, duplexCapable,
                    (device.BlackPPM), (device.ColorPPM),  postscript, pcl);
                rules_engine.AddPrinterLocation(isXDMDataSourceInConnected, device.LocationFull,
                                                device.Location.Country,
                                                device.Location.State,
                                                device.Location.City,
                                                device.Location.Campus,
                                                device.Location.Building,
                                                device.Location.Floor,
                                                device.Location.WorkArea);


                rules_engine.EndPrinter();
            }                
            // The production printer entry is appended on every build, even when the reader
            // returned no rows. Clients then always see a production printer entry.
            addProductionPrinter(rules_engine);
            rules_engine.EndAllPrinters();
        }
        private void BuildPrinterInformationList(RulesEngine rules_engine, IList<int> printerIDs, bool isXDMDataSourceInConnected)
        {
            DeviceDB deviceDB = new DeviceDB(GS.Dsn);
            // The cast needs the caller to pass a List<int>. Any other IList<int> implementation
            // throws InvalidCastException here.
            using (IDataReader reader = deviceDB.GetDeviceDataForPrinter((List<int>)printerIDs))
            {
                BuildRuleEngineUsingReader(rules_engine, reader, isXDMDataSourceInConnected);
            }
        }
        private void BuildPrinterInformationList(RulesEngine rules_engine, bool isXDMDataSourceInConnected)
        {
            DeviceDB deviceDB = new DeviceDB(GS.Dsn);
            // This overload reads every XPA device instead of a chosen id list.
            using (IDataReader reader = deviceDB.GetAllDeviceDataXPA())
            {
                BuildRuleEngineUsingReader(rules_engine, reader, isXDMDataSourceInConnected);
            }
        }
        private void BuildPrinterInformationList(RulesEngine rules_engine, IList<PrinterSimple> printerIDs, bool isXDMDataSourceInConnected)
        {

            DeviceDB deviceDB = new DeviceDB(GS.Dsn);
            // Only the printer ids are taken from the PrinterSimple list.
            using (IDataReader reader = deviceDB.GetDeviceDataForPrinter(printerIDs.Select(p => p.PrinterID).ToList()))
            {
                BuildRuleEngineUsingReader(rules_engine, reader, isXDMDataSourceInConnected);
            }
        }

        /// <summary>
        /// Get the Print Control Data.
        /// </summary>
        /// <returns>A byte array containing the Print Control Data.</returns>
        public byte[] GetPrintControlDataWithoutRules(IList<int> printerIDs, bool AllowCompression, ref bool isCompressed)
        {
            IList<PrinterSimple> printersSimple =
                printerIDs.Select(id => new PrinterSimple
                                            {
                                                PrinterID = id
                                            }).ToList();
            string sXmlPrintControl = "";
            PrintPolicyPlanDefault print_policy_plan = new PrintPolicyPlanDefault(this.GS);
            bool usePolicyCache = print_policy_plan.UsePolicyCache;

            // The validity check and the rebuild happen under one lock, so only one request
            // rebuilds the shared cache. The others then read the fresh copy.
            lock (mPrintControlDataLock)
            {
                if (!DoesValidPrintControlDataCacheExist(usePolicyCache))
                {
                    RulesEngine rules_engine = new RulesEngine();

                    rules_engine.StartRulesRoot();

                    bool isXDMDataSourceInConnected = isXDMDataSourceInConnectedMode();

                    rules_engine.AddCurrencySymbol(this.GS.gs_CurrencySymbol);

                    // With an empty id list, no printer section is built. This overload therefore
                    // also skips the production printer entry.
                    if (printerIDs.Count > 0)
                        BuildPrinterInformationList(rules_engine, printersSimple, isXDMDataSourceInConnected);

                    rules_engine.EndRulesRoot();

                    sXmlPrintControl = rules_engine.GetXmlStringFromXDM();

                    if (usePolicyCache)
                    {
                        SetPrintControlDataCache(rules_engine);
                    }
                }
            }

            // With the cache on, the reply always comes from the shared cache, whether this call
            // rebuilt it or not. With the cache off, sXmlPrintControl was built in this call,
            // because a disabled cache is always stale.
            byte[] data;
            if (usePolicyCache)
            {
                // isCompressed is set from AllowCompression only on the cache path. On the
                // uncached path the caller's value is left as it was.
                isCompressed = AllowCompression;
                data = GetPrintControlDataCache(AllowCompression);
            }
            else
            {
                data = System.Text.Encoding.UTF8.GetBytes(sXmlPrintControl);
            }
            return data;

        }

        /// <summary>
        /// Get the Print Control Data.
        /// </summary>
        /// <returns>A string containing the Print Control Data.</returns>
        public string GetPrintControlData(IList<PrinterSimple> printerIDs)
        {
            bool isCompressed = false;
            return System.Text.Encoding.UTF8.GetString(this.GetPrintControlData(printerIDs, false, ref isCompressed));
        }

        public byte[] GetPrintControlDataMachineSpecific(bool compress, String serverName, String[] ipV4addresses, String[] ipV6addresses)
        {
            PrintPolicyPlanDefault print_policy_plan = new PrintPolicyPlanDefault(this.GS);
            bool usePolicyCache = print_policy_plan.UsePolicyCache;
            // If the cache is valid, this stays a fresh, empty engine. It is used only on the
            // uncached path, which never sees a valid cache.
            RulesEngine rules_engine=new RulesEngine();
            lock (mPrintControlDataLock)
            {
                if (!DoesValidPrintControlDataCacheExist(usePolicyCache))
                {
                    // The full engine is built here: all XPA devices, customer groups, document
                    // types, policies and rules.
                    rules_engine = GetUpdatedRulesEngine();

                    if (usePolicyCache)
                    {
                        SetPrintControlDataCache(rules_engine);
                    }
                }
            }

            if (usePolicyCache)
            {
                // The user list for the server is gathered outside the lock. Only the read of the
                // shared engine is locked.
                StringCollection printServerUserCollection = GetCustomerCollectionAssociatedWithPrintServer(serverName);
                
                            // The engine and cache are read under the same lock as the rebuild, so
                            // a concurrent rebuild cannot replace mRulesEngine during the read.
                            lock (mPrintControlDataLock)
                            {
                                return GetPrintControlDataCache(compress, serverName, ipV4addresses, ipV6addresses, printServerUserCollection);

                            }
            }
            else
            {
                // On the uncached path, the locally built engine goes through the same
                // validate-and-load steps as SetPrintControlDataCache before it is filtered. It is
                // never stored in the shared fields.
                var xdmXmlString = rules_engine.GetXmlStringFromXDM();
                using (StringReader stringReader = new StringReader(xdmXmlString))
                {
                    XmlReaderSettings readerSettings = new XmlReaderSettings();
                    readerSettings.DtdProcessing = DtdProcessing.Prohibit;
                    System.Xml.Schema.XmlSchemaSet schemaSet = new System.Xml.Schema.XmlSchemaSet();
                    schemaSet.Add(null, Path.Combine(GS.gs_ApplicationDirectory,
                        Path.Combine("bin", "printcontrol.xsd")));

                    readerSettings.DtdProcessing = DtdProcessing.Prohibit;
                    readerSettings.ValidationType = ValidationType.Schema;
                    readerSettings.Schemas = schemaSet;
                    readerSettings.ValidationEventHandler += new ValidationEventHandler(ValidationCallBack);

                    XmlReader xmlReader = XmlReader.Create(stringReader, readerSettings);

                    System.Xml.XPath.XPathDocument directDoc = new System.Xml.XPath.XPathDocument(xmlReader);

                    rules_engine.SetRuleDataAndUpdateCache(directDoc);


                }
                StringCollection printServerUserCollection = GetCustomerCollectionAssociatedWithPrintServer(serverName);
                // The output is filtered by the server name, its IPv4 and IPv6 addresses, and the
                // network user names linked to the server.
                String xmlString = rules_engine.GetXmlAsStringFromMemory(serverName, ipV4addresses, ipV6addresses, printServerUserCollection);



                if (compress)
                {
                    ZipUtils.CompressFlag = true;

                    return ZipUtils.Compress(System.Text.Encoding.UTF8.GetBytes(xmlString));
                }

                return System.Text.Encoding.UTF8.GetBytes(xmlString);

            }
        }

        private StringCollection GetCustomerCollectionAssociatedWithPrintServer(string printServerName)
        {
            // The user ids linked to the print server are resolved to their network user names for
            // filtering.
            var userIds = Computers.GetPrintServerUserIds(GS, printServerName);                
            var customers = new Customers(GS);                
            var userNames = customers.GetCustomerNetworkUserNames(userIds);
            return  userNames;

        }

        private RulesEngine GetUpdatedRulesEngine()
        {
            // Plans and rules are read once, at the start of the build, and reused below.
            ArrayList pArray = PrintPolicyPlanManager.getInstance().GetAll();

            ArrayList prControlRules = PrintControlRuleManager.getInstance().GetAll();

            RulesEngine rules_engine = new RulesEngine();

            rules_engine.StartRulesRoot();

            rules_engine.AddCurrencySymbol(this.GS.gs_CurrencySymbol);

            bool isXDMDataSourceInConnected = isXDMDataSourceInConnectedMode();

            // The machine-specific build uses every XPA device rather than an id list.
            BuildPrinterInformationList(rules_engine, isXDMDataSourceInConnected);

            //
            // Create Customer Groups
            //
            rules_engine.StartAllCustomerGroups();
            CustomerGroupManager cgMgr = CustomerGroupManager.getInstance();

            ArrayList CgArr = cgMgr.GetAll();

            CustomerGroup custGroup = null;

            for (int i = 0; i < CgArr.Count; i++)
            {
                custGroup = ((CustomerGroup)CgArr[i]);

                // Null entries in the manager's lists are skipped, both here and for document
                // types.
                if (custGroup != (CustomerGroup)null)
                {
                    CustomerGroupData customerGroupData = custGroup.GetData();
                    rules_engine.StartCustomerGroup(customerGroupData.Name);

                    StringCollection userList = custGroup.GetAssignedCustomerNetworkUserNames();

                    for (int j = 0; j < userList.Count; j++)
                    {
                        rules_engine.AddCustomerGroupCustomer(userList[j]);
                    }

                    rules_engine.EndCustomerGroup();
                }    
            }
            rules_engine.EndAllCustomerGroups();
                

            //
            // Create Document Types
            //
            rules_engine.StartAllDocumentTypes();
            DocTypeObjectManager dtMgr = DocTypeObjectManager.getInstance();

            ArrayList dtArr = dtMgr.GetAll();

            DocTypeObject docTypeObject = null;

            for (int i = 0; i < dtArr.Count; i++)
            {
                docTypeObject = ((DocTypeObject)dtArr[i]);

                if (docTypeObject != (DocTypeObject)null)
                {
                    DocumentTypeData docTypeData = docTypeObject.GetData();
                    rules_engine.StartDocumentType(docTypeData.Name);

                    StringCollection prefixList = docTypeData.Prefixes;

                    for (int j = 0; j < prefixList.Count; j++)
                    {
                        // Each document type emits its prefixes, then its substrings, then its
                        // extensions. Each gets its own match position.
                        rules_engine.AddDocumentMatchString(prefixList[j],
                            RulesEngineConstants.DocumentTypePosition.BEGINS_WITH);
                    }

                    StringCollection subStringList = docTypeData.Substrings;

                    for (int j = 0; j < subStringList.Count; j++)
                    {
                        rules_engine.AddDocumentMatchString(subStringList[j],
                            RulesEngineConstants.DocumentTypePosition.SUBSTRING);
                    }

                    StringCollection extensionList = docTypeData.Extensions;

                    for (int j = 0; j < extensionList.Count; j++)
                    {
                        rules_engine.AddDocumentMatchString(extensionList[j],
                            RulesEngineConstants.DocumentTypePosition.ENDS_WITH);
                    }

                    rules_engine.EndDocumentType();
                }
            }
            rules_engine.EndAllDocumentTypes();

            //
            // Create Print Policies
            //
            rules_engine.StartAllPolicies();
            for (int i = 0; i < pArray.Count; i++)
            {
                // A plan is emitted only if it has at least one assigned printer or is a default
                // plan, and is also enabled. Other plans are left out of the policy list.
                if (((PrintPolicyPlan)pArray[i]).GetAssignedPrinterIDs().Count > 0 || PrintPolicyPlanDefault.IsPrintPolicyPlanDefault(((PrintPolicyPlan)pArray[i]).ID))
                {
                    PrintPolicyPlanData currentPrintPolicyPlan = ((PrintPolicyPlan)pArray[i]).GetData();
                    if (currentPrintPolicyPlan.Enabled == true)
                    {
                        ArrayList arr_rules = ((PrintPolicyPlan)pArray[i]).GetAssignedPrintControlRules();


                        // A skin type not mapped below falls back to PRINT.
                        RulesEngineConstants.DialogSkinType engineSkinType = RulesEngineConstants.DialogSkinType.PRINT;
                        switch (currentPrintPolicyPlan.SkinType)
                        {
                            case PrintPolicyPlanData.DialogSkinType.PRINT_CONFIRMATION: engineSkinType = RulesEngineConstants.DialogSkinType.PRINT; break;
                            case PrintPolicyPlanData.DialogSkinType.CONFIRMATION:       engineSkinType = RulesEngineConstants.DialogSkinType.CONS; break;
                        }
                        rules_engine.StartPolicy(currentPrintPolicyPlan.Name,
                            currentPrintPolicyPlan.RequestChargebackCode,
                            engineSkinType);

                        rules_engine.AddPrinterRecommendation(
                            currentPrintPolicyPlan.RecommendAlternativePrinters,
                            currentPrintPolicyPlan.TargetLocation);

                        rules_engine.AddAllowModificationOneSided(currentPrintPolicyPlan.AllowModificationOneSided);

                        rules_engine.AddAllowModificationColor(currentPrintPolicyPlan.AllowModificationColor);

                        rules_engine.AddTrackPrintQuotas(currentPrintPolicyPlan.TrackingQuotas);

                        // The suppressed-message tag is emitted only when SkipConfirmMsg is on.
                        if (currentPrintPolicyPlan.SkipConfirmMsg == true)
                        {
                            rules_engine.AddSuppressedMessagesTag(currentPrintPolicyPlan.SkipConfirmMsgCount,
                                currentPrintPolicyPlan.SkipConfirmMsgDownGrade);
                        }

                        rules_engine.StartPolicyAllAssociatedRules();
                        for (int j = 0; j < arr_rules.Count; j++)
                        {
                            PrintControlRuleData currentRuleData = ((PrintControlRule)arr_rules[j]).GetData();

                            // Only enabled rules are listed under a policy, which matches the
                            // enabled-only rule list emitted below.
                            if (currentRuleData.Enabled == true)
                            {
                                rules_engine.AddPolicyAssociatedRule(currentRuleData.Name);
                            }
                        }
                        rules_engine.EndPolicyAllAssociatedRules();

                        rules_engine.EndPolicy();                    
                    }
                }
            }
            rules_engine.EndAllPolicies();


            // Create Print Control Rules
            //
            rules_engine.StartAllRules();
            for (int i = 0; i < prControlRules.Count; i++)
            {
                PrintControlRule currentRule = (PrintControlRule)prControlRules[i];
                PrintControlRuleData rulePrtCtrlData = currentRule.GetData();

                if (rulePrtCtrlData.Enabled == true)
                {
                    IList<PrintControlRuleImpressionsData> ruleCharImpressions = currentRule.GetImpressionsData();
                    PrintControlRuleChargebackPriceData ruleCharChrgPrice = currentRule.GetChargebackPriceData();
                    PrintControlRuleSidesData ruleCharSides = currentRule.GetSidesData();
                    PrintControlRuleNUpData ruleCharNUp = currentRule.GetNUpsData();
                    RulePrinterStatus rulePrinterStatus = PrintControlRuleManager.GetRulePrinterStatusByPrintControlRuleID(currentRule.ID);

                    // A behavior not mapped below falls back to NOTIFY_AND_ALLOW.
                    RulesEngineConstants.RuleBehavior engineBehaviorType = RulesEngineConstants.RuleBehavior.NOTIFY_AND_ALLOW;
                    switch (rulePrtCtrlData.BehaviorType)
                    {
                        case PrintControlRuleData.PrintControlRuleBehaviorType.NOTIFY_ONLY:                 engineBehaviorType = RulesEngineConstants.RuleBehavior.NOTIFY; break;
                        case PrintControlRuleData.PrintControlRuleBehaviorType.NOTIFY_AND_ALLOW:            engineBehaviorType = RulesEngineConstants.RuleBehavior.NOTIFY_AND_ALLOW; break;
                        case PrintControlRuleData.PrintControlRuleBehaviorType.NOTIFY_AND_REQUIRE_CONFIRM:  engineBehaviorType = RulesEngineConstants.RuleBehavior.NOTIFY_AND_CONFIRM; break;
                        case PrintControlRuleData.PrintControlRuleBehaviorType.NOTIFY_AND_DENY:             engineBehaviorType = RulesEngineConstants.RuleBehavior.NOTIFY_AND_DENY; break;
                    }

                    // A match criterion not mapped below falls back to ALL_CRITERIA.
                    RulesEngineConstants.MatchCriteria engineMatchCriteriaType = RulesEngineConstants.MatchCriteria.ALL_CRITERIA;
                    switch (rulePrtCtrlData.MatchCriteriaType)
                    {
                        case PrintControlRuleData.PrintControlRuleMatchCriteriaType.ALL_CRITERIA:   engineMatchCriteriaType = RulesEngineConstants.MatchCriteria.ALL_CRITERIA; break;
                        case PrintControlRuleData.PrintControlRuleMatchCriteriaType.NTH_CRITERIA:   engineMatchCriteriaType = RulesEngineConstants.MatchCriteria.NTH_CRITERIA; break;
                    }

                    // A message format not mapped below falls back to CUSTOM.
                    RulesEngineConstants.MessageFormat engineMessageFormatType = RulesEngineConstants.MessageFormat.CUSTOM;
                    switch (rulePrtCtrlData.MessageFormatType)
                    {
                        case PrintControlRuleData.PrintControlRuleMessageFormatType.CUSTOM:				engineMessageFormatType = RulesEngineConstants.MessageFormat.CUSTOM; break;
                        case PrintControlRuleData.PrintControlRuleMessageFormatType.CUSTOM_WITH_CUES:	engineMessageFormatType = RulesEngineConstants.MessageFormat.CUSTOM_WITH_CHARACTERISTICS; break;
                        case PrintControlRuleData.PrintControlRuleMessageFormatType.DEFAULT:			engineMessageFormatType = RulesEngineConstants.MessageFormat.OBREFEN; break;
                        case PrintControlRuleData.PrintControlRuleMessageFormatType.DEFAULT_WITH_CUES:	engineMessageFormatType = RulesEngineConstants.MessageFormat.OBREFEN_WITH_CHARACTERISTICS; break;
                    }

                    rules_engine.StartRule(rulePrtCtrlData.Name, engineBehaviorType, engineMatchCriteriaType,
                        engineMessageFormatType, rulePrtCtrlData.CustomMessage);

                    // Stored custom messages are sent for every format except plain CUSTOM, which
                    // uses the rule's single custom message.
                    if (engineMessageFormatType != RulesEngineConstants.MessageFormat.CUSTOM)
                    {
                        rules_engine.AddCustomMessages(currentRule.GetCustomMessages());
                    }


                    if (ruleCharImpressions != null && ruleCharImpressions.Count > 0)
                    {
                        foreach(PrintControlRuleImpressionsData ruleImp in ruleCharImpressions)
                        {
                            // A comparison not mapped below is treated as greater-than-or-equal.
                            // Impression entries of other types are ignored.
                            RulesEngineConstants.RuleComparison engineCompType = RulesEngineConstants.RuleComparison.GREATER_THAN_OR_EQUAL;
                            switch (ruleImp.ComparisonType)
                            {
                                case PrintControlRuleData.PrintControlRuleComparisonType.EQUALS:                engineCompType = RulesEngineConstants.RuleComparison.EQUAL; break;
                                case PrintControlRuleData.PrintControlRuleComparisonType.GREATER_THAN_OR_EQUAL: engineCompType = RulesEngineConstants.RuleComparison.GREATER_THAN_OR_EQUAL; break;
                            }

                            if (ruleImp.RuleImpressionType == ImpressionType.BLACK)
                                rules_engine.AddImpressionsCharacteristic(ruleImp.Quantity, engineCompType);

                            else if (ruleImp.RuleImpressionType == ImpressionType.COLOR)
                                rules_engine.AddColorImpressionsCharacteristic(ruleImp.Quantity, engineCompType);
                        }
                    }

                    if (ruleCharChrgPrice != null)
                    {
                        RulesEngineConstants.RuleComparison engineCompType = RulesEngineConstants.RuleComparison.GREATER_THAN_OR_EQUAL;
                        switch (ruleCharChrgPrice.ComparisonType)
                        {
                            case PrintControlRuleData.PrintControlRuleComparisonType.EQUALS:                engineCompType = RulesEngineConstants.RuleComparison.EQUAL; break;
                            case PrintControlRuleData.PrintControlRuleComparisonType.GREATER_THAN_OR_EQUAL: engineCompType = RulesEngineConstants.RuleComparison.GREATER_THAN_OR_EQUAL; break;
                        }
                        rules_engine.AddPriceCharacteristic(ruleCharChrgPrice.Amount, engineCompType);
                    }

                    if (ruleCharSides != null)
                    {
                        RulesEngineConstants.SideValue engineSideValue = RulesEngineConstants.SideValue.ONE_SIDE;
                        // The sides characteristic is TWO_SIDE whenever one-sided is not selected.
                        if (ruleCharSides.OneSidedSelected == false)
                        {
                            engineSideValue = RulesEngineConstants.SideValue.TWO_SIDE;
                        }

                        rules_engine.AddSideCharacteristic(engineSideValue);
                    }

                    if (ruleCharNUp != null)
                    {
                        RulesEngineConstants.NUpValue engineNUpValue = RulesEngineConstants.NUpValue.ONE_UP;
                        // The N-up characteristic is TWO_UP whenever one-up is not selected.
                        if (ruleCharNUp.OneUpSelected == false)
                        {
                            engineNUpValue = RulesEngineConstants.NUpValue.TWO_UP;
                        }
                        rules_engine.AddNUpCharacteristic(engineNUpValue);
                    }

                    bool doesHaveRuleCharEditData = false;
                    // The ref flag reports whether edit data exists, which maps to TRUE in the
                    // engine. An enabled characteristic with no data is sent as FALSE, which means
                    // any time.
                    if (currentRule.IsSubmissionTimeCharacteristicEnabled(ref doesHaveRuleCharEditData))
                    {
                        RulesEngineConstants.TimeValue engineTime = RulesEngineConstants.TimeValue.FALSE;

                        if (doesHaveRuleCharEditData)
                        {
                            engineTime = RulesEngineConstants.TimeValue.TRUE;
                        }

                        rules_engine.StartTimeCharacteristics(engineTime);

                        ArrayList submissionTimeEntries = currentRule.GetSubmissionTimeEntries();
                        for (int l = 0; l < submissionTimeEntries.Count; l++)
                        {
                            PrintControlRuleSubmissionTimeEntryData editData = (submissionTimeEntries[l] as PrintControlRuleSubmissionTimeEntryData);
                            if (editData != null)
                            {
                                rules_engine.AddTimeCharacteristic(editData.StartDay,
                                   (uint)editData.StartHour, (uint)editData.StartMinute,
                                    (uint)editData.EndHour, (uint)editData.EndMinute);
                            }
                        }

                        rules_engine.EndTimeCharacteristics();
                        
                    }              

                    // The ref flag is reset before each characteristic check, so the result of one
                    // check cannot carry over into the next.
                    doesHaveRuleCharEditData = false;
                    if (currentRule.IsDocumentTypeCharacteristicEnabled(ref doesHaveRuleCharEditData))
                    {
                        RulesEngineConstants.DocumentTypeValue engineDocType = RulesEngineConstants.DocumentTypeValue.FALSE;

                        if (doesHaveRuleCharEditData)
                        {
                            engineDocType = RulesEngineConstants.DocumentTypeValue.TRUE;
                        }

                        rules_engine.StartDocumentTypeCharacteristics(engineDocType);

                        ArrayList assignedDocumentTypes = currentRule.GetAssignedDocumentTypes();
                        for (int l = 0; l < assignedDocumentTypes.Count; l++)
                        {
                            DocTypeObject docType = (DocTypeObject)assignedDocumentTypes[l];
                            if (docType != (DocTypeObject)null)
                            {
                                rules_engine.AddDocumentTypeCharacteristic(docType.GetData().Name);
                            }                            
                        }

                        rules_engine.EndDocumentTypeCharacteristics();
                        
                    }

                    doesHaveRuleCharEditData = false;
                    if (currentRule.IsJobTypeCharacteristicEnabled(ref doesHaveRuleCharEditData))
                    {
                        RulesEngineConstants.JobTypeValue engineJobType = RulesEngineConstants.JobTypeValue.FALSE;

                        if (doesHaveRuleCharEditData)
                        {
                            engineJobType = RulesEngineConstants.JobTypeValue.TRUE;
                        }

                        rules_engine.StartJobTypeCharacteristics(engineJobType);

                        // Job types are sent as the single string form of the assigned job types.
                        rules_engine.AddJobTypeCharacteristic(currentRule.GetAssignedJobTypes().ToString());

                        rules_engine.EndJobTypeCharacteristics();                        
                    }

                    doesHaveRuleCharEditData = false;
                    if (currentRule.IsCustomerGroupCharacteristicEnabled(ref doesHaveRuleCharEditData))
                    {
                        RulesEngineConstants.CustomerGroupValue engineCGType = RulesEngineConstants.CustomerGroupValue.FALSE;

                        if (doesHaveRuleCharEditData)
                        {
                            engineCGType = RulesEngineConstants.CustomerGroupValue.TRUE;
                        }

                        rules_engine.StartCustomerGroupCharacteristics(engineCGType);

                        ArrayList assignedCustomerGroups = currentRule.GetAssignedCustomerGroups();
                        for (int l = 0; l < assignedCustomerGroups.Count; l++)
                        {
                            CustomerGroup cg = (CustomerGroup)assignedCustomerGroups[l];
                            if (cg != (CustomerGroup)null)
                            {
                                rules_engine.AddCustomerGroupCharacteristic(cg.GetData().Name);
                            }                            
                        }

                        rules_engine.EndCustomerGroupCharacteristics();
                        
                    }

                    // Each quota characteristic is added only when its data exists. The mode is
                    // mapped and the percentage is passed as stored.
                    PrintControlRuleQuotaData totalImpressionsQuotaData = currentRule.GetTotalImpressionsPrintControlRuleQuotaData();
                    {
                        if (totalImpressionsQuotaData != null)
                        {
                            rules_engine.AddTotalImpressionsQuotaCharacteristic(MapToRulesEngineQuotaRuleModeSetting(totalImpressionsQuotaData.Mode),
                                totalImpressionsQuotaData.Percentage);
                        }
                    }

                    PrintControlRuleQuotaData colorImpressionsQuotaData = currentRule.GetColorImpressionsPrintControlRuleQuotaData();
                    {
                        if (colorImpressionsQuotaData != null)
                        {
                            rules_engine.AddColorImpressionsQuotaCharacteristic(MapToRulesEngineQuotaRuleModeSetting(colorImpressionsQuotaData.Mode),
                                colorImpressionsQuotaData.Percentage);
                        }
                    }

                    PrintControlRuleQuotaData priceQuotaData = currentRule.GetPricePrintControlRuleQuotaData();
                    {
                        if (priceQuotaData != null)
                        {
                            rules_engine.AddPriceQuotaCharacteristic(MapToRulesEngineQuotaRuleModeSetting(priceQuotaData.Mode),
                                priceQuotaData.Percentage);
                        }
                    }

                    // The applicability apps are sent only by this build. The id-list build in
                    // GetPrintControlData does not add them.
                    StringCollection applicabilities = PrintControlRuleData.GetApplicabilityApps(rulePrtCtrlData.Applicability);
                    rules_engine.AddApplicability(applicabilities);                

                    rules_engine.EndRule();
                }
            }
            rules_engine.EndAllRules();
            rules_engine.EndRulesRoot();

            return rules_engine;
        }


        /// <summary>
        /// Get the Print Control Data.
        /// </summary>
        /// <returns>A byte array containing the Print Control Data.</returns>
        public byte[] GetPrintControlData(bool AllowCompression, ref bool isCompressed)
        {
            string sXmlPrintControl = "";

            PrintPolicyPlanDefault print_policy_plan = new PrintPolicyPlanDefault(this.GS);
            bool usePolicyCache = print_policy_plan.UsePolicyCache;

            lock (mPrintControlDataLock)
            {
                if (!DoesValidPrintControlDataCacheExist(usePolicyCache))
                {
                    // The build runs under the lock. With the cache on, it replaces the shared
                    // engine and data for every caller.
                    RulesEngine rules_engine = GetUpdatedRulesEngine();
                    sXmlPrintControl = rules_engine.GetXmlStringFromXDM();
                    if (usePolicyCache)
                    {
                        SetPrintControlDataCache(rules_engine);
                    }
                }
            }

            if (usePolicyCache)
            {
                isCompressed = AllowCompression;
                return GetPrintControlDataCache(AllowCompression);
            }
            else
            {
                // With the cache off, the data is returned uncompressed whatever AllowCompression
                // says.
                isCompressed = false;
                return System.Text.Encoding.UTF8.GetBytes(sXmlPrintControl);
            }

        }

        /// <summary>
        /// Get the Print Control Data.
        /// </summary>
        /// <returns>A byte array containing the Print Control Data.</returns>
        public byte[] GetPrintControlData(IList<PrinterSimple> printerIDs, bool AllowCompression, ref bool isCompressed)
        {
            string sXmlPrintControl = "";

            PrintPolicyPlanDefault print_policy_plan = new PrintPolicyPlanDefault(this.GS);
            bool usePolicyCache = print_policy_plan.UsePolicyCache;

            lock (mPrintControlDataLock)
            {
                if (!DoesValidPrintControlDataCacheExist(usePolicyCache))
                {


                    ArrayList pArray = PrintPolicyPlanManager.getInstance().GetAll();

                    ArrayList prControlRules = PrintControlRuleManager.getInstance().GetAll();

                    RulesEngine rules_engine = new RulesEngine();

                    rules_engine.StartRulesRoot();

                    rules_engine.AddCurrencySymbol(this.GS.gs_CurrencySymbol);

                    bool isXDMDataSourceInConnected = isXDMDataSourceInConnectedMode();

                    // Unlike GetUpdatedRulesEngine, this build lists only the given printers,
                    // although policies and rules are still emitted in full.
                    BuildPrinterInformationList(rules_engine, printerIDs, isXDMDataSourceInConnected);
                    //
                    // Create Customer Groups
                    //
                    rules_engine.StartAllCustomerGroups();
                    CustomerGroupManager cgMgr = CustomerGroupManager.getInstance();

                    ArrayList CgArr = cgMgr.GetAll();

                    CustomerGroup custGroup = null;

                    for (int i = 0; i < CgArr.Count; i++)
                    {
                        custGroup = ((CustomerGroup)CgArr[i]);

                        if (custGroup != (CustomerGroup)null)
                        {
                            CustomerGroupData customerGroupData = custGroup.GetData();
                            rules_engine.StartCustomerGroup(customerGroupData.Name);

                            StringCollection userList = custGroup.GetAssignedCustomerNetworkUserNames();

                            for (int j = 0; j < userList.Count; j++)
                            {
                                rules_engine.AddCustomerGroupCustomer(userList[j]);
                            }

                            rules_engine.EndCustomerGroup();
                        }
                    }
                    rules_engine.EndAllCustomerGroups();


                    //
                    // Create Document Types
                    //
                    rules_engine.StartAllDocumentTypes();
                    DocTypeObjectManager dtMgr = DocTypeObjectManager.getInstance();

                    ArrayList dtArr = dtMgr.GetAll();

                    DocTypeObject docTypeObject = null;

                    for (int i = 0; i < dtArr.Count; i++)
                    {
                        docTypeObject = ((DocTypeObject)dtArr[i]);

                        if (docTypeObject != (DocTypeObject)null)
                        {
                            DocumentTypeData docTypeData = docTypeObject.GetData();
                            rules_engine.StartDocumentType(docTypeData.Name);

                            StringCollection prefixList = docTypeData.Prefixes;

                            for (int j = 0; j < prefixList.Count; j++)
                            {
                                rules_engine.AddDocumentMatchString(prefixList[j],
                                    RulesEngineConstants.DocumentTypePosition.BEGINS_WITH);
                            }

                            StringCollection subStringList = docTypeData.Substrings;

                            for (int j = 0; j < subStringList.Count; j++)
                            {
                                rules_engine.AddDocumentMatchString(subStringList[j],
                                    RulesEngineConstants.DocumentTypePosition.SUBSTRING);
                            }

                            StringCollection extensionList = docTypeData.Extensions;

                            for (int j = 0; j < extensionList.Count; j++)
                            {
                                rules_engine.AddDocumentMatchString(extensionList[j],
                                    RulesEngineConstants.DocumentTypePosition.ENDS_WITH);
                            }

                            rules_engine.EndDocumentType();
                        }
                    }
                    rules_engine.EndAllDocumentTypes();

                    //
                    // Create Print Policies
                    //
                    rules_engine.StartAllPolicies();
                    for (int i = 0; i < pArray.Count; i++)
                    {
                        if (((PrintPolicyPlan)pArray[i]).GetAssignedPrinterIDs().Count > 0 || PrintPolicyPlanDefault.IsPrintPolicyPlanDefault(((PrintPolicyPlan)pArray[i]).ID))
                        {
                            PrintPolicyPlanData currentPrintPolicyPlan = ((PrintPolicyPlan)pArray[i]).GetData();
                            if (currentPrintPolicyPlan.Enabled == true)
                            {
                                ArrayList arr_rules = ((PrintPolicyPlan)pArray[i]).GetAssignedPrintControlRules();

                                RulesEngineConstants.DialogSkinType engineSkinType = RulesEngineConstants.DialogSkinType.PRINT;
                                switch (currentPrintPolicyPlan.SkinType)
                                {
                                    case PrintPolicyPlanData.DialogSkinType.PRINT_CONFIRMATION: engineSkinType = RulesEngineConstants.DialogSkinType.PRINT; break;
                                    case PrintPolicyPlanData.DialogSkinType.CONFIRMATION:       engineSkinType = RulesEngineConstants.DialogSkinType.CONS; break;
                                }
                                rules_engine.StartPolicy(currentPrintPolicyPlan.Name,
                                    currentPrintPolicyPlan.RequestChargebackCode,
                                    engineSkinType);

                                rules_engine.AddPrinterRecommendation(
                                    currentPrintPolicyPlan.RecommendAlternativePrinters,
                                    currentPrintPolicyPlan.TargetLocation);

                                rules_engine.AddAllowModificationOneSided(currentPrintPolicyPlan.AllowModificationOneSided);

                                rules_engine.AddAllowModificationColor(currentPrintPolicyPlan.AllowModificationColor);

                                rules_engine.AddTrackPrintQuotas(currentPrintPolicyPlan.TrackingQuotas);

                                if (currentPrintPolicyPlan.SkipConfirmMsg == true)
                                {
                                    rules_engine.AddSuppressedMessagesTag(currentPrintPolicyPlan.SkipConfirmMsgCount,
                                        currentPrintPolicyPlan.SkipConfirmMsgDownGrade);
                                }

                                rules_engine.StartPolicyAllAssociatedRules();
                                for (int j = 0; j < arr_rules.Count; j++)
                                {
                                    PrintControlRuleData currentRuleData = ((PrintControlRule)arr_rules[j]).GetData();

                                    if (currentRuleData.Enabled == true)
                                    {
                                        rules_engine.AddPolicyAssociatedRule(currentRuleData.Name);
                                    }
                                }
                                rules_engine.EndPolicyAllAssociatedRules();

                                rules_engine.EndPolicy();
                            }
                        }
                    }
                    rules_engine.EndAllPolicies();


                    // Create Print Control Rules
                    //
                    rules_engine.StartAllRules();
                    for (int i = 0; i < prControlRules.Count; i++)
                    {
                        PrintControlRule currentRule = (PrintControlRule)prControlRules[i];
                        PrintControlRuleData rulePrtCtrlData = currentRule.GetData();

                        if (rulePrtCtrlData.Enabled == true)
                        {
                            IList<PrintControlRuleImpressionsData> ruleCharImpressions = currentRule.GetImpressionsData();
                            PrintControlRuleChargebackPriceData ruleCharChrgPrice = currentRule.GetChargebackPriceData();
                            PrintControlRuleSidesData ruleCharSides = currentRule.GetSidesData();
                            PrintControlRuleNUpData ruleCharNUp = currentRule.GetNUpsData();
                            RulePrinterStatus rulePrinterStatus = PrintControlRuleManager.GetRulePrinterStatusByPrintControlRuleID(currentRule.ID);

                            RulesEngineConstants.RuleBehavior engineBehaviorType = RulesEngineConstants.RuleBehavior.NOTIFY_AND_ALLOW;
                            switch (rulePrtCtrlData.BehaviorType)
                            {
                                case PrintControlRuleData.PrintControlRuleBehaviorType.NOTIFY_ONLY:                 engineBehaviorType = RulesEngineConstants.RuleBehavior.NOTIFY; break;
                                case PrintControlRuleData.PrintControlRuleBehaviorType.NOTIFY_AND_ALLOW:            engineBehaviorType = RulesEngineConstants.RuleBehavior.NOTIFY_AND_ALLOW; break;
                                case PrintControlRuleData.PrintControlRuleBehaviorType.NOTIFY_AND_REQUIRE_CONFIRM:  engineBehaviorType = RulesEngineConstants.RuleBehavior.NOTIFY_AND_CONFIRM; break;
                                case PrintControlRuleData.PrintControlRuleBehaviorType.NOTIFY_AND_DENY:             engineBehaviorType = RulesEngineConstants.RuleBehavior.NOTIFY_AND_DENY; break;
                            }

                            RulesEngineConstants.MatchCriteria engineMatchCriteriaType = RulesEngineConstants.MatchCriteria.ALL_CRITERIA;
                            switch (rulePrtCtrlData.MatchCriteriaType)
                            {
                                case PrintControlRuleData.PrintControlRuleMatchCriteriaType.ALL_CRITERIA:   engineMatchCriteriaType = RulesEngineConstants.MatchCriteria.ALL_CRITERIA; break;
                                case PrintControlRuleData.PrintControlRuleMatchCriteriaType.NTH_CRITERIA:   engineMatchCriteriaType = RulesEngineConstants.MatchCriteria.NTH_CRITERIA; break;
                            }

                            RulesEngineConstants.MessageFormat engineMessageFormatType = RulesEngineConstants.MessageFormat.CUSTOM;
                            switch (rulePrtCtrlData.MessageFormatType)
                            {
                                case PrintControlRuleData.PrintControlRuleMessageFormatType.CUSTOM:             engineMessageFormatType = RulesEngineConstants.MessageFormat.CUSTOM; break;
                                case PrintControlRuleData.PrintControlRuleMessageFormatType.CUSTOM_WITH_CUES:   engineMessageFormatType = RulesEngineConstants.MessageFormat.CUSTOM_WITH_CHARACTERISTICS; break;
                                case PrintControlRuleData.PrintControlRuleMessageFormatType.DEFAULT:            engineMessageFormatType = RulesEngineConstants.MessageFormat.OBREFEN; break;
                                case PrintControlRuleData.PrintControlRuleMessageFormatType.DEFAULT_WITH_CUES:  engineMessageFormatType = RulesEngineConstants.MessageFormat.OBREFEN_WITH_CHARACTERISTICS; break;
                            }

                            rules_engine.StartRule(rulePrtCtrlData.Name, engineBehaviorType, engineMatchCriteriaType,
                                engineMessageFormatType, rulePrtCtrlData.CustomMessage);

                            if (engineMessageFormatType != RulesEngineConstants.MessageFormat.CUSTOM)
                            {
                                rules_engine.AddCustomMessages(currentRule.GetCustomMessages());
                            }


                            if (ruleCharImpressions != null && ruleCharImpressions.Count > 0)
                            {
                                foreach (PrintControlRuleImpressionsData ruleImp in ruleCharImpressions)
                                {
                                    RulesEngineConstants.RuleComparison engineCompType = RulesEngineConstants.RuleComparison.GREATER_THAN_OR_EQUAL;
                                    switch (ruleImp.ComparisonType)
                                    {
                                        case PrintControlRuleData.PrintControlRuleComparisonType.EQUALS:                engineCompType = RulesEngineConstants.RuleComparison.EQUAL; break;
                                        case PrintControlRuleData.PrintControlRuleComparisonType.GREATER_THAN_OR_EQUAL: engineCompType = RulesEngineConstants.RuleComparison.GREATER_THAN_OR_EQUAL; break;
                                    }

                                    if (ruleImp.RuleImpressionType == ImpressionType.BLACK)
                                        rules_engine.AddImpressionsCharacteristic(ruleImp.Quantity, engineCompType);

                                    else if (ruleImp.RuleImpressionType == ImpressionType.COLOR)
                                        rules_engine.AddColorImpressionsCharacteristic(ruleImp.Quantity, engineCompType);
                                }
                            }

                            if (ruleCharChrgPrice != null)
                            {
                                RulesEngineConstants.RuleComparison engineCompType = RulesEngineConstants.RuleComparison.GREATER_THAN_OR_EQUAL;
                                switch (ruleCharChrgPrice.ComparisonType)
                                {
                                    case PrintControlRuleData.PrintControlRuleComparisonType.EQUALS:                engineCompType = RulesEngineConstants.RuleComparison.EQUAL; break;
                                    case PrintControlRuleData.PrintControlRuleComparisonType.GREATER_THAN_OR_EQUAL: engineCompType = RulesEngineConstants.RuleComparison.GREATER_THAN_OR_EQUAL; break;
                                }
                                rules_engine.AddPriceCharacteristic(ruleCharChrgPrice.Amount, engineCompType);
                            }

                            if (ruleCharSides != null)
                            {
                                RulesEngineConstants.SideValue engineSideValue = RulesEngineConstants.SideValue.ONE_SIDE;
                                if (ruleCharSides.OneSidedSelected == false)
                                {
                                    engineSideValue = RulesEngineConstants.SideValue.TWO_SIDE;
                                }

                                rules_engine.AddSideCharacteristic(engineSideValue);
                            }

                            if (ruleCharNUp != null)
                            {
                                RulesEngineConstants.NUpValue engineNUpValue = RulesEngineConstants.NUpValue.ONE_UP;
                                if (ruleCharNUp.OneUpSelected == false)
                                {
                                    engineNUpValue = RulesEngineConstants.NUpValue.TWO_UP;
                                }
                                rules_engine.AddNUpCharacteristic(engineNUpValue);
                            }

                            bool doesHaveRuleCharEditData = false;
                            if (currentRule.IsSubmissionTimeCharacteristicEnabled(ref doesHaveRuleCharEditData))
                            {
                                // This is either turned on or off ('Any' or 'Specified')
                                RulesEngineConstants.TimeValue engineTime = RulesEngineConstants.TimeValue.FALSE;

                                if (doesHaveRuleCharEditData)
                                {
                                    engineTime = RulesEngineConstants.TimeValue.TRUE;
                                }

                                rules_engine.StartTimeCharacteristics(engineTime);

                                ArrayList submissionTimeEntries = currentRule.GetSubmissionTimeEntries();
                                for (int l = 0; l < submissionTimeEntries.Count; l++)
                                {
                                    PrintControlRuleSubmissionTimeEntryData editData = (submissionTimeEntries[l] as PrintControlRuleSubmissionTimeEntryData);
                                    if (editData != null)
                                    {
                                        rules_engine.AddTimeCharacteristic(editData.StartDay,
                                            (uint)editData.StartHour, (uint)editData.StartMinute,
                                            (uint)editData.EndHour, (uint)editData.EndMinute);
                                    }
                                }

                                rules_engine.EndTimeCharacteristics();
                            }

                            doesHaveRuleCharEditData = false;
                            if (currentRule.IsDocumentTypeCharacteristicEnabled(ref doesHaveRuleCharEditData))
                            {
                                RulesEngineConstants.DocumentTypeValue engineDocType = RulesEngineConstants.DocumentTypeValue.FALSE;

                                if (doesHaveRuleCharEditData)
                                {
                                    engineDocType = RulesEngineConstants.DocumentTypeValue.TRUE;
                                }

                                rules_engine.StartDocumentTypeCharacteristics(engineDocType);

                                ArrayList assignedDocumentTypes = currentRule.GetAssignedDocumentTypes();
                                for (int l = 0; l < assignedDocumentTypes.Count; l++)
                                {
                                    DocTypeObject docType = (DocTypeObject)assignedDocumentTypes[l];
                                    if (docType != (DocTypeObject)null)
                                    {
                                        rules_engine.AddDocumentTypeCharacteristic(docType.GetData().Name);
                                    }
                                }

                                rules_engine.EndDocumentTypeCharacteristics();
                            }

                            doesHaveRuleCharEditData = false;
                            if (currentRule.IsCustomerGroupCharacteristicEnabled(ref doesHaveRuleCharEditData))
                            {
                                RulesEngineConstants.CustomerGroupValue engineCGType = RulesEngineConstants.CustomerGroupValue.FALSE;

                                if (doesHaveRuleCharEditData)
                                {
                                    engineCGType = RulesEngineConstants.CustomerGroupValue.TRUE;
                                }

                                rules_engine.StartCustomerGroupCharacteristics(engineCGType);

                                ArrayList assignedCustomerGroups = currentRule.GetAssignedCustomerGroups();
                                for (int l = 0; l < assignedCustomerGroups.Count; l++)
                                {
                                    CustomerGroup cg = (CustomerGroup)assignedCustomerGroups[l];
                                    if (cg != (CustomerGroup)null)
                                    {
                                        rules_engine.AddCustomerGroupCharacteristic(cg.GetData().Name);
                                    }
                                }

                                rules_engine.EndCustomerGroupCharacteristics();
                            }

                            PrintControlRuleQuotaData totalImpressionsQuotaData = currentRule.GetTotalImpressionsPrintControlRuleQuotaData();
                            {
                                if (totalImpressionsQuotaData != null)
                                {
                                    rules_engine.AddTotalImpressionsQuotaCharacteristic(MapToRulesEngineQuotaRuleModeSetting(totalImpressionsQuotaData.Mode), totalImpressionsQuotaData.Percentage);
                                }
                            }

                            PrintControlRuleQuotaData colorImpressionsQuotaData = currentRule.GetColorImpressionsPrintControlRuleQuotaData();
                            {
                                if (colorImpressionsQuotaData != null)
                                {
                                    rules_engine.AddColorImpressionsQuotaCharacteristic(MapToRulesEngineQuotaRuleModeSetting(colorImpressionsQuotaData.Mode), colorImpressionsQuotaData.Percentage);
                                }
                            }

                            PrintControlRuleQuotaData priceQuotaData = currentRule.GetPricePrintControlRuleQuotaData();
                            {
                                if (priceQuotaData != null)
                                {
                                    rules_engine.AddPriceQuotaCharacteristic(MapToRulesEngineQuotaRuleModeSetting(priceQuotaData.Mode), priceQuotaData.Percentage);
                                }
                            }

                            rules_engine.EndRule();
                        }
                    }
                    rules_engine.EndAllRules();
                    rules_engine.EndRulesRoot();
                    sXmlPrintControl = rules_engine.GetXmlStringFromXDM();
                    if (usePolicyCache)
                    {
                        SetPrintControlDataCache(rules_engine);
                    }
                }
            }
            
            if (usePolicyCache)
            {
                isCompressed = AllowCompression;
                return GetPrintControlDataCache(AllowCompression);
            }
            else
            {
                return System.Text.Encoding.UTF8.GetBytes(sXmlPrintControl);
            }
        }

        /// <summary>
        /// Map from our Enumeration of the Mode to the RulesEngine QuotaRuleSetting enumeration.
        /// </summary>
        /// <param name="mode"></param>
        /// <returns></returns>
        private RulesEngineConstants.QuotaRuleSetting MapToRulesEngineQuotaRuleModeSetting(PrintControlRuleQuotaData.PrintControlRuleQuotaMode mode)
        {
            // An unknown mode is written to the Application event log and mapped to EXCEEDS.
            RulesEngineConstants.QuotaRuleSetting returnRuleEngineQuotaRuleSetting = RulesEngineConstants.QuotaRuleSetting.EXCEEDS;

            switch (mode)
            {
                case PrintControlRuleQuotaData.PrintControlRuleQuotaMode.EXCEEDS:
                    returnRuleEngineQuotaRuleSetting = RulesEngineConstants.QuotaRuleSetting.EXCEEDS;
                    break;
                case PrintControlRuleQuotaData.PrintControlRuleQuotaMode.EXCEEDS_BY:
                    returnRuleEngineQuotaRuleSetting = RulesEngineConstants.QuotaRuleSetting.EXCEEDS_BY;
                    break;
                case PrintControlRuleQuotaData.PrintControlRuleQuotaMode.REMAINING_LESS_THAN:
                    returnRuleEngineQuotaRuleSetting = RulesEngineConstants.QuotaRuleSetting.REMAINING_LESS_THAN;
                    break;
                default:
                    {
                        EventLog stopLog = new EventLog("Application");
                        stopLog.Source = "Obrefen CentreWare Web";
                        stopLog.WriteEntry("Unexpected PrintControlRuleQuotaMode encountered in MapToRulesEngineQuotaRuleModeSetting: " + mode.ToString(), EventLogEntryType.Error);
                    }
                    break;
            }

            return returnRuleEngineQuotaRuleSetting;
        }

        /// <summary>
        /// Map from our Enumeration of the Mode to the RulesEngine PrintQuotaMode enumeration.
        /// </summary>
        /// <param name="mode"></param>
        /// <returns></returns>
        private IxteLor.PrintQuotas.PrintQuotaMode MapToRulesEnginePrintQuotaMode(PrintControlQuotaMode mode)
        {
            IxteLor.PrintQuotas.PrintQuotaMode returnRuleEngineQuotaMode = IxteLor.PrintQuotas.PrintQuotaMode.None;

            switch (mode)
            {
                case PrintControlQuotaMode.None:
                    returnRuleEngineQuotaMode = IxteLor.PrintQuotas.PrintQuotaMode.None;
                    break;
                case PrintControlQuotaMode.User:
                    returnRuleEngineQuotaMode = IxteLor.PrintQuotas.PrintQuotaMode.User;
                    break;
                case PrintControlQuotaMode.ChargebackCode:
                    // Only User quotas reach the engine. ChargebackCode and Mixed are sent as
                    // None, the same as an unknown value.
                    returnRuleEngineQuotaMode = IxteLor.PrintQuotas.PrintQuotaMode.None;
                    break;
                case PrintControlQuotaMode.Mixed:
                    returnRuleEngineQuotaMode = IxteLor.PrintQuotas.PrintQuotaMode.None;
                    break;
                default:
                    {
                        EventLog stopLog = new EventLog("Application");
                        stopLog.Source = "Obrefen CentreWare Web";
                        stopLog.WriteEntry("Unexpected print quota mode encountered in MapToRulesEnginePrintQuotaMode: " + mode.ToString(), EventLogEntryType.Error);
                    }
                    break;
            }

            return returnRuleEngineQuotaMode;
        }

        public IxteLor.PrintQuotas.UserPrintQuotaInfo MapToUserPrintQuotaInfo(QuotaValueUser quotaValueUser)
        {
            IxteLor.PrintQuotas.UserPrintQuotaInfo returnUserPrintQuotaInfo = null;

            UserBusiness userBusiness = new UserBusiness(GlobalSettings.getInstance());

            Obrefen.CWW.CWWLib.Objects.Accounting.User user = new Obrefen.CWW.CWWLib.Objects.Accounting.User();

            UserBusiness.ReturnCode uBusinessReturnCode = userBusiness.Get(quotaValueUser.UserID, ref user);
            if (uBusinessReturnCode == UserBusiness.ReturnCode.Success && user != (Obrefen.CWW.CWWLib.Objects.Accounting.User)null)
            {
                returnUserPrintQuotaInfo = MapToUserPrintQuotaInfo(user.NetworkUserName, quotaValueUser);
            }

            return returnUserPrintQuotaInfo;
        }

        public IxteLor.PrintQuotas.UserPrintQuotaInfo MapToUserPrintQuotaInfo(string networkUserName, QuotaValueUser quotaValueUser)
        {
            IxteLor.PrintQuotas.UserPrintQuotaInfo returnUserPrintQuotaInfo = new IxteLor.PrintQuotas.UserPrintQuotaInfo(networkUserName);

            returnUserPrintQuotaInfo.TotalImpressionQuotaAvailable = quotaValueUser.TotalImpressions;
            returnUserPrintQuotaInfo.TotalImpressionQuotaUsage = quotaValueUser.TotalImpressionsUsed;
            returnUserPrintQuotaInfo.ColorImpressionQuotaAvailable = quotaValueUser.ColorImpressions;
            returnUserPrintQuotaInfo.ColorImpressionQuotaUsage = quotaValueUser.ColorImpressionsUsed;
            returnUserPrintQuotaInfo.PriceQuotaAvailable = quotaValueUser.Budget;
            returnUserPrintQuotaInfo.PriceQuotaUsage = quotaValueUser.BudgetUsed;

            return returnUserPrintQuotaInfo;
        }

        /// <summary>
        /// Provides all the necessary of a user's Print Quota information for passing to XPA.
        /// </summary>
        /// <param name="networkUserName"></param>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <param name="currencySymbol"></param>
        /// <returns></returns>
        public String GetUserPrintQuotaData(String networkUserName, ref DateTime startDate, ref DateTime endDate, ref String currencySymbol)
        {
            QuotaValueUser quotaValue = PrintControlQuotaManager.GetUserQuotaValueByUserName(networkUserName);

            IxteLor.PrintQuotas.UserPrintQuotaInfo userPrintQuotaInfo = new IxteLor.PrintQuotas.UserPrintQuotaInfo(networkUserName);
            userPrintQuotaInfo.TotalImpressionQuotaAvailable = quotaValue.TotalImpressions;
            userPrintQuotaInfo.TotalImpressionQuotaUsage = quotaValue.TotalImpressionsUsed;
            userPrintQuotaInfo.ColorImpressionQuotaAvailable = quotaValue.ColorImpressions;
            userPrintQuotaInfo.ColorImpressionQuotaUsage = quotaValue.ColorImpressionsUsed;
            userPrintQuotaInfo.PriceQuotaAvailable = quotaValue.Budget;
            userPrintQuotaInfo.PriceQuotaUsage = quotaValue.BudgetUsed;

            QuotaSettingsDefault quotaSettingsDefault = PrintControlQuotaManager.GetQuotaSettingsDefaultByItem(PrintControlQuotaMode.User);
            // The cycle start comes from the User-mode quota defaults, whatever quota mode is
            // configured.
            startDate = quotaSettingsDefault.CycleStartDate;

            // The quota cycle ends at the next run of the PrintControlQuotaCycleXDM event,
            // converted to UTC. If the run time is not found, a warning is logged and whatever
            // endDate came back is still used.
            bool bgotNextScheduledRunTime = SchedulerEvent.GetNextScheduledRunTime("PrintControlQuotaCycleXDM", out endDate);
            endDate = endDate.ToUniversalTime();
            if (!bgotNextScheduledRunTime)
            {
                ErrorLog.getInstance().logWarning("PrintControlQuotaCycleXDM event's next scheduled time could not be found");
            }

            currencySymbol = this.GS.gs_CurrencySymbol;

            return userPrintQuotaInfo.GetXmlNodeString();
        }

        /// <summary>
        /// Sets a RulesEngine provided with the specified user's print quota information, and other required quota information.
        /// </summary>
        /// <param name="networkUserName"></param>
        /// <param name="rulesEngine"></param>
        /// <returns></returns>
        public void SetRulesEngineWithQuotaInfoForNetworkUser(String networkUserName, ref RulesEngine rulesEngine)
        {
            DateTime endDate = DateTime.MinValue;
            bool bgotNextScheduledRunTime = SchedulerEvent.GetNextScheduledRunTime("PrintControlQuotaCycleXDM", out endDate);
            if (!bgotNextScheduledRunTime)
            {
                ErrorLog.getInstance().logWarning("PrintControlQuotaCycleXDM event's next scheduled time could not be found");
            }
            endDate = endDate.ToUniversalTime();

            // The stored quota mode setting is converted to int and cast to the enum before
            // mapping.
            rulesEngine.SetQuotaMode(MapToRulesEnginePrintQuotaMode((PrintControlQuotaMode)Convert.ToInt32(this.GS.gs_PrintControlQuotaMode)));
            rulesEngine.SetQuotaEndDate(endDate);

            QuotaValueUser quotaValue = PrintControlQuotaManager.GetUserQuotaValueByUserName(networkUserName);
            IxteLor.PrintQuotas.UserPrintQuotaInfo userPrintQuotaInfo = new IxteLor.PrintQuotas.UserPrintQuotaInfo(networkUserName);
            userPrintQuotaInfo.TotalImpressionQuotaAvailable = quotaValue.TotalImpressions;
            userPrintQuotaInfo.TotalImpressionQuotaUsage = quotaValue.TotalImpressionsUsed;
            userPrintQuotaInfo.ColorImpressionQuotaAvailable = quotaValue.ColorImpressions;
            userPrintQuotaInfo.ColorImpressionQuotaUsage = quotaValue.ColorImpressionsUsed;
            userPrintQuotaInfo.PriceQuotaAvailable = quotaValue.Budget;
            userPrintQuotaInfo.PriceQuotaUsage = quotaValue.BudgetUsed;

            rulesEngine.AddOrUpdateUserPrintQuotaInfo(userPrintQuotaInfo);
        }

        /// <summary>
        /// Provides all the necessary of a user's Print Quota information for passing to XPA using computer name.
        /// </summary>
        /// <param name="computerName"></param>
        /// <returns>A Xml string containing all information about the quota</returns>
        public string GetPrintQuotaData(String computerName)
        {
            RulesEngine rulesEngine = new RulesEngine();

            DateTime endDate = DateTime.MinValue;
            bool bgotNextScheduledRunTime = SchedulerEvent.GetNextScheduledRunTime("PrintControlQuotaCycleXDM", out endDate);
            if (!bgotNextScheduledRunTime)
            {
                ErrorLog.getInstance().logWarning("PrintControlQuotaCycleXDM event's next scheduled time could not be found");
            }
            endDate = endDate.ToUniversalTime();

            rulesEngine.SetQuotaMode(MapToRulesEnginePrintQuotaMode((PrintControlQuotaMode)Convert.ToInt32(this.GS.gs_PrintControlQuotaMode)));
            rulesEngine.SetQuotaEndDate(endDate);

            // The computer name is lower-cased to match the lower-cased server names stored by
            // StoreJobData.
            List<Guid> userList = Computers.GetPrintServerUserIds(GS, computerName.ToLower());
            foreach (Guid userId in userList)
            {
                QuotaValueUser quotaValue = QuotaValueUser.GetByUserID(userId);

                Obrefen.DeviceManagement.Data.Users.User user = new Obrefen.DeviceManagement.Data.Users.User(userId);
                // Users without a network user name are skipped, because quota info is keyed by
                // that name.
                if (!string.IsNullOrEmpty(user.NetworkUserName))
                {
                    IxteLor.PrintQuotas.UserPrintQuotaInfo userPrintQuotaInfo = new IxteLor.PrintQuotas.UserPrintQuotaInfo(user.NetworkUserName);
                    userPrintQuotaInfo.TotalImpressionQuotaAvailable = quotaValue.TotalImpressions;
                    userPrintQuotaInfo.TotalImpressionQuotaUsage = quotaValue.TotalImpressionsUsed;
                    userPrintQuotaInfo.ColorImpressionQuotaAvailable = quotaValue.ColorImpressions;
                    userPrintQuotaInfo.ColorImpressionQuotaUsage = quotaValue.ColorImpressionsUsed;
                    userPrintQuotaInfo.PriceQuotaAvailable = quotaValue.Budget;
                    userPrintQuotaInfo.PriceQuotaUsage = quotaValue.BudgetUsed;

                    rulesEngine.AddOrUpdateUserPrintQuotaInfo(userPrintQuotaInfo);
                }
            }
            return rulesEngine.GetQuotaXmlString();
        }

        /// <summary>
        /// Processes print control activity log data and updates the database.
        /// </summary>
        /// <param name="xmlActivityLogEntry">XML string containing the Print Control activity log information</param>
        /// <param name="username">Username for output error logging purposes</param>
        public void StoreActivityLogEntry(string xmlActivityLogEntry, string username)
        {
            PrintControlActivityLogEntryData printControlLog = new PrintControlActivityLogEntryData();

            printControlLog.UserName = username;

            try
            {
                XmlDocument doc = new XmlDocument();
                // Clearing the resolver stops the document from fetching external resources. This
                // parse only checks well-formedness, because the fields are read by the reader
                // below.
                doc.XmlResolver = null;
                doc.LoadXml(xmlActivityLogEntry);

                XmlReaderSettings readerSettings = new XmlReaderSettings();
                System.Xml.Schema.XmlSchemaSet schemaSet = new System.Xml.Schema.XmlSchemaSet();
                schemaSet.Add(null, Path.Combine(GS.gs_ApplicationDirectory,
                    Path.Combine("bin", "PritControlLogData.xsd")));

                readerSettings.DtdProcessing = DtdProcessing.Prohibit;
                readerSettings.ValidationType = ValidationType.Schema;
                readerSettings.Schemas = schemaSet;
                readerSettings.ValidationEventHandler += new ValidationEventHandler(ValidationCallBack);

                XmlReader xmlReader = XmlReader.Create(new StringReader(xmlActivityLogEntry), readerSettings);
                string value = "";

                // The first Read must land on the root element for JobId to be read from it. Input
                // that starts with an XML declaration or whitespace leaves JobID null.
                xmlReader.Read();  // advance to the root element

                printControlLog.JobID = xmlReader.GetAttribute("JobId");

                xmlReader.Read();  // advance past the root element

                // The loop walks the entry until it reaches the first node named PrintJob. Unknown
                // elements and non-element nodes are stepped over one Read at a time.
                while (!xmlReader.Name.Equals("PrintJob"))
                {
                    if (xmlReader.NodeType.Equals(XmlNodeType.Element))
                    {
                        if (xmlReader.Name.Equals("ResponseTime"))
                        {
                            xmlReader.Read();
                            value = xmlReader.Value;

                            if (value.Length > 0)
                            {
                                DateTime responseTimestamp = PrintAgentProperties.ParseCustomDateTimeString(value, xmlActivityLogEntry);

                                printControlLog.ResponseTime = responseTimestamp;
                            }
                        }
                        if (xmlReader.Name.Equals("SubmitTime"))
                        {
                            xmlReader.Read();
                            value = xmlReader.Value;

                            if (value.Length > 0)
                            {
                                DateTime submitTimestamp = PrintAgentProperties.ParseCustomDateTimeString(value, xmlActivityLogEntry);

                                printControlLog.SubmitTime = submitTimestamp;

                            }
                        }
                        else if (xmlReader.Name.Equals("ClientMachine")) { xmlReader.Read(); printControlLog.ClientMachine = xmlReader.Value; }
                        else if (xmlReader.Name.Equals("ServerName"))    { xmlReader.Read(); printControlLog.ServerName    = xmlReader.Value; }
                        else if (xmlReader.Name.Equals("MessageBehavior")) { xmlReader.Read(); printControlLog.MessageBehavior = xmlReader.Value; }
                        else if (xmlReader.Name.Equals("Action")) { xmlReader.Read(); printControlLog.Action = xmlReader.Value; }
                        else if (xmlReader.Name.Equals("ClientNotification")) { xmlReader.Read(); printControlLog.ClientNotification = xmlReader.Value; }
                        else if (xmlReader.Name.Equals("MessageType"))
                        {
                            xmlReader.Read();
                            value = xmlReader.Value;

                            if (value.Length > 0)
                            {
                                // A non-empty value not recognized below keeps REJECTED as the
                                // type. A warning is logged, and the behavior, action and
                                // notification read earlier are kept.
                                PrintControlActivityLogEntryData.PrintControlActivityLogEntryMessageType messageType = PrintControlActivityLogEntryData.PrintControlActivityLogEntryMessageType.REJECTED;

                                // default data if potential legacy print agent(s) is providing the message type
                                if (value.Equals("Rejected", StringComparison.OrdinalIgnoreCase))
                                {
                                    messageType = PrintControlActivityLogEntryData.PrintControlActivityLogEntryMessageType.REJECTED;

                                    printControlLog.MessageBehavior = "Reject";
                                    printControlLog.Action = "Cancelled";
                                    printControlLog.ClientNotification = "Yes";
                                }
                                else if (value.Equals("Confirm Accepted", StringComparison.OrdinalIgnoreCase))
                                {
                                    messageType = PrintControlActivityLogEntryData.PrintControlActivityLogEntryMessageType.CONFIRM_ACCEPTED;

                                    printControlLog.MessageBehavior = "Confirm";
                                    printControlLog.Action = "Printed";
                                    printControlLog.ClientNotification = "Yes";
                                }
                                else if (value.Equals("Confirm Cancelled", StringComparison.OrdinalIgnoreCase))
                                {
                                    messageType = PrintControlActivityLogEntryData.PrintControlActivityLogEntryMessageType.CONFIRM_CANCELLED;

                                    printControlLog.MessageBehavior = "Confirm";
                                    printControlLog.Action = "Cancelled";
                                    printControlLog.ClientNotification = "Yes";
                                }
                                else if (value.Equals("Confirm Timeout", StringComparison.OrdinalIgnoreCase))
                                {
                                    messageType = PrintControlActivityLogEntryData.PrintControlActivityLogEntryMessageType.CONFIRM_TIMEOUT;

                                    printControlLog.MessageBehavior = "Confirm";
                                    printControlLog.Action = "Cancelled";
                                    printControlLog.ClientNotification = "Yes_Timeout";
                                }
                                else if (value.Equals("Rejected Communication Error", StringComparison.OrdinalIgnoreCase))
                                {
                                    messageType = PrintControlActivityLogEntryData.PrintControlActivityLogEntryMessageType.REJECTED_COMMUNICATION_ERROR;

                                    printControlLog.MessageBehavior = "Reject";
                                    printControlLog.Action = "Cancelled";
                                    printControlLog.ClientNotification = "No_Communication_Failure";
                                }
                                else if (value.Equals("Confirm Communication Error", StringComparison.OrdinalIgnoreCase))
                                {
                                    messageType = PrintControlActivityLogEntryData.PrintControlActivityLogEntryMessageType.CONFIRM_COMMUNICATION_ERROR;

                                    printControlLog.MessageBehavior = "Confirm";
                                    printControlLog.Action = "Printed";
                                    printControlLog.ClientNotification = "No_Communication_Failure";
                                }
                                else if (value.Equals("Log Only", StringComparison.OrdinalIgnoreCase))
                                {
                                    messageType = PrintControlActivityLogEntryData.PrintControlActivityLogEntryMessageType.LOG_ONLY;

                                    printControlLog.MessageBehavior = "Log_Only";
                                    printControlLog.Action = "Printed";
                                    printControlLog.ClientNotification = "No";
                                }
                                else
                                {
                                    this.Logger.logWarning("Unexpected PrintControlActivityLogEntryData.PrintControlActivityLogEntryMessageType encountered in StoreActivityLogEntry");
                                }
                                
                                printControlLog.MessageType = messageType;
                            }
                            else
                            {
                                // An empty message type is derived from the behavior, action and
                                // notification already read. Those elements must come before
                                // MessageType to be used.
                                printControlLog.MessageType = PrintControlActivityLogEntry.ConvertToMessageType(printControlLog);
                            }
                            
                        }
                        else if (xmlReader.Name.Equals("Document")) { xmlReader.Read(); printControlLog.DocumentName = xmlReader.Value; }
                        else if (xmlReader.Name.Equals("Printer")) { xmlReader.Read(); printControlLog.PrinterName = xmlReader.Value; }
                        else if (xmlReader.Name.Equals("Price"))
                        {
                            xmlReader.Read();
                            value = xmlReader.Value;

                            // A "-" or empty price leaves the price unset. Only a real number sets
                            // ChargebackPriceSet.
                            if (value != "-")
                            {
                                if (value.Length > 0)
                                {
                                    printControlLog.ChargebackPrice = Convert.ToDouble(value);
                                    printControlLog.ChargebackPriceSet = true;
                                }
                            }
                        }
                        else if (xmlReader.Name.Equals("ColorPrice"))
                        {
                            xmlReader.Read();
                            value = xmlReader.Value;

                            if (value != "-")
                            {
                                if (value.Length > 0)
                                {
                                    printControlLog.ChargebackPriceColor = Convert.ToDouble(value);
                                }
                            }
                        }
                        else if (xmlReader.Name.Equals("BwPrice"))
                        {
                            xmlReader.Read();
                            value = xmlReader.Value;

                            if (value != "-")
                            {
                                if (value.Length > 0)
                                {
                                    printControlLog.ChargebackPriceBlack = Convert.ToDouble(value);
                                }
                            }
                        }
                        else if (xmlReader.Name.Equals("Impressions"))
                        {
                            xmlReader.Read();
                            value = xmlReader.Value;

                            if (value.Length > 0)
                            { printControlLog.Impressions = Convert.ToInt32(value); }
                        }
                        else if (xmlReader.Name.Equals("Color"))
                        {
                            xmlReader.Read();
                            value = xmlReader.Value;

                            if (value.Length > 0)
                            {
                                PrintControlRuleColorData.PrintControlRuleColorMode colorSelection = PrintControlRuleColorData.PrintControlRuleColorMode.BLACK;
                                // "0" means color. Every other non-empty value means black.
                                if (value.Equals("0", StringComparison.OrdinalIgnoreCase))
                                    colorSelection = PrintControlRuleColorData.PrintControlRuleColorMode.COLOR;

                                printControlLog.ColorMode = colorSelection;
                            }
                        }
                        else if (xmlReader.Name.Equals("Sides"))
                        {
                            xmlReader.Read();
                            value = xmlReader.Value;

                            if (value.Length > 0)
                            { printControlLog.OneSided = (Convert.ToInt32(value) == 0); }
                        }
                        else if (xmlReader.Name.Equals("Message")) { xmlReader.Read(); printControlLog.Message = xmlReader.Value; }
                        else if (xmlReader.Name.Equals("Policy")) { xmlReader.Read(); printControlLog.PrintPolicyPlan = xmlReader.Value; }
                        else if (xmlReader.Name.Equals("Rules"))
                        {
                            string printControlRuleNames = "";
                            // ReadOuterXml returns the whole Rules element and moves the main
                            // reader past it. No extra Read is needed on this branch.
                            value = xmlReader.ReadOuterXml();
                            XmlDocument Dom = new XmlDocument();
                            Dom.XmlResolver = null;
                            Dom.LoadXml(value);
                            XmlReader xmlReader2 = XmlReader.Create(new StringReader(value), readerSettings);

                            xmlReader2.Read();

                            while (!xmlReader2.EOF)
                            {
                                if (xmlReader2.NodeType.Equals(XmlNodeType.Text))
                                {
                                    // Rule names are joined with commas. Rules "A" and "B" are
                                    // stored as "A,B".
                                    if (printControlRuleNames.Length > 0)
                                        printControlRuleNames += ",";

                                    printControlRuleNames += xmlReader2.Value;
                                }
                                xmlReader2.Read();
                            }

                            printControlLog.PrintControlRules = printControlRuleNames;
                        }
                        else xmlReader.Read();
                    }
                    else xmlReader.Read();
                }

                xmlReader.Close();

                PrintControlActivityLogManager pcLogMgr = PrintControlActivityLogManager.getInstance(GS);
                // The entry is stored only if the whole document parsed. The listed exceptions are
                // logged, and nothing is stored.
                pcLogMgr.Add(printControlLog, true);


            }
            catch (XmlException xmlex)
            {
                Logger.logError(xmlex.ToString());
            }
            catch (System.Xml.Schema.XmlSchemaException xscex)
            {
                Logger.logError(xscex.ToString());
            }
            catch (ArgumentException ex)
            {
                Logger.logError(ex.ToString());
            }
            catch (InvalidOperationException ioex)
            {
                Logger.logError(ioex.ToString());
            }
            catch (FormatException fex)
            {
                Logger.logError(fex.ToString());
            }
            catch (OverflowException overex)
            {
                Logger.logError(overex.ToString());
            }
        }

        /// <summary>
        /// Add a production Printer into the rules_engine so as to indicate that there is an
        /// XDM production printer, even when there are no migrated production printers.
        /// </summary>
        /// <param name="rules_engine"></param>
        private void addProductionPrinter(RulesEngine rules_engine)
        {            
            IDictionary<PrintPolicyPlanDefaultCategory, PrintPolicyPlanData> defaultPolicyPlanMap = PrintPolicyPlanDefault.GetPrintPolicyPlanDefaults();

            int defaultProductionPolicyPlanID = 0;
            // If no production default category exists, id 0 is looked up and the plan name stays
            // empty.
            if (defaultPolicyPlanMap.ContainsKey(PrintPolicyPlanDefaultCategory.ObrefenProductionPrinterDevice))
            {
                defaultProductionPolicyPlanID = defaultPolicyPlanMap[PrintPolicyPlanDefaultCategory.ObrefenProductionPrinterDevice].ID ?? 0;
            }

            string policyPlanName = "";
            string placeholderDouble = "";
            string placeholderSerialLocation = "";

            PrintPolicyPlan defaultProductionPrintPolicyPlan = PrintPolicyPlanManager.getInstance().GetByID(defaultProductionPolicyPlanID);
            if (defaultProductionPrintPolicyPlan != (PrintPolicyPlan)null)
            {
                PrintPolicyPlanData data = defaultProductionPrintPolicyPlan.GetData();
                if (data != (PrintPolicyPlanData)null)
                {
                    policyPlanName = data.Name;
                }
            }

            // The production entry is a placeholder: recommendation is enabled, and the prices,
            // model, serial and location fields are empty.
            rules_engine.StartPrinter(policyPlanName, true, false, string.Empty, string.Empty, string.Empty, string.Empty,
                                placeholderDouble, placeholderSerialLocation);

            rules_engine.AddPrinterStatus(RulesEngineConstants.PrinterStatus.REQUIRES_ATTENTION, string.Empty);

            rules_engine.AddDirectPrinterIdInfo(string.Empty, string.Empty, string.Empty);
            rules_engine.AddPrinterType(RulesEngineConstants.PrinterType.Workstation.ToString());

            rules_engine.AddPrinterAddresses(string.Empty, string.Empty, string.Empty);

            // The placeholder reports color and duplex as known and supported, with zero speeds
            // and zero PCL and PostScript commands.
            rules_engine.AddPrinterCapabilities(true, true, true, true, 0, 0, 0, 0);


            rules_engine.AddPrinterLocation(isXDMDataSourceInConnectedMode(), string.Empty, string.Empty, string.Empty,
                string.Empty, string.Empty, string.Empty, string.Empty, string.Empty);

            rules_engine.EndPrinter();
        }

        private bool isXDMDataSourceInConnectedMode()
        {
            bool isConnected = false;
            LocationSyncSourceType locSyncSource = (LocationSyncSourceType)GS.gs_locSyncSource;
            // Connected mode requires all three settings: registration status 1, Asset Manager as
            // the location sync source, and push enabled.
            if (GS.gs_amRegistrationStatus == 1 && locSyncSource == LocationSyncSourceType.AssetManager
                && GS.gs_assetMgrPushEnabled == true)
                isConnected = true;
            return isConnected;
        }

        private string GetMediaSize(string sizeID)
        {
            // Known media size ids map to short names. Other ids with the media size prefix become
            // "Other". Values without the prefix are returned unchanged. A null id throws, so
            // MediaSize must be present.
            if (sizeID.Equals("SHOID_VAL_MEDIUM_SIZE_NA_LETTER"))
                return "Letter";
            else if (sizeID.Equals("SHOID_VAL_MEDIUM_SIZE_NA_LEGAL"))
                return "Legal";
            else if (sizeID.Equals("SHOID_VAL_MEDIUM_SIZE_LEDGER"))
                return "Ledger";
            else if (sizeID.Equals("SHOID_VAL_MEDIUM_SIZE_TABLOID"))
                return "Tabloid";
            else if (sizeID.Equals("SHOID_VAL_MEDIUM_SIZE_EXECUTIVE"))
                return "Executive";
            else if (sizeID.Equals("SHOID_VAL_MEDIUM_SIZE_QUARTO"))
                return "Quarto";
            else if (sizeID.Equals("SHOID_VAL_MEDIUM_SIZE_FOLIO"))
                return "Folio";
            else if (sizeID.Equals("SHOID_VAL_MEDIUM_SIZE_NA_STATEMENT"))
                return "Statement";
            else if (sizeID.Equals("SHOID_VAL_MEDIUM_SIZE_NA_9X11_ENVELOPE") ||
                     sizeID.Equals("SHOID_VAL_MEDIUM_SIZE_NA_NUMBER_9_ENVELOPE") ||
                     sizeID.Equals("SHOID_VAL_MEDIUM_SIZE_NA_NUMBER_10_ENVELOPE") ||
                     sizeID.Equals("SHOID_VAL_MEDIUM_SIZE_MONARCH_ENVELOPE"))
                return "Envelope";
            else if (sizeID.Equals("SHOID_VAL_MEDIUM_SIZE_ISO_A0"))
                return "A0";
            else if (sizeID.Equals("SHOID_VAL_MEDIUM_SIZE_ISO_A1"))
                return "A1";
            else if (sizeID.Equals("SHOID_VAL_MEDIUM_SIZE_ISO_A2"))
                return "A2";
            else if (sizeID.Equals("SHOID_VAL_MEDIUM_SIZE_ISO_A3"))
                return "A3";
            else if (sizeID.Equals("SHOID_VAL_MEDIUM_SIZE_ISO_A4"))
                return "A4";
            else if (sizeID.Equals("SHOID_VAL_MEDIUM_SIZE_ISO_A5"))
                return "A5";
            else if (sizeID.Equals("SHOID_VAL_MEDIUM_SIZE_ISO_A6"))
                return "A6";
            else if (sizeID.Equals("SHOID_VAL_MEDIUM_SIZE_ISO_A7"))
                return "A7";
            else if (sizeID.Equals("SHOID_VAL_MEDIUM_SIZE_ISO_A8"))
                return "A8";
            else if (sizeID.Equals("SHOID_VAL_MEDIUM_SIZE_ISO_A10"))
                return "A10";
            else if (sizeID.Equals("SHOID_VAL_MEDIUM_SIZE_ISO_B0") ||
                     sizeID.Equals("SHOID_VAL_MEDIUM_SIZE_JIS_B0"))
                return "B0";
            else if (sizeID.Equals("SHOID_VAL_MEDIUM_SIZE_ISO_B1") ||
                     sizeID.Equals("SHOID_VAL_MEDIUM_SIZE_JIS_B1"))
                return "B1";
            else if (sizeID.Equals("SHOID_VAL_MEDIUM_SIZE_ISO_B2") ||
                     sizeID.Equals("SHOID_VAL_MEDIUM_SIZE_JIS_B2"))
                return "B2";
            else if (sizeID.Equals("SHOID_VAL_MEDIUM_SIZE_ISO_B3") ||
                     sizeID.Equals("SHOID_VAL_MEDIUM_SIZE_JIS_B3"))
                return "B3";
            else if (sizeID.Equals("SHOID_VAL_MEDIUM_SIZE_ISO_B4") ||
                     sizeID.Equals("SHOID_VAL_MEDIUM_SIZE_JIS_B4"))
                return "B4";
            else if (sizeID.Equals("SHOID_VAL_MEDIUM_SIZE_ISO_B5") ||
                     sizeID.Equals("SHOID_VAL_MEDIUM_SIZE_JIS_B5"))
                return "B5";
            else if (sizeID.Equals("SHOID_VAL_MEDIUM_SIZE_ISO_B6") ||
                     sizeID.Equals("SHOID_VAL_MEDIUM_SIZE_JIS_B6"))
                return "B6";
            else if (sizeID.Equals("SHOID_VAL_MEDIUM_SIZE_ISO_B7") ||
                     sizeID.Equals("SHOID_VAL_MEDIUM_SIZE_JIS_B7"))
                return "B7";
            else if (sizeID.Equals("SHOID_VAL_MEDIUM_SIZE_ISO_B8") ||
                     sizeID.Equals("SHOID_VAL_MEDIUM_SIZE_JIS_B8"))
                return "B8";
            else if (sizeID.Equals("SHOID_VAL_MEDIUM_SIZE_ISO_B9") ||
                     sizeID.Equals("SHOID_VAL_MEDIUM_SIZE_JIS_B9"))
                return "B9";
            else if (sizeID.Equals("SHOID_VAL_MEDIUM_SIZE_ISO_B10") ||
                     sizeID.Equals("SHOID_VAL_MEDIUM_SIZE_JIS_B10"))
                return "B10";
            else if (sizeID.Equals("SHOID_VAL_MEDIUM_SIZE_ISO_C3"))
                return "C3";
            else if (sizeID.Equals("SHOID_VAL_MEDIUM_SIZE_ISO_C4"))
                return "C4";
            else if (sizeID.Equals("SHOID_VAL_MEDIUM_SIZE_ISO_C5"))
                return "C5";
            else if (sizeID.Equals("SHOID_VAL_MEDIUM_SIZE_ISO_C6"))
                return "C6";
            else if (sizeID.StartsWith("SHOID_VAL_MEDIUM_SIZE_"))
                return "Other";
            else return sizeID;
        }

		private void ApplyDefaultRules(PrintJob prnJob)
		{
			// Negative page counts or copies are reset to 1 and marked as overflow. Zero is left
			// as it is.
			if (prnJob.intPageCount < 0)
			{
				prnJob.ResetPageCount(1);
				prnJob.blnOverflowOccured = true;
			}

			if (prnJob.intCopies < 0)
			{
				prnJob.intCopies = 1;
				prnJob.blnOverflowOccured = true;
			}
		}

		private void ApplyCustomRules(PrintJob prnJob)
		{
			try
			{
				JTAJobRules jtaJobRules = new JTAJobRules(GS);
				JTAJobRules.MaxValueRule pageRule = jtaJobRules.GetMaxValueRule(JTAJobRules.RuleObject.PageCount);
				JTAJobRules.MaxValueRule copiesRule = jtaJobRules.GetMaxValueRule(JTAJobRules.RuleObject.CopyCount);

				// Each cap applies only when its rule is enabled. A count above MaxValue is
				// replaced by NewValue, not by MaxValue, and the job is marked as overflow.
				if (pageRule.Enable)
				{
					if (prnJob.intPageCount > pageRule.MaxValue)
					{
						prnJob.ResetPageCount(pageRule.NewValue);
						prnJob.blnOverflowOccured = true;
					}
				}

				if (copiesRule.Enable)
				{

					if (prnJob.intCopies > copiesRule.MaxValue)
					{
						prnJob.intCopies = copiesRule.NewValue;
						prnJob.blnOverflowOccured = true;
					}
				}
			}
			catch (ArgumentException argEx)
			{
				// Errors while reading the job rules are logged at info level, and the job is
				// stored uncapped.
				ErrorLog.getInstance().logInfo(argEx.Message);
			}
			catch (FormatException formatEx)
			{

				ErrorLog.getInstance().logInfo(formatEx.Message);
			}
			catch (OverflowException overfEx)
			{
				ErrorLog.getInstance().logInfo(overfEx.Message);
			}
		}
	}
}
