namespace Obrefen.GALDELOR.RemoteDeviceManagement {
    using System.Xml.Serialization;
    
    
    [XmlTypeAttribute(Namespace="http://www.vendor.example/sdi/100/")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlRootAttribute("PrintGovernanceRule", Namespace="http://www.vendor.example/sdi/100/", IsNullable=false)]
    public class PrintRule {
        
        private string nameField;
        
        private int idField;

        private bool idFieldSpecified;

        private bool? enableField;

        private bool enableFieldSpecified;

        private string descriptionField;

        private XdmRuleApplicability[] applicabilityField;
        
        private System.DateTime? dateLastEditedField;

        private bool dateLastEditedFieldSpecified;

        private RuleAction controlActionField;

        private bool controlActionFieldSpecified;

        private RuleMatchCriteria characteristicsField;

        private bool characteristicsFieldSpecified;

        private double? chargebackPriceField;

        private bool chargebackPriceFieldSpecified;

        private RuleComparison? chargebackPriceComparisonField;

        private bool chargebackPriceComparisonFieldSpecified;

        private int? totalImpressionsField;

        private bool totalImpressionsFieldSpecified;

        private RuleComparison? totalImpressionsComparisonField;

        private bool totalImpressionsComparisonFieldSpecified;

        private int? colorImpressionsField;

        private bool colorImpressionsFieldSpecified;

        private RuleComparison? colorImpressionsComparisonField;

        private bool colorImpressionsComparisonFieldSpecified;

        private RuleSides? sidesField;

        private bool sidesFieldSpecified;

        private RuleSubmissionTimeType[] submissionTimeField;

        private RuleSpecified? submissionTimeComparisonField;

        private bool submissionTimeComparisonFieldSpecified;

        private XdmDocumentType[] documentTypesField;

        private RuleSpecified? documentTypesComparisonField;

        private bool documentTypesComparisonFieldSpecified;

        private string jobTypesField;

        private RuleSpecified? jobTypesComparisonField;

        private bool jobTypesComparisonFieldSpecified;

        private bool? customerGroupsField;

        private bool customerGroupsFieldSpecified;

        private RuleSpecified? customerGroupsComparisonField;

        private bool customerGroupsComparisonFieldSpecified;

        private int? quotaTotalImpressionsField;

        private bool quotaTotalImpressionsFieldSpecified;

        private RuleQuotaTypes? quotaTotalImpressionsComparisonField;

        private bool quotaTotalImpressionsComparisonFieldSpecified;

        private int? quotaColorImpressionsField;

        private bool quotaColorImpressionsFieldSpecified;

        private RuleQuotaTypes? quotaColorImpressionsComparisonField;

        private bool quotaColorImpressionsComparisonFieldSpecified;

        private int? quotaPriceField;

        private bool quotaPriceFieldSpecified;

        private RuleQuotaTypes? quotaPriceComparisonField;

        private bool quotaPriceComparisonFieldSpecified;
        
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        public int ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IDSpecified {
            get {
                return this.idFieldSpecified;
            }
            set {
                this.idFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public bool? Enable {
            get {
                return this.enableField;
            }
            set {
                this.enableField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EnableSpecified {
            get {
                return this.enableFieldSpecified;
            }
            set {
                this.enableFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Applicability")]
        public XdmRuleApplicability[] Applicability {
            get {
                return this.applicabilityField;
            }
            set {
                this.applicabilityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.DateTime? DateLastEdited {
            get {
                return this.dateLastEditedField;
            }
            set {
                this.dateLastEditedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DateLastEditedSpecified {
            get {
                return this.dateLastEditedFieldSpecified;
            }
            set {
                this.dateLastEditedFieldSpecified = value;
            }
        }
        
        public RuleAction ControlAction {
            get {
                return this.controlActionField;
            }
            set {
                this.controlActionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ControlActionSpecified {
            get {
                return this.controlActionFieldSpecified;
            }
            set {
                this.controlActionFieldSpecified = value;
            }
        }
        
        public RuleMatchCriteria Characteristics {
            get {
                return this.characteristicsField;
            }
            set {
                this.characteristicsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CharacteristicsSpecified {
            get {
                return this.characteristicsFieldSpecified;
            }
            set {
                this.characteristicsFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public double? ChargebackPrice {
            get {
                return this.chargebackPriceField;
            }
            set {
                this.chargebackPriceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ChargebackPriceSpecified {
            get {
                return this.chargebackPriceFieldSpecified;
            }
            set {
                this.chargebackPriceFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public RuleComparison? ChargebackPriceComparison {
            get {
                return this.chargebackPriceComparisonField;
            }
            set {
                this.chargebackPriceComparisonField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ChargebackPriceComparisonSpecified {
            get {
                return this.chargebackPriceComparisonFieldSpecified;
            }
            set {
                this.chargebackPriceComparisonFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public int? TotalImpressions {
            get {
                return this.totalImpressionsField;
            }
            set {
                this.totalImpressionsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TotalImpressionsSpecified {
            get {
                return this.totalImpressionsFieldSpecified;
            }
            set {
                this.totalImpressionsFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public RuleComparison? TotalImpressionsComparison {
            get {
                return this.totalImpressionsComparisonField;
            }
            set {
                this.totalImpressionsComparisonField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TotalImpressionsComparisonSpecified {
            get {
                return this.totalImpressionsComparisonFieldSpecified;
            }
            set {
                this.totalImpressionsComparisonFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public int? ColorImpressions {
            get {
                return this.colorImpressionsField;
            }
            set {
                this.colorImpressionsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ColorImpressionsSpecified {
            get {
                return this.colorImpressionsFieldSpecified;
            }
            set {
                this.colorImpressionsFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public RuleComparison? ColorImpressionsComparison {
            get {
                return this.colorImpressionsComparisonField;
            }
            set {
                this.colorImpressionsComparisonField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ColorImpressionsComparisonSpecified {
            get {
                return this.colorImpressionsComparisonFieldSpecified;
            }
            set {
                this.colorImpressionsComparisonFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public RuleSides? Sides {
            get {
                return this.sidesField;
            }
            set {
                this.sidesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SidesSpecified {
            get {
                return this.sidesFieldSpecified;
            }
            set {
                this.sidesFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("SubmissionTime", IsNullable=true)]
        public RuleSubmissionTimeType[] SubmissionTime {
            get {
                return this.submissionTimeField;
            }
            set {
                this.submissionTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public RuleSpecified? SubmissionTimeComparison {
            get {
                return this.submissionTimeComparisonField;
            }
            set {
                this.submissionTimeComparisonField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SubmissionTimeComparisonSpecified {
            get {
                return this.submissionTimeComparisonFieldSpecified;
            }
            set {
                this.submissionTimeComparisonFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("DocumentTypes", IsNullable=true)]
        public XdmDocumentType[] DocumentTypes {
            get {
                return this.documentTypesField;
            }
            set {
                this.documentTypesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public RuleSpecified? DocumentTypesComparison {
            get {
                return this.documentTypesComparisonField;
            }
            set {
                this.documentTypesComparisonField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DocumentTypesComparisonSpecified {
            get {
                return this.documentTypesComparisonFieldSpecified;
            }
            set {
                this.documentTypesComparisonFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string JobTypes {
            get {
                return this.jobTypesField;
            }
            set {
                this.jobTypesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public RuleSpecified? JobTypesComparison {
            get {
                return this.jobTypesComparisonField;
            }
            set {
                this.jobTypesComparisonField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool JobTypesComparisonSpecified {
            get {
                return this.jobTypesComparisonFieldSpecified;
            }
            set {
                this.jobTypesComparisonFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public bool? CustomerGroups {
            get {
                return this.customerGroupsField;
            }
            set {
                this.customerGroupsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CustomerGroupsSpecified {
            get {
                return this.customerGroupsFieldSpecified;
            }
            set {
                this.customerGroupsFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public RuleSpecified? CustomerGroupsComparison {
            get {
                return this.customerGroupsComparisonField;
            }
            set {
                this.customerGroupsComparisonField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CustomerGroupsComparisonSpecified {
            get {
                return this.customerGroupsComparisonFieldSpecified;
            }
            set {
                this.customerGroupsComparisonFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public int? QuotaTotalImpressions {
            get {
                return this.quotaTotalImpressionsField;
            }
            set {
                this.quotaTotalImpressionsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool QuotaTotalImpressionsSpecified {
            get {
                return this.quotaTotalImpressionsFieldSpecified;
            }
            set {
                this.quotaTotalImpressionsFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public RuleQuotaTypes? QuotaTotalImpressionsComparison {
            get {
                return this.quotaTotalImpressionsComparisonField;
            }
            set {
                this.quotaTotalImpressionsComparisonField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool QuotaTotalImpressionsComparisonSpecified {
            get {
                return this.quotaTotalImpressionsComparisonFieldSpecified;
            }
            set {
                this.quotaTotalImpressionsComparisonFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public int? QuotaColorImpressions {
            get {
                return this.quotaColorImpressionsField;
            }
            set {
                this.quotaColorImpressionsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool QuotaColorImpressionsSpecified {
            get {
                return this.quotaColorImpressionsFieldSpecified;
            }
            set {
                this.quotaColorImpressionsFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public RuleQuotaTypes? QuotaColorImpressionsComparison {
            get {
                return this.quotaColorImpressionsComparisonField;
            }
            set {
                this.quotaColorImpressionsComparisonField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool QuotaColorImpressionsComparisonSpecified {
            get {
                return this.quotaColorImpressionsComparisonFieldSpecified;
            }
            set {
                this.quotaColorImpressionsComparisonFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public int? QuotaPrice {
            get {
                return this.quotaPriceField;
            }
            set {
                this.quotaPriceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool QuotaPriceSpecified {
            get {
                return this.quotaPriceFieldSpecified;
            }
            set {
                this.quotaPriceFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public RuleQuotaTypes? QuotaPriceComparison {
            get {
                return this.quotaPriceComparisonField;
            }
            set {
                this.quotaPriceComparisonField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool QuotaPriceComparisonSpecified {
            get {
                return this.quotaPriceComparisonFieldSpecified;
            }
            set {
                this.quotaPriceComparisonFieldSpecified = value;
            }
        }
    }
    
    [XmlTypeAttribute(Namespace="http://www.vendor.example/sdi/100/")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlRootAttribute("PrintAgentDataInfo", Namespace="http://www.vendor.example/sdi/100/", IsNullable=false)]
    public class PrintAgentData {
        
        private string computerNameField;
        
        private string computerStatusField;
        
        private string computerOsTypeField;
        
        private bool agentInstalledField;

        private bool agentInstalledFieldSpecified;

        private string agentReportingServerField;
        
        private string agentversionField;
        
        private string agentStatusField;
        
        private System.DateTime? agentInstallationDtField;

        private bool agentInstallationDtFieldSpecified;

        private System.DateTime? agentStatusDtField;

        private bool agentStatusDtFieldSpecified;

        private System.DateTime? agentLastCommunicationField;

        private bool agentLastCommunicationFieldSpecified;
        
        public string ComputerName {
            get {
                return this.computerNameField;
            }
            set {
                this.computerNameField = value;
            }
        }
        
        public string ComputerStatus {
            get {
                return this.computerStatusField;
            }
            set {
                this.computerStatusField = value;
            }
        }
        
        public string ComputerOsType {
            get {
                return this.computerOsTypeField;
            }
            set {
                this.computerOsTypeField = value;
            }
        }
        
        public bool AgentInstalled {
            get {
                return this.agentInstalledField;
            }
            set {
                this.agentInstalledField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AgentInstalledSpecified {
            get {
                return this.agentInstalledFieldSpecified;
            }
            set {
                this.agentInstalledFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string AgentReportingServer {
            get {
                return this.agentReportingServerField;
            }
            set {
                this.agentReportingServerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Agentversion {
            get {
                return this.agentversionField;
            }
            set {
                this.agentversionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string AgentStatus {
            get {
                return this.agentStatusField;
            }
            set {
                this.agentStatusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.DateTime? AgentInstallationDt {
            get {
                return this.agentInstallationDtField;
            }
            set {
                this.agentInstallationDtField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AgentInstallationDtSpecified {
            get {
                return this.agentInstallationDtFieldSpecified;
            }
            set {
                this.agentInstallationDtFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.DateTime? AgentStatusDt {
            get {
                return this.agentStatusDtField;
            }
            set {
                this.agentStatusDtField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AgentStatusDtSpecified {
            get {
                return this.agentStatusDtFieldSpecified;
            }
            set {
                this.agentStatusDtFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.DateTime? AgentLastCommunication {
            get {
                return this.agentLastCommunicationField;
            }
            set {
                this.agentLastCommunicationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AgentLastCommunicationSpecified {
            get {
                return this.agentLastCommunicationFieldSpecified;
            }
            set {
                this.agentLastCommunicationFieldSpecified = value;
            }
        }
    }

    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.vendor.example/sdi/100/")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlRootAttribute(Namespace="http://www.vendor.example/sdi/100/", IsNullable=false)]
    public class CommandPkgType :PackageType {
        public string id { get; set; }
        public string version { get; set; }
        public System.DateTime sendDate { get; set; }
        
        private CommandType[] commandField;
        
        [System.Xml.Serialization.XmlElementAttribute("command")]
        public CommandType[] command {
            get {
                return this.commandField;
            }
            set {
                this.commandField = value;
            }
        }
    }
    
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.vendor.example/sdi/100/")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlRootAttribute(Namespace="http://www.vendor.example/sdi/100/", IsNullable=false)]
    public class CommandReturnPkgType :PackageType {
        public string id { get; set; }
        public System.DateTime sendDate { get; set; }
        
        private CommandReturnType[] statusReturnField;
        
        [System.Xml.Serialization.XmlElementAttribute("statusReturn")]
        public CommandReturnType[] statusReturn {
            get {
                return this.statusReturnField;
            }
            set {
                this.statusReturnField = value;
            }
        }
    }
    
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.vendor.example/sdi/100/")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlRootAttribute(Namespace="http://www.vendor.example/sdi/100/", IsNullable=false)]
    public class RestorePkgType :PackageType {
        
        private int restoreFileIDField;
        
        public int restoreFileID {
            get {
                return this.restoreFileIDField;
            }
            set {
                this.restoreFileIDField = value;
            }
        }
    }
    
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.vendor.example/sdi/100/")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlRootAttribute(Namespace="http://www.vendor.example/sdi/100/", IsNullable=false)]
    public class RestoreReturnPkgType :PackageType {
        
        private sbyte[] restoreFileDataField;
        
        public sbyte[] restoreFileData {
            get {
                return this.restoreFileDataField;
            }
            set {
                this.restoreFileDataField = value;
            }
        }
    }
    
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.vendor.example/sdi/100/")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlRootAttribute(Namespace="http://www.vendor.example/sdi/100/", IsNullable=false)]
    public class DataExportPkgType :PackageType {
        public string id { get; set; }
        public System.DateTime sendDate { get; set; }
        
        private PrinterDataContainer[] printerDataField;
        
        private ComputerType[] computerDataField;
        
        private DeviceDataContainer[] deviceDataField;
        
        [System.Xml.Serialization.XmlElementAttribute("printerData")]
        public PrinterDataContainer[] printerData {
            get {
                return this.printerDataField;
            }
            set {
                this.printerDataField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("computerData")]
        public ComputerType[] computerData {
            get {
                return this.computerDataField;
            }
            set {
                this.computerDataField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("deviceData", IsNullable=true)]
        public DeviceDataContainer[] deviceData {
            get {
                return this.deviceDataField;
            }
            set {
                this.deviceDataField = value;
            }
        }
    }
    
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.vendor.example/sdi/100/")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlRootAttribute(Namespace="http://www.vendor.example/sdi/100/", IsNullable=false)]
    public class JobDataPkgType :PackageType {
        public string id { get; set; }
        public System.DateTime sendDate { get; set; }
        
        private JobDataType[] jobField;
        
        [System.Xml.Serialization.XmlElementAttribute("job", IsNullable=true)]
        public JobDataType[] job {
            get {
                return this.jobField;
            }
            set {
                this.jobField = value;
            }
        }
    }
    
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.vendor.example/sdi/100/")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlRootAttribute(Namespace="http://www.vendor.example/sdi/100/", IsNullable=false)]
    public class PrinterAlertsPkgType :PackageType {
        public string id { get; set; }
        public System.DateTime sendDate { get; set; }
        
        private PrinterAlertType[] alertField;
        
        [System.Xml.Serialization.XmlElementAttribute("alert")]
        public PrinterAlertType[] alert {
            get {
                return this.alertField;
            }
            set {
                this.alertField = value;
            }
        }
    }
    
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.vendor.example/sdi/100/")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlRootAttribute(Namespace="http://www.vendor.example/sdi/100/", IsNullable=false)]
    public class DeviceManagerStatusPkgType :PackageType {
        public string id { get; set; }
        public System.DateTime sendDate { get; set; }
        
        private SiteInfoType siteInfoField;
        
        public SiteInfoType siteInfo {
            get {
                return this.siteInfoField;
            }
            set {
                this.siteInfoField = value;
            }
        }
    }
}
