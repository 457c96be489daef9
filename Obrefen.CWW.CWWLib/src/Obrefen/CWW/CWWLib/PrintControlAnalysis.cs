using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Schema;
using System.Xml.XPath;
using MimeZo.SecurityProvider;
using IxteLor;
using System;
using System.Globalization;
using System.IO;
using System.Web;
namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Replays stored print jobs through a rules engine loaded with the selected printers'
    /// print-control data, tallying which rule each job would trigger.
    /// </summary>
    public class PrintControlAnalysis: CWWLib.Base
    {
        public PrintControlAnalysis(GlobalSettings GS): base(GS) { }

        /// <summary>
        /// Returns per-rule trigger counts keyed both by rule name and by rule object; the rule
        /// object lookup assumes every triggered name is known to the rule manager.
        /// </summary>
        public PrintControlAnalysisData AnalyzeJobs(int month, IList<PrinterSimple> printerIDs, string policyPlan)
        {
            IDictionary<PrintControlRule, int> rulesByObj = new Dictionary<PrintControlRule, int>();

            PrintControlAnalysisData analysisData = Analyze(month, printerIDs, getRuleEngine(printerIDs, policyPlan));

            PrintControlRuleManager rulesArray = PrintControlRuleManager.getInstance();
            foreach (string ruleName in analysisData.TriggeredRulesName.Keys)
            {
                // Add throws if two rule names resolve to the same rule object.
                rulesByObj.Add(rulesArray.Get(ruleName), analysisData.TriggeredRulesName[ruleName]);
            }
            analysisData.TriggeredRules = rulesByObj;
            
            return analysisData;
        }

        private static void ValidationCallBack(object sender, ValidationEventArgs e)
        {
        }

        //since the XML data we are getting from the DB has non-ascii characetrs encoded, this function will decode them back.
        private string DecodeEncodedNonAsciiCharacters(string value)
        {
            string unicodeDecoded = Regex.Replace(
                value,
                @"\\u(?<Value>[a-zA-Z0-9]{4})",
                m => ((char)int.Parse(m.Groups["Value"].Value, NumberStyles.HexNumber)).ToString()
            );

            return unicodeDecoded.Replace("\\\"", "\"");
        }

        private RulesEngine getRuleEngine(IList<PrinterSimple> printerIDs, string policyPlan)
        {
            // get print Control data from DB
            PrintControlService service = new PrintControlService(GS);
            string pdXml = service.GetPrintControlData(printerIDs);
            string xmlText = DecodeEncodedNonAsciiCharacters(HttpUtility.HtmlDecode(SecurityCommon.Escape(pdXml)));
            XElement allPrinters = XElement.Parse(xmlText);

            // Throws a NullReferenceException if the data has no AllPrinters element.
            IEnumerable<XElement> printerInfos = allPrinters.Element("AllPrinters").Elements();

            foreach (XElement printerInfo in printerInfos)
            {
                // Every printer is bound to the chosen policy plan, overriding whatever policy it
                // holds in the stored data, so the replay measures that plan alone.
                printerInfo.SetAttributeValue("Associated_PolicyId", policyPlan);
            }

            // Validate the Xml document against its schema
            XmlSchemaSet schemaSet = new XmlSchemaSet();
            // The schema file is read from the bin folder under the application directory; a
            // missing file throws here.
            schemaSet.Add("urn:PrintControl-Schema", Path.Combine(GS.gs_ApplicationDirectory, Path.Combine("bin", "PrintControl.xsd")));
            XmlReaderSettings settings = new XmlReaderSettings();
            settings.ValidationType = ValidationType.Schema;
            settings.Schemas = schemaSet;
            // The handler is empty, so schema validation problems are reported to it and ignored
            // rather than stopping the load.
            settings.ValidationEventHandler += new ValidationEventHandler(ValidationCallBack);
            XmlReader reader = XmlReader.Create(new StringReader(allPrinters.ToString()), settings);

            RulesEngine ruleEngine = new RulesEngine();
            // The document is fully read into memory here, so the reader can be closed before the
            // engine uses it.
            XPathDocument xPathDoc = new XPathDocument(reader);
            reader.Close();
            ruleEngine.SetRuleData(xPathDoc);

            return ruleEngine;
        }

        private PrintControlAnalysisData Analyze(int month, IList<PrinterSimple> printerIDs, RulesEngine ruleEngine)
        {
            // A blank printer identity is passed for every job, so rules that depend on the
            // printer cannot distinguish between them.
            IxteLor.PrinterIDInfo p = new IxteLor.PrinterIDInfo("", "");

            DateTime endTime = DateTime.Now;
            // The window is counted back whole calendar months from now; month = 0 gives an empty
            // window.
            DateTime startTime = endTime.AddMonths(-month);

            IDictionary<string, int> rules = new Dictionary<string, int>();
              
            JobDB jobDB = new JobDB(GS.Dsn);
            int jobTotalAnalyzed = 0;
            foreach (PrinterSimple printer in printerIDs)
            {
                int printerId = printer.PrinterID;
                using (System.Data.IDataReader reader = jobDB.getJobsByTimespanPrinterID(startTime, endTime, printerId))
                {
                    while (reader.Read())
                    {
                        // Counted before rule evaluation, so the total includes jobs that trigger
                        // nothing.
                        jobTotalAnalyzed++;
                        uint bwPageCount = ((reader["j_bwPageCount"] == DBNull.Value)) ? (uint)0 : Convert.ToUInt32(reader["j_bwPageCount"]);
                        uint colorPageCount = ((reader["j_colorPageCount"] == DBNull.Value)) ? (uint)0 : Convert.ToUInt32(reader["j_colorPageCount"]);
                        uint copyCount = ((reader["j_copiesPrinted"] == DBNull.Value)) ? (uint)0 : Convert.ToUInt32(reader["j_copiesPrinted"]);

                        // Impressions are pages times copies, e.g. 5 black-and-white pages printed
                        // 3 times give 15. A missing copy count reads as 0 and so zeroes both
                        // totals.
                        uint impressions = bwPageCount * copyCount;
                        uint color_Impressions = colorPageCount * copyCount;
                        // A job with no completion time is treated as finishing now.
                        DateTime timeCompleted = ((reader["j_jobCompletionTime"] == DBNull.Value)) ? DateTime.Now : (DateTime)reader["j_jobCompletionTime"];
                        string documentName = ((reader["j_documentName"] == DBNull.Value)) ? string.Empty : (string)reader["j_documentName"];
                        string ownerUserName = ((reader["j_ownerUser"] == DBNull.Value)) ? string.Empty : (string)reader["j_ownerUser"];
                        RulesEngineConstants.SideValue side = ((reader["j_duplexPrint"] as bool?) ?? false) ? RulesEngineConstants.SideValue.TwoSided : RulesEngineConstants.SideValue.OneSided;
                        List<string> setOfRequiredActions = new List<string>(), setOfTriggeredRules = new List<string>();
                        RulesEngineConstants.PolicyInfo policyInfo = new RulesEngineConstants.PolicyInfo();
                        RulesEngineConstants.DialogSkinType dialogSkinId = RulesEngineConstants.DialogSkinType.UNDEFINED;
                        string redirectUrl = "";
                        double redirectTimeout = 0.0;
                        int amountDue = 0;
                        int custom_message_Id = -1;

                        RulesEngineConstants.JobState jobState = ruleEngine.AnalyzePrintJob(p, impressions, color_Impressions, (int)copyCount,
                            side, custom_message_Id, timeCompleted, documentName, ownerUserName, amountDue,
                            ref setOfRequiredActions, ref setOfTriggeredRules, ref policyInfo,
                            ref dialogSkinId, ref redirectUrl, ref redirectTimeout);

                        if (setOfTriggeredRules.Count == 0)
                        {
                            continue; //the rule was not triggered at all
                        }

                        // Only the first triggered rule is counted for each job.
                        string triggeredRuleName = setOfTriggeredRules[0]; //should not be more than 1

                        if (rules.ContainsKey(triggeredRuleName))
                        {
                            rules[triggeredRuleName] += 1;
                        }
                        else
                        {
                            rules.Add(triggeredRuleName, 1);
                        }
                    }
                }
            }

            PrintControlAnalysisData analysisData = new PrintControlAnalysisData();
            analysisData.TriggeredRulesName = rules;
            analysisData.JobTotal = jobTotalAnalyzed;
            return analysisData;
        }
    }
}
