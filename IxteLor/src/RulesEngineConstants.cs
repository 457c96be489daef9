using System;
using System.Xml;
using System.Collections.Generic;
using System.Xml.XPath;
using System.Xml.Schema;
using System.Linq; //.NET 3.5


namespace IxteLor
{
    /// <summary>
    /// This class defines static string constants for various
    /// XML tags and attributes used by the RulesEngine class,
    /// as well as the XPath expression fragments required to
    /// build XPath expressions for selecting nodes from the
    /// XmlDocument used by the RulesEngine class.
    /// Public enumeration types for various default property values
    /// are also defined here.
    /// </summary>
 
    public class RulesEngineConstants
    {
        //
        // String Constants for the XPath Expression Fragments
        //
        internal const string xPathSeparator                = @"/";
        internal const string xPathBeginPredicateForAttribute = @"[@";
        internal const string xPathAssignPredicate          = @"=""";
        /// <summary>
        /// Closes both the quoted value and the predicate, so the value placed before it must not
        /// itself contain a double quote.
        /// </summary>
        internal const string xPathEndPredicate             = @""""+@"]";
        internal const string leftAngle                     = @"<";
        internal const string rightAngle                    = @">";
        
        //
        // Tag Names for All Tags in the Underlying Rules Document
        //
        internal const string rootTag                       = @"RulesRoot";
        /// <summary>
        /// Each All... tag is a container directly under RulesRoot that holds the repeated element
        /// of the same kind, as the path constants below show.
        /// </summary>
        internal const string allDocumentTypesTag           = @"AllDocumentTypes";
        internal const string allPrintersTag                = @"AllPrinters";
        internal const string allPoliciesTag                = @"AllPolicies";
        internal const string allRulesTag                   = @"AllRules";

        internal const string documentTypeTag                             = @"DocumentType";
        internal const string documentTypeIdAttribute                     = @"DocumentTypeId";
        internal const string documentTypeAllMatchStringTag               = @"AllMatchStrings";
        internal const string documentTypeMatchStringTag                  = @"MatchString";
        internal const string documentTypeMatchStringValueAttribute       = @"Value";
        internal const string documentTypeMatchStringPositionAttribute    = @"Position";

        internal const string printerTag            = @"Printer";
        internal const string printerUniqueIDAttribute   = @"PrinterUniqueID";
        /// <summary>
        /// Ties a printer to a policy by id; the value has to match a PolicyId on some Policy
        /// element for the link to resolve.
        /// </summary>
        internal const string printerAssociatedPolicyIdAttribute = @"Associated_PolicyId";
        internal const string printerRecommendedEnabledAttribute   = @"RecommendedEnabled";
        /// <summary>
        /// Kept apart from RecommendedEnabled, so a printer carries both the on/off switch and this
        /// separate recommendation setting.
        /// </summary>
        internal const string printerRecommendAlwaysAttribute      = @"RecAlways";

        /// <summary>
        /// Per-printer prices for mono and colour output, stored as attributes on the Printer
        /// element.
        /// </summary>
        internal const string printerBWPriceAttribute = @"BWPrice";
        internal const string printerColorPriceAttribute = @"ColorPrice";

        //These printer attributes are hold over for XP1 A.5SR3 
        internal const string printerPrintServerAttribute       = @"Print_Server";
        internal const string printerModelAttribute             = @"Model";
        internal const string printerSerialNumberAttribute      = @"SerialNumber";
        internal const string printerAssetTagAttribute          = @"AssetTag";

        /// <summary>
        /// Status, Addresses, DirectPrinterIdInfo, Capabilities and Location are child elements of
        /// Printer, while the names ending in Attribute are read as attributes.
        /// </summary>
        internal const string printerStatusTag                  = @"Status";
        internal const string printerStatusIconTag              = @"Icon";
        internal const string printerStatusMessageTag           = @"Message";

        internal const string printerAddressesTag   = @"Addresses";
        /// <summary>
        /// DNS_Name and IPV4 carry the values that PrinterIDInfo compares when deciding whether two
        /// networked printers are the same.
        /// </summary>
        internal const string printerAddressesDNSTag   = @"DNS_Name";
        internal const string printerAddressesIPV4Tag  = @"IPV4";
        internal const string printerAddressesIPV6Tag  = @"IPV6";

        /// <summary>
        /// Server, port and driver names identify a printer that has no network address, matching
        /// the non-networked branch of PrinterIDInfo.
        /// </summary>
        internal const string printerDirectPrinterIdInfoTag     = @"DirectPrinterIdInfo";
        internal const string printerServerNameTag              = @"ServerName";
        internal const string printerPortNameTag                = @"PortName";
        internal const string printerDriverNameTag              = @"DriverName";

        internal const string printerCapabilitiesTag   = @"Capabilities";
        internal const string printerCapabilitiesDoesColorAttribute   = @"DoesColor";
        internal const string printerCapabilitiesDoesDuplexAttribute  = @"DoesDuplex";
        internal const string printerCapabilitiesBW_PPMAttribute = @"BW_PPM";
        internal const string printerCapabilitiesColor_PPMAttribute   = @"Color_PPM";
        internal const string printerCapabilitiesDBA_PS_CmdAttribute   = @"DbaPSCmd";
        internal const string printerCapabilitiesDBA_PCL_CmdAttribute  = @"DbaPCLCmd";
        internal const string printerLocationTag        = @"Location";
        /// <summary>
        /// Country through Work_Area are the location levels offered by getLocationList, which
        /// numbers them from 1 for Country up to 6 for Work_Area.
        /// </summary>
        internal const string printerLocationLocationValueTag  = @"LocationValue";
        internal const string printerLocationCountryTag  = @"Country";
        internal const string printerLocationStateTag    = @"State";
        internal const string printerLocationCityTag     = @"City";
        internal const string printerLocationBuildingTag = @"Building";
        internal const string printerLocationFloorTag    = @"Floor";
        internal const string printerLocationWork_AreaTag = @"Work_Area";

        internal const string policyTag   = @"Policy";
        internal const string policyIdAttribute             = @"PolicyId";
        internal const string policyChargebackCodeRequiredAttribute   = @"ChargeBackCodeRequired";
        /// <summary>
        /// The attribute name differs from the constant name; the value stored is read as a
        /// ChargeBackTracking level.
        /// </summary>
        internal const string policyChargebackCodeTrackingAttribute = @"ChkCodeTracking";
        internal const string policyRecommendAlternativePrinterTag  = @"RecommendAlternativePrinter";
        /// <summary>
        /// The tag text says Duplex while the constant says OneSided; both refer to the same
        /// element, so match on the tag string.
        /// </summary>
        internal const string policyAllowModificationOneSidedTag  = @"AllowModificationDuplex";
        internal const string policyAllowModificationColorTag = @"AllowModificationColor";
        internal const string policySuppressMessagesTag   = @"SuppressMessages";
        internal const string policySuppressMessagesCountTag = @"Count";
        internal const string policySuppressMsgDowngradeToNotifyTag = @"Downgrade";
        internal const string policyDialogSkinTypeAttribute = @"DialogSkinType";
        /// <summary>
        /// A policy lists rule ids here, and each Associated_RuleId should match a RuleId under
        /// AllRules.
        /// </summary>
        internal const string policyAllAssociatedRulesTag = @"AllAssociated_RuleIds";
        internal const string policyAssociatedRuleIdTag = @"Associated_RuleId";
        internal const string ruleTag   = @"Rule";
        internal const string ruleIdAttribute               = @"RuleId";
        internal const string ruleBehaviorAttribute         = @"Behavior";
        internal const string ruleMatchCriteriaAttribute    = @"MatchCriteria";
        internal const string ruleMessageFormatAttribute    = @"MessageFormat";
        internal const string ruleCustomMessageAttribute    = @"CustomMessage";
        /// <summary>
        /// The characteristic tags are the conditions a rule can test; Amount and Comparison hold
        /// the threshold and its RuleComparison direction.
        /// </summary>
        internal const string characteristicImpressionsTag              = @"Impressions";
        internal const string characteristicColorImpressionsTag         = @"ColorImpressions";
        internal const string characteristicAmountAttribute              = @"Amount";
        internal const string characteristicComparisonAttribute          = @"Comparison";
        internal const string characteristicPriceTag = @"Price";
        internal const string characteristicColorTag                    = @"Color";
        internal const string characteristicSideTag                     = @"Side";
        internal const string characteristicNUpTag                      = @"NUp";
        /// <summary>
        /// The quota characteristics pair with QuotaRuleSetting and Percentage to compare a job
        /// against the user's PrintQuotaInfo.
        /// </summary>
        internal const string characteristicQuotaTotalImpressionsTag = @"QuotaTotalImpressions";
        internal const string characteristicQuotaColorImpressionsTag = @"QuotaColorImpressions";
        internal const string characteristicQuotaPriceTag = @"QuotaPrice";
        internal const string quotaRuleSettingAttribute             = @"QuotaRuleSetting";        
        internal const string quotaPercentageAttribute              = @"Percentage";
        internal const string characteristicValueAttribute               = @"Value";
        internal const string characteristicAllTimesTag                 = @"AllTimes";
        internal const string characteristicTimeTag                     = @"Time";
        internal const string characteristicDayOfWeekAttribute           = @"DayOfWeek";
        /// <summary>
        /// Start and end of a time window for one DayOfWeek; TimeValue decides whether the job must
        /// fall inside or outside it.
        /// </summary>
        internal const string characteristicHoursAndMinutesStartAttribute = @"HoursAndMinutesStart";
        internal const string characteristicHoursAndMinutesEndAttribute = @"HoursAndMinutesEnd";
        internal const string characteristicAllAssociatedDocumentTypesTag = @"AllAssociated_DocumentTypes";
        internal const string characteristicAssociatedDocumentTypeIdTag = @"Associated_DocumentTypeId";
        internal const string characteristicAllAssociatedJobTypesTag = @"AllAssociated_JobTypes";
        internal const string characteristicAssociatedJobTypeIdTag = @"Associated_JobTypeId";

        /// <summary>
        /// Holds one custom message per Language attribute so a rule message can be shown in
        /// several languages.
        /// </summary>
        internal const string characteristicAllTranslatedCustomMessagesTag = @"AllTranslatedCustomMessages";
        internal const string characteristicTranslatedCustomMessageTag = @"TranslatedCustomMessage";
        internal const string languageIdAttribute = @"Language";
        
        internal const string allCustomerGroupsTag                       = @"AllCustomerGroups";
        internal const string customerGroupTag                          = @"CustomerGroup";
        internal const string customerGroupIdAttribute                     = @"CustomerGroupId";
        internal const string customerGroupAllCustomersTag               = @"AllCustomers";
        internal const string customerGroupCustomerTag                  = @"Customer";
        /// <summary>
        /// Customers are matched by network name; PrintQuotaInfo ids are lowercased, so compare
        /// case-insensitively when joining the two.
        /// </summary>
        internal const string customerGroupCustomerNetworkNameAttribute  = @"NetworkName";
        internal const string characteristicAllAssociatedCustomerGroupsTag = @"AllAssociated_CustomerGroups";
        internal const string characteristicAssociatedCustomerGroupIdTag = @"Associated_CustomerGroupId";

        //
        // Tag Names for All Tags in the Underlying Control Set Document
        //

        internal const string printControlRuleApplicabilityTag = @"Applicability";
        /// <summary>
        /// Applies to a separate control set document, not to the rules document under RulesRoot.
        /// </summary>
        internal const string printControlRuleApplicabilityIdTag = @"ApplicabilityId";

        //
        // Various Paths Of Interest in the Underlying Rules Document
        //
        internal const string pathToPrinters               = @"/RulesRoot/AllPrinters/Printer";
        internal const string pathToRules                   = @"/RulesRoot/AllRules/Rule";
        internal const string pathToCustomerGroups         = @"/RulesRoot/AllCustomerGroups/CustomerGroup";
        internal const string pathToDocumentTypes          = @"/RulesRoot/AllDocumentTypes/DocumentType";
        internal const string currencySymbolTag = @"CurrencySymbol";
        internal const string printerTypeTag = @"PrinterType";
        /// <summary>
        /// Prefix placed before list entries; the bullet is a non-ASCII character, so the source
        /// file encoding must keep it.
        /// </summary>
        internal const string indentForPCM = @"  •";
       
        internal const string policyTrackPrintQuotasTag = @"TrackPrintQuotas";
        internal const string policyRecommendFilterLocationTag = @"RecommendFilterLocation";

        /// <summary>
        /// Job source values are public string keys and are compared as plain strings, so their
        /// spelling must stay stable.
        /// </summary>
        public const string JobSource_XPA = "xpa";
        public const string JobSource_MobilePrint = "mobile_print";
        public const string JobSource_Copy = "copy";

        /// <summary>
        /// Returns a new dictionary on every call, so callers may change it freely; keys 1 to 6 go
        /// from the broadest level to the narrowest.
        /// </summary>
        internal static IDictionary<int, string> getLocationList ()
		{
            IDictionary<int, string> printerLocationTags = new Dictionary<int, string>();
             printerLocationTags.Add(1, printerLocationCountryTag);
             // Display labels are used for State and Work_Area instead of the tag names, so these
             // values cannot be used as XML tag names.
             printerLocationTags.Add(2, "State / Province");
              printerLocationTags.Add(3, printerLocationCityTag);
              printerLocationTags.Add(4, printerLocationBuildingTag);
              printerLocationTags.Add(5, printerLocationFloorTag);
              printerLocationTags.Add(6, "Work Area");

            return printerLocationTags;
		}
        //
        // Public Enumerations for Various Default Property Values
        //
        public class PolicyInfo
        {
            public string policyName;
            public bool promptChargeback;
            /// <summary>
            /// Holds a ChargeBackTracking value as an int: 0 none, 1 track, 2 require.
            /// </summary>
            public int chkCodeTracking;
            public int SuppressedMsgCount;
            public bool SuppressedToNotify;
            public PolicyPrinterRecommendation policyPrinterRecInfo;

            public PolicyInfo()
            {
                policyPrinterRecInfo = new PolicyPrinterRecommendation();
            }
        }

        /// <summary>
        /// The numeric values match chkCodeTracking and are what is stored in XML, so they must not
        /// be renumbered.
        /// </summary>
        public enum ChargeBackTracking
        {
            NONE      = 0
          , TRACK = 1
          , REQUIRE  = 2
        };

        public enum ColorValue
        {
            BW      = 0
          , Color   = 1
        };

        public enum CustomerGroupValue
        {
            Specified_Groups     = 0
          , Except_Specified_Groups
          , TRUE = Specified_Groups
          , FALSE = Except_Specified_Groups
        };

        public enum DialogSkinType
        {
            Standard = 0
            , Go_Green
            , PRINT = Standard
            , CONS = Go_Green
            , UNDEFINED = 2
            , Unspecified = UNDEFINED
        };

        public enum DocumentTypePosition
        {
            End     = 0
            , Start
            , Anywhere
            , BEGINS_WITH = Start
            , ENDS_WITH = End
            , SUBSTRING = Anywhere
        };

        public enum DocumentTypeValue
        {
            Specified_Types = 0
          , Except_Specified_Types
          , TRUE = Specified_Types
          , FALSE = Except_Specified_Types
        };

        /// <summary>
        /// Same names as RuleBehavior, but with Pass inserted at 0, so every shared name sits one
        /// higher; convert by name, not by number.
        /// </summary>
        public enum JobState
        {
            Pass     = 0
          , Confirm
          , Reject
          , Log_Only
          , Notify
          , AllowJob = Pass
          , WarnUser = Notify
          , WarnUserSuppressNotify = 5
        };

        public enum JobTypeValue
        {
            Specified_Types = 0
          , Except_Specified_Types
          , TRUE = Specified_Types
          , FALSE = Except_Specified_Types
        };

        public enum MatchCriteria
        {
            Any     = 0
          , All
          , ALL_CRITERIA = All
          , NTH_CRITERIA = Any
        };

        public enum MessageFormat
        {
            Dynamic_Only      = 0
          , Custom_Only
          , Custom_Followed_By_Dynamic
          , Dynamic_Followed_By_Custom
          , OBREFEN = Dynamic_Only
          , CUSTOM = Custom_Only
          , CUSTOM_WITH_CHARACTERISTICS = Custom_Followed_By_Dynamic
          , OBREFEN_WITH_CHARACTERISTICS = Dynamic_Followed_By_Custom
        };

        public enum NUpValue
        {
            /// <summary>
            /// Values are explicit; Unknown marks a job whose n-up setting could not be worked out.
            /// </summary>
            NoNUp = 0,
            NUp   = 1,
            Unknown = 2,
            ONE_UP = NoNUp,
            TWO_UP = NUp
        };

        public enum PdlType
        {
            /// <summary>
            /// Numbers are fixed, so keep them when adding new types.
            /// </summary>
            UNKNOWN = 0, //!< Unknown content, for all non PSCRIPT headers
            PCL5 = 1,  //!< PCL5 Job
            PCL6 = 2,  //!< PCL 6 Job
            PS = 3,  //!< PostScript Job
            ART_EX = 4 //!< ART_EX Job
        };

        public enum PrinterStatus
        {
            Ok     = 0
          , Warning
          , Error
          , NonCompliant
          , Unknown
          , REQUIRES_ATTENTION = Warning
        };

        public enum PrinterType
        {
            None = 0,
            Production = 1,
            Workstation = 2
        };

        /// <summary>
        /// Print Quota Rule Settings
        /// </summary>
        public enum QuotaRuleSetting
        {
            Exceeds                 = 0
          , ExceedsBy
          , RemainingLessThan
          , EXCEEDS = Exceeds
          , EXCEEDS_BY = ExceedsBy
          , REMAINING_LESS_THAN = RemainingLessThan
        };
                
        /// <summary>
        /// Stored in the Behavior attribute of a rule; has no Pass, unlike JobState.
        /// </summary>
        public enum RuleBehavior
        {
            Confirm     = 0
          , Reject
          , Log_Only
          , Notify
          , NOTIFY = Notify
          , NOTIFY_AND_ALLOW = Notify
          , NOTIFY_AND_CONFIRM = Confirm
          , NOTIFY_AND_DENY = Reject
        };

        public enum RuleComparison
        {
            GreaterThan     = 0
          , LessThan
          , EQUAL = 2
          , GREATER_THAN_OR_EQUAL = 3
        };

        // possible values of JobSide characteristic
        public enum SideValue
        {
            Simplex     = 0
          , Duplex
          , ONE_SIDE = Simplex
          , OneSided = Simplex
          , TWO_SIDE = Duplex
          , TwoSided = Duplex
        };
         
        /// <summary>
        /// Time values determines if job satisfies a rule when
        /// Submitted during rule time choice or excluded from
        /// rule time choice
        /// </summary>
        public enum TimeValue
        {
            During  = 0
          , Except
          , TRUE = During
          , FALSE = Except
        };
    };
}
