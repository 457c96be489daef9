using System;
using System.Web.Services;
using System.Xml.Serialization;
using System.Collections;
using System.Data;
using System.Collections.Generic;
using System.Collections.Specialized;
using Obrefen.DotNetLib;
using Obrefen.DotNetLib.Print;
using Obrefen.CWW.CWWLib.ConfigurationSet;
using CaldaNex.Utilities;
using Obrefen.GALDELOR.RemoteDeviceManagement;
using Obrefen.CWW.CWWLib;
using System.Data.OleDb;
using System.Data.SqlServerCe;
using System.Linq;
using XPATypeDefLib;
using Obrefen.Net.Address;
using Microsoft.Practices.Unity.Configuration;

namespace Obrefen.CWW.CWWLib
{
    public class PrintGovernanceDataTypeLib : Base
    {
        public static string GetComputerAgentInfo(bool exportAgentInfoEnabled)
        {
            Obrefen.GALDELOR.RemoteDeviceManagement.PrintGovernanceAgentPkgType printGovPkg = new Obrefen.GALDELOR.RemoteDeviceManagement.PrintGovernanceAgentPkgType();

            // The send date uses local time, unlike the agent dates, which are sent in UTC.
            printGovPkg.sendDate = System.DateTime.Now;
            printGovPkg.version = "1.0";
            printGovPkg.ExportAgentInfoEnabled = exportAgentInfoEnabled;

            // When export is off, agent data is set to null so the package still carries the date,
            // version and flag but no computer entries.
            if(exportAgentInfoEnabled)
            {
                printGovPkg.printAgentData = GetPrintAgentInf();
            }
            else
            {
                printGovPkg.printAgentData = null;
            }
     
            return XMLSerializerUtils.SerializeObject(printGovPkg);
        }

        private static PrintAgentData[] GetPrintAgentInf()
        {

            List<PrintAgentData> printAgentDataList = new List<PrintAgentData>();

            List<Computer> computerList = new List<Computer>();

            Computer comp = new Computer();
            comp.GetAllComputersFromDB(out computerList);

            foreach (Computer computerDbItem in computerList)
            {
                PrintAgentData printAgentData = new PrintAgentData();

                printAgentData.ComputerName = computerDbItem.c_Name;
                printAgentData.ComputerStatus = Computers.getStatusString((enumCombinedStatusCodes)computerDbItem.c_CombinedStatusCode);
                printAgentData.ComputerOsType = OSTypeFieldAttribute.GetLocalizationEnum((OSType)computerDbItem.c_OSType).ToString();
                // AgentInstalled is always sent, true only when the agent column equals 1.
                printAgentData.AgentInstalledSpecified = true;
                printAgentData.AgentInstalled = (computerDbItem.c_XrxAcctAgent == 1);
                printAgentData.AgentReportingServer = computerDbItem.c_agentReportingServer;
                printAgentData.Agentversion = computerDbItem.c_agentProductVersion;
                printAgentData.AgentStatus = PrintAgentProperties.getAgentStatusString((PrintAgentProperties.StatusType)computerDbItem.c_agentCurrentStatus);

                // DateTime.MinValue marks a date the database never set; such dates are left out
                // of the XML by keeping their Specified flag false rather than sent as year 1.
                if (computerDbItem.c_agentInstalledDate != DateTime.MinValue)
                {
                    printAgentData.AgentInstallationDtSpecified = true;
                    // Stored agent times are converted to UTC before sending; ToUniversalTime
                    // treats an Unspecified kind as local time.
                    printAgentData.AgentInstallationDt = computerDbItem.c_agentInstalledDate.ToUniversalTime();
                }
             

                if (computerDbItem.c_agentLastMonitorTime != DateTime.MinValue)
                {
                    printAgentData.AgentStatusDtSpecified = true;
                    printAgentData.AgentStatusDt = computerDbItem.c_agentLastMonitorTime.ToUniversalTime();
                }

                if (computerDbItem.c_agentLastCommunicationTime != System.DateTime.MinValue)
                {
                    printAgentData.AgentLastCommunicationSpecified = true;
                    printAgentData.AgentLastCommunication = computerDbItem.c_agentLastCommunicationTime.ToUniversalTime();
                }
                
                printAgentDataList.Add(printAgentData);
            }


            return printAgentDataList.ToArray();

        }

        public void GetPrintGovernanceData(out IList<PrintPlan> planEntries, out IList<PrintRule> rulesEntries)
        {
            planEntries = new List<PrintPlan>();
            rulesEntries = new List<PrintRule>();

            ArrayList policyPlanList = PrintPolicyPlanManager.getInstance().GetAll();
            // With no policy plans, no rules are reported either, even if rules exist, and both
            // output lists stay empty.
            if (policyPlanList != null && policyPlanList.Count > 0)
            {
                ArrayList rulesList = PrintControlRuleManager.getInstance().GetAll();
                // The printer cross-reference list is built once and shared by every plan, so the
                // device query runs once per call rather than once per plan.
                List<PolicyPrinterxRef> policyPrintersList = GetPolicyPrintersList();

                for (int policyPlanIndex = 0; policyPlanIndex < policyPlanList.Count; policyPlanIndex++)
                {
                    planEntries.Add(GetPrintPolicyPlanData((PrintPolicyPlan)policyPlanList[policyPlanIndex], policyPrintersList));
                }

                for (int rulesIndex = 0; rulesIndex < rulesList.Count; rulesIndex++)
                {
                    rulesEntries.Add(GetPrintRuleData((PrintControlRule)rulesList[rulesIndex]));
                }

                // The list is cleared only after every plan has copied its matching printers into
                // its own array, so clearing it does not empty the plans already built.
                policyPrintersList.Clear();
            }
        }

        private List<PolicyPrinterxRef> GetPolicyPrintersList()
        {
            List<PolicyPrinterxRef> policyPrintersList = new List<PolicyPrinterxRef>();
            
            DeviceDB db = new DeviceDB(GS.Dsn);

            using (System.Data.IDataReader rdr = db.GetAllDeviceDataXPA())
            {
                // The defaults dictionary is loaded once before reading rows and reused for every
                // printer on the default plan.
                IDictionary<PrintPolicyPlanDefaultCategory, PrintPolicyPlanData> printPolicyPlanDictionary = PrintPolicyPlanDefault.GetPrintPolicyPlanDefaults();
                while (rdr.Read())
                {
                    // The first column of the device query is read as the printer class, so the
                    // query must keep it as an integer in position zero.
                    int printerClass = rdr.GetInt32(0);
                    DeviceData deviceData = new DeviceData(rdr);

                    PolicyPrinterxRef policyPrinter = new PolicyPrinterxRef();

                    PrinterData detailedPrinterData = new PrinterData();
                    // An empty value from ToString falls back to an empty string; a null
                    // AssociationID or UniqueID would throw on ToString before the check.
                    detailedPrinterData.AssociationID = !string.IsNullOrEmpty(deviceData.AssociationID.ToString()) ? deviceData.AssociationID.ToString() : "";
                    detailedPrinterData.IPv4Address = deviceData.IPV4Address;
                    detailedPrinterData.IPv6Address = deviceData.IPV6Address;
                    detailedPrinterData.UniqueID = !string.IsNullOrEmpty(deviceData.UniqueID.ToString()) ? deviceData.UniqueID.ToString() : "";

                    // Printers on the default plan are matched to a default by printer class,
                    // printer type and color capability, so their policy name comes from the
                    // defaults dictionary, not from the device row.
                    if (deviceData.UseDefaultPolicyPlan == true)
                    {
                        PrintPolicyPlanData defaultPrintPlan = PrintPolicyPlanDefault.GetDefaultPrintPolicyPlan(printerClass, (PrinterType)deviceData.PrinterType, deviceData.ColorCapable, printPolicyPlanDictionary);
                        if (defaultPrintPlan != null && !string.IsNullOrEmpty(defaultPrintPlan.Name))
                        {
                            policyPrinter.PolicyName = defaultPrintPlan.Name;
                        }
                    }
                    else
                    {
                        // Printers that do not use the default plan take their policy name from
                        // the "Name" column of the device query; a null or non-string value makes
                        // the name null and the printer is dropped below.
                        policyPrinter.PolicyName = (rdr as IDataRecord)["Name"] as string;
                    }

                    // Only printers with a resolved policy name are kept, so a printer whose
                    // default plan cannot be found never appears under any plan.
                    if (!string.IsNullOrEmpty(policyPrinter.PolicyName))
                    {
                        policyPrinter.PrinterDetailedData = detailedPrinterData;
                        policyPrintersList.Add(policyPrinter);
                    }
                }
            }
            return policyPrintersList;
        }

        private Obrefen.GALDELOR.RemoteDeviceManagement.PrintPlan GetPrintPolicyPlanData(PrintPolicyPlan policyPlan, List<PolicyPrinterxRef> printersList)
        {
            Obrefen.GALDELOR.RemoteDeviceManagement.PrintPlan printPlan = new Obrefen.GALDELOR.RemoteDeviceManagement.PrintPlan();
            PrintPolicyPlanData planData = policyPlan.GetData();
            ArrayList rulesList = policyPlan.GetAssignedPrintControlRules();
            ArrayList printerList = new ArrayList();

            List<Obrefen.GALDELOR.RemoteDeviceManagement.PrinterData> assignedPrinterList = new List<Obrefen.GALDELOR.RemoteDeviceManagement.PrinterData>();

            printPlan.EnableSpecified = true;
            printPlan.Enable = planData.Enabled;
            printPlan.Name = planData.Name;
            printPlan.Description = planData.Description;
            printPlan.DateLastEdited = planData.DateLastEdited;
            printPlan.DateLastEditedSpecified = true;
            // NONE is set first so plans with no targeting still send a limit, because the limit
            // is always marked as specified.
            printPlan.PrinterRecommendationLimit = PrinterRecLimitedEnum.NONE;
            printPlan.PrinterRecommendationSpecified = true;
            printPlan.PrinterRecommendationLimitSpecified = true;

            // Any positive target location wins over RecommendAlternativePrinters; the limit
            // defaults to NONE when the location value maps to none of the known levels.
            if(planData.TargetLocation > 0)
            {
                printPlan.PrinterRecommendation = PrinterRecEnum.MATCH_TARGETING;

                if (planData.TargetLocation == (int)TargetLocations.COUNTRY)
                    printPlan.PrinterRecommendationLimit = PrinterRecLimitedEnum.COUNTRY;
                else if (planData.TargetLocation == (int)TargetLocations.CITY)
                    printPlan.PrinterRecommendationLimit = PrinterRecLimitedEnum.CITY;
                else if (planData.TargetLocation == (int)TargetLocations.DEPARTMENT)
                    printPlan.PrinterRecommendationLimit = PrinterRecLimitedEnum.DEPT;
                else if (planData.TargetLocation == (int)TargetLocations.FLOOR)
                    printPlan.PrinterRecommendationLimit = PrinterRecLimitedEnum.FLOOR;
                else if (planData.TargetLocation == (int)TargetLocations.ROOM)
                    printPlan.PrinterRecommendationLimit = PrinterRecLimitedEnum.ROOM;
                else if (planData.TargetLocation == (int)TargetLocations.CUSTOMERDEFINED)
                    printPlan.PrinterRecommendationLimit = PrinterRecLimitedEnum.CUSTOMER;
                else
                    printPlan.PrinterRecommendationLimit = PrinterRecLimitedEnum.NONE;
            }
            else if (planData.RecommendAlternativePrinters == true)
            {

                printPlan.PrinterRecommendation = PrinterRecEnum.ALLOW;

            }
            else
            {
                printPlan.PrinterRecommendation = PrinterRecEnum.DO_NOT_ALLOW;

            }

            printPlan.AllowModificationDuplexSpecified = true;
            // The upstream duplex permission is taken from the plan's one-sided modification
            // setting, so the field names differ on purpose and must be kept in step if either
            // side changes.
            printPlan.AllowModificationDuplex = planData.AllowModificationOneSided;
            printPlan.AllowModificationColorSpecified = true;
            printPlan.AllowModificationColor = planData.AllowModificationColor;
            printPlan.ChargebackOptionSpecified = true;
            printPlan.ChargebackOption = (ChargebackCodeEnum)planData.RequestChargebackCode;

            printPlan.PrintQuotasSpecified = true;
            printPlan.PrintQuotas = planData.TrackingQuotas;

            printPlan.SuppressMsgCountSpecified = true;
            printPlan.ConvertToNotifySpecified = true;

            // When confirmation messages are not skipped, the count and the downgrade flag are
            // forced to 0 and false so stale stored values are not reported.
            if (planData.SkipConfirmMsg)
            {

                printPlan.SuppressMsgCount = planData.SkipConfirmMsgCount;
                printPlan.ConvertToNotify = (planData.SkipConfirmMsgDownGrade == true);

            }
            else
            {
                printPlan.SuppressMsgCount = 0;
                printPlan.ConvertToNotify = false;
            }

            // The assigned rules are fetched a second time here; rulesList above holds the same
            // call's result but is not used.
            printPlan.RulesIdList = GetRulesList(policyPlan.GetAssignedPrintControlRules());
            printPlan.PrintersList = GetAssignedPrintersList(printPlan.Name, printersList);

            return printPlan;
        }

        private int?[] GetRulesList(ArrayList arrayList)
        {
            List<int?> listRules = new List<int?>();
            for (int i = 0; i < arrayList.Count; i++)
            {
                listRules.Add(((PrintControlRule)arrayList[i]).ID);
            }

            return listRules.ToArray();
        }

        private Obrefen.GALDELOR.RemoteDeviceManagement.PrinterData[] GetAssignedPrintersList(string policyName, List<PolicyPrinterxRef> printersList)
        {
            List<Obrefen.GALDELOR.RemoteDeviceManagement.PrinterData> printerDataList = new List<Obrefen.GALDELOR.RemoteDeviceManagement.PrinterData>();
            
            foreach (PolicyPrinterxRef printer in printersList)
            {
                // Matching is by exact, case-sensitive name with an ordinal-style culture compare,
                // so a plan and a printer whose names differ only in case are not linked. Every
                // plan scans the whole printer list, so cost grows with plans times printers.
                if (string.Compare(policyName, printer.PolicyName) == 0)
                {
                    printerDataList.Add(printer.PrinterDetailedData);
                }
            }

            return printerDataList.ToArray();
        }

        private Obrefen.GALDELOR.RemoteDeviceManagement.PrintRule GetPrintRuleData(PrintControlRule printControlRule)
        {
            Obrefen.GALDELOR.RemoteDeviceManagement.PrintRule printRule = new Obrefen.GALDELOR.RemoteDeviceManagement.PrintRule();
            PrintControlRuleData ruleData = printControlRule.GetData();

            printRule.Name = ruleData.Name;
            printRule.IDSpecified = true;
            printRule.ID = printControlRule.ID;
            printRule.EnableSpecified = true;
            printRule.Enable = ruleData.Enabled;
            printRule.Description = ruleData.Description;
            printRule.Applicability = GetRuleApplicability(PrintControlRuleData.GetApplicabilityApps(ruleData.Applicability));
            printRule.DateLastEdited = ruleData.DateLastEdited;
            // CharacteristicsSpecified follows the rule's Enabled flag, so a disabled rule omits
            // the ALL/ANY match criteria from the XML even though Characteristics is set above.
            printRule.DateLastEditedSpecified = true;
            printRule.ControlActionSpecified = true;
            printRule.ControlAction = GetRuleBehaviorType(ruleData.BehaviorType);

            // A match criteria type other than ALL or ANY leaves Characteristics at its default
            // value; because CharacteristicsSpecified depends only on Enabled, that default can
            // still be emitted.
            switch (ruleData.MatchCriteriaType)
            {
                case PrintControlRuleData.PrintControlRuleMatchCriteriaType.ALL:
                    printRule.Characteristics = RuleMatchCriteria.ALL;
                    break;
                case PrintControlRuleData.PrintControlRuleMatchCriteriaType.ANY:
                    printRule.Characteristics = RuleMatchCriteria.ANY;
                    break;
            }

            PrintControlRuleChargebackPriceData priceData = printControlRule.GetChargebackPriceData();
            printRule.CharacteristicsSpecified = ruleData.Enabled;
            if (priceData != null)
            {
                printRule.ChargebackPrice = priceData.Amount;
                printRule.ChargebackPriceSpecified = true;
                printRule.ChargebackPriceComparisonSpecified =  true;
                printRule.ChargebackPriceComparison = GetChargebackPriceComparison(priceData.ComparisonType);
            }

            IList<PrintControlRuleImpressionsData> printImpressionsData = printControlRule.GetImpressionsData();
            if (printImpressionsData != null && printImpressionsData.Count > 0)
            {
                // A rule may hold one entry per impression type; if two entries share a type, the
                // later one overwrites the earlier. Types other than Total and Color are ignored.
                foreach (PrintControlRuleImpressionsData data in printImpressionsData)
                {
                    // Any comparison type other than WITHIN is reported as EQUALS_TO.
                    RuleComparison impressionsComparison = RuleComparison.EQUALS_TO;

                    if (data.ComparisonType == PrintControlRuleData.PrintControlRuleComparisonType.WITHIN)
                    {
                        impressionsComparison = RuleComparison.WITHIN;
                    }


                    if (data.RuleImpressionType == ImpressionType.Total)
                    {
                        printRule.TotalImpressions = data.Quantity;
                        printRule.TotalImpressionsSpecified = true;

                        printRule.TotalImpressionsComparison = impressionsComparison;
                        printRule.TotalImpressionsComparisonSpecified = true;
                    }
                    else if(data.RuleImpressionType == ImpressionType.Color)
                    {
                        printRule.ColorImpressions = data.Quantity;
                        printRule.ColorImpressionsSpecified = true;

                        printRule.ColorImpressionsComparison = impressionsComparison;
                        printRule.ColorImpressionsComparisonSpecified = true;
                    }
                }
            }

            PrintControlRuleSidesData sidesData = printControlRule.GetSidesData();
            if (sidesData != null)
            {
                printRule.SidesSpecified = true;
                printRule.Sides = sidesData.OneSidedSelected ? RuleSides.ONE_SIDED : RuleSides.TWO_SIDED;
            }

            // The flag is filled by the call through ref and decides EQUALS versus NOT_EQUALS; it
            // stays false if the call does not set it.
            bool isEqualsTo = false;
            if (printControlRule.IsSubmissionTimeCharacteristicEnabled(ref isEqualsTo))
            {
                printRule.SubmissionTime = GetRuleSubmissionTimeEntries(printControlRule.GetSubmissionTimeEntries());
                printRule.SubmissionTimeComparisonSpecified = true;
                printRule.SubmissionTimeComparison = isEqualsTo ? RuleSpecified.EQUALS : RuleSpecified.NOT_EQUALS;
            }

            bool isDocumentType = false;
            if (printControlRule.IsDocumentTypeCharacteristicEnabled(ref isDocumentType))
            {
                printRule.DocumentTypes = GetDocumentTypeEntries(printControlRule.GetAssignedDocumentTypes());
                printRule.DocumentTypesComparisonSpecified = true;
                printRule.DocumentTypesComparison = isDocumentType ? RuleSpecified.EQUALS : RuleSpecified.NOT_EQUALS;
            }

            bool isEqualTo = false;
            if (printControlRule.IsJobTypeCharacteristicEnabled(ref isEqualTo))
            {
                // Job types are sent as the string form of the assigned value, for example a flags
                // combination of NORMAL and SECURE becomes "NORMAL, SECURE".
                printRule.JobTypes = printControlRule.GetAssignedJobTypes().ToString();
                printRule.JobTypesComparisonSpecified = true;
                printRule.JobTypesComparison = isEqualTo ? RuleSpecified.EQUALS : RuleSpecified.NOT_EQUALS;
            }

            bool isEqualCustomer = false;
            if (printControlRule.IsCustomerGroupCharacteristicEnabled(ref isEqualCustomer))
            {
                // Only the presence and the sense of the customer group match are reported, never
                // the groups themselves.
                printRule.CustomerGroupsSpecified = true;
                printRule.CustomerGroups = true;
                printRule.CustomerGroupsComparisonSpecified = true;
                if(isEqualCustomer)
                {
                    printRule.CustomerGroupsComparison = RuleSpecified.EQUALS;
                }
                else
                {
                    printRule.CustomerGroupsComparison = RuleSpecified.NOT_EQUALS;
                }
            }

            PrintControlRuleQuotaData quotaTotalImpressionsData = printControlRule.GetTotalImpressionsPrintControlRuleQuotaData();
            if(quotaTotalImpressionsData != null)
            {
                printRule.QuotaTotalImpressionsSpecified = true;
                // The quota value reported is the stored percentage for each quota kind, paired
                // with the mode it is compared by.
                printRule.QuotaTotalImpressions = quotaTotalImpressionsData.Percentage;

                printRule.QuotaTotalImpressionsComparisonSpecified = true;
                printRule.QuotaTotalImpressionsComparison = GetQuotaRuleMode(quotaTotalImpressionsData.Mode);
            }

            PrintControlRuleQuotaData quotaColorImpressionsData = printControlRule.GetColorImpressionsPrintControlRuleQuotaData();
            if (quotaColorImpressionsData != null)
            {
                printRule.QuotaColorImpressionsSpecified = true;
                printRule.QuotaColorImpressions = quotaColorImpressionsData.Percentage;

                printRule.QuotaColorImpressionsComparisonSpecified = true;
                printRule.QuotaColorImpressionsComparison = GetQuotaRuleMode(quotaColorImpressionsData.Mode);
            }

            PrintControlRuleQuotaData quotaPriceData = printControlRule.GetPricePrintControlRuleQuotaData();
            if (quotaPriceData != null)
            {
                printRule.QuotaPriceSpecified = true;
                printRule.QuotaPrice = quotaPriceData.Percentage;

                printRule.QuotaPriceComparisonSpecified = true;
                printRule.QuotaPriceComparison = GetQuotaRuleMode(quotaPriceData.Mode);
            }

            return printRule;
        }

        private XdmRuleApplicability[] GetRuleApplicability(StringCollection applicabilityCollection)
        {
            List<XdmRuleApplicability> ruleApplicabilityList = new List<XdmRuleApplicability>();

            foreach(string item in applicabilityCollection)
            {
                ruleApplicabilityList.Add(GetApplicabilityString(item));
            }

            return ruleApplicabilityList.ToArray();
        }

        /// <summary>
        /// Unmatched values fall back to EJ. The comparisons are separate ifs, so if several names
        /// were equal the last match would win.
        /// </summary>
        private XdmRuleApplicability GetApplicabilityString(string applicabilityValue)
        {
            XdmRuleApplicability applicability = XdmRuleApplicability.EJ;

            if (string.Compare(applicabilityValue, PrintControlRuleData.PrintControlRuleApplicabilityType.JOBTYPE_APP_EJ.ToString()) == 0)
                applicability = XdmRuleApplicability.EJ;
            if (string.Compare(applicabilityValue, PrintControlRuleData.PrintControlRuleApplicabilityType.JOBTYPE_APP_HP_CLIENT.ToString()) == 0)
                applicability = XdmRuleApplicability.HPClient;
            if (string.Compare(applicabilityValue, PrintControlRuleData.PrintControlRuleApplicabilityType.JOBTYPE_APP_PCAUX.ToString()) == 0)
                applicability = XdmRuleApplicability.PA;

            return applicability;
        }

        private RuleSubmissionTimeType[] GetRuleSubmissionTimeEntries(ArrayList timeEntryList)
        {
            List<RuleSubmissionTimeType> ruleSubmissionEntriesList = new List<RuleSubmissionTimeType>();

            // Entries that are not submission time data are skipped, so the result can be shorter
            // than the input list.
            for (int i = 0; i < timeEntryList.Count; i++)
            {
                PrintControlRuleSubmissionTimeEntryData entryData = timeEntryList[i] as PrintControlRuleSubmissionTimeEntryData;
                RuleSubmissionTimeType ruleEntryData = new RuleSubmissionTimeType();
                if (entryData != null)
                {
                    // No end day is copied; each entry carries a start day with start and end
                    // times only.
                    ruleEntryData.StartDay = (DayOfWeekCriteria)entryData.StartDay;
                    ruleEntryData.StartDaySpecified = true;
                    ruleEntryData.StartHour = entryData.StartHour;
                    ruleEntryData.StartHourSpecified = true;
                    ruleEntryData.StartMinute = entryData.StartMinute;
                    ruleEntryData.StartMinuteSpecified = true;
                    ruleEntryData.EndHour = entryData.EndHour;
                    ruleEntryData.EndHourSpecified = true;
                    ruleEntryData.EndMinute = entryData.EndMinute;
                    ruleEntryData.EndMinuteSpecified = true;

                    ruleSubmissionEntriesList.Add(ruleEntryData);
                }
            }

            return ruleSubmissionEntriesList.ToArray();
        }


        private XdmDocumentType[] GetDocumentTypeEntries(ArrayList allDocuTypeList)
        {
            List<XdmDocumentType> documentTypeEntries = new List<XdmDocumentType>();
            for (int i = 0; i < allDocuTypeList.Count; i++)
            {
                // The direct cast throws InvalidCastException for an element of another type; only
                // null elements are skipped.
                DocTypeObject docTypeObj = (DocTypeObject)allDocuTypeList[i];
                XdmDocumentType docTypeEntry = new XdmDocumentType();
                if (docTypeObj != null)
                {
                    docTypeEntry.SystemType = docTypeObj.GetData().IsSystemType;
                    docTypeEntry.SystemTypeSpecified = true;
                    docTypeEntry.Name = docTypeObj.GetData().Name;
                    documentTypeEntries.Add(docTypeEntry);
                }
            }

            return documentTypeEntries.ToArray();
        }

        private RuleComparison GetChargebackPriceComparison(PrintControlRuleData.PrintControlRuleComparisonType comparisonType)
        {
            // Every comparison type other than WITHIN maps to EQUALS_TO.
            RuleComparison ruleComparison = RuleComparison.EQUALS_TO;
            if(comparisonType == PrintControlRuleData.PrintControlRuleComparisonType.WITHIN)
            {
                ruleComparison = RuleComparison.WITHIN;
            }

            return ruleComparison;
        }

        private RuleAction GetRuleBehaviorType(PrintControlRuleData.PrintControlRuleBehaviorType ruleBehaviorType)
        {
            // HOLD_JOB is the result for any behavior type not listed below, and also if the
            // switch is interrupted by an InvalidOperationException.
            RuleAction ruleBehavior = RuleAction.HOLD_JOB;

            try
            {
                switch (ruleBehaviorType)
                {
                    case PrintControlRuleData.PrintControlRuleBehaviorType.HOLD_OR_SHIFT:
                        {
                            ruleBehavior = RuleAction.HOLD_JOB;
                            break;
                        }
                    case PrintControlRuleData.PrintControlRuleBehaviorType.HOLD_OR_SHIFT_APP_PASS_THROUGH:
                        {
                            ruleBehavior = RuleAction.HOLD_JOB_APP_PASS_THROUGH;
                            break;
                        }
                    case PrintControlRuleData.PrintControlRuleBehaviorType.HOLD_OR_SHIFT_CHARGEBACK:
                        {
                            ruleBehavior = RuleAction.HOLD_JOB_CHARGEBACK;
                            break;
                        }
                    case PrintControlRuleData.PrintControlRuleBehaviorType.HOLD_OR_SHIFT_PASS_THROUGH:
                        {
                            ruleBehavior = RuleAction.HOLD_JOB_PASS_THROUGH;
                            break;
                        }
                }
            }
            catch (InvalidOperationException ex)
            {
                ErrorLog.getInstance().logError(string.Format("Error getting GetRuleBehaviorType details: {0} ", ex));
            }

            return ruleBehavior;
        }

        private RuleQuotaTypes GetQuotaRuleMode(PrintControlRuleQuotaData.PrintControlRuleQuotaMode mode)
        {
            // EXCEEDS is the result for any mode not handled below.
            RuleQuotaTypes quotaMode = RuleQuotaTypes.EXCEEDS;

            if (mode == PrintControlRuleQuotaData.PrintControlRuleQuotaMode.EXCEEDS)
            {
                quotaMode = RuleQuotaTypes.EXCEEDS;
            }
            else if (mode == PrintControlRuleQuotaData.PrintControlRuleQuotaMode.EXCEEDS_BY)
            {
                quotaMode = RuleQuotaTypes.EXCEEDS_BY;
            }
            else if(mode == PrintControlRuleQuotaData.PrintControlRuleQuotaMode.REMAINING_LESS_THAN)
            {
                quotaMode = RuleQuotaTypes.LESS_THAN;
            }

            return quotaMode;
        }




        /// <summary>
        /// Composition of enumerated flags to indicate the job types affected
        /// by the rule.
        /// </summary>
        [Flags]
        public enum JobTypes
        {
            UNKNOWN = 0x00,
            NORMAL = 0x01,
            SECURE = 0x02,
            DELAYED = 0x04,
            SAMPLESET = 0x08
        }
    }
}
