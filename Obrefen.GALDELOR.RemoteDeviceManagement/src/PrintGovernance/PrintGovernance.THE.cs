namespace Obrefen.GALDELOR.RemoteDeviceManagement.PrintGovernance {
    using System;
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/sdi/100/")]
    [System.Xml.Serialization.XmlRootAttribute("PrintGovernanceRule", Namespace="http://www.obrefen.com/sdi/100/", IsNullable=false)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class PrintRule {
        private string nameField;
        private int idField;
        private bool idFieldSpecified;
        private System.Nullable<bool> enableField;
        private bool enableFieldSpecified;
        private string descriptionField;
        private XdmRuleApplicability[] applicabilityField;
        private System.Nullable<System.DateTime> dateLastEditedField;
        private bool dateLastEditedFieldSpecified;
        private RuleAction controlActionField;
        private bool controlActionFieldSpecified;
        private RuleMatchCriteria characteristicsField;
        private bool characteristicsFieldSpecified;
        private System.Nullable<double> chargebackPriceField;
        private bool chargebackPriceFieldSpecified;
        private System.Nullable<RuleComparison> chargebackPriceComparisonField;
        private bool chargebackPriceComparisonFieldSpecified;
        private System.Nullable<int> totalImpressionsField;
        private bool totalImpressionsFieldSpecified;
        private System.Nullable<RuleComparison> totalImpressionsComparisonField;
        private bool totalImpressionsComparisonFieldSpecified;
        private System.Nullable<int> colorImpressionsField;
        private bool colorImpressionsFieldSpecified;
        private System.Nullable<RuleComparison> colorImpressionsComparisonField;
        private bool colorImpressionsComparisonFieldSpecified;
        private System.Nullable<RuleSides> sidesField;
        private bool sidesFieldSpecified;
        private RuleSubmissionTimeType[] submissionTimeField;
        private System.Nullable<RuleSpecified> submissionTimeComparisonField;
        private bool submissionTimeComparisonFieldSpecified;
        private XdmDocumentType[] documentTypesField;
        private System.Nullable<RuleSpecified> documentTypesComparisonField;
        private bool documentTypesComparisonFieldSpecified;
        private string jobTypesField;
        private System.Nullable<RuleSpecified> jobTypesComparisonField;
        private bool jobTypesComparisonFieldSpecified;
        private System.Nullable<bool> customerGroupsField;
        private bool customerGroupsFieldSpecified;
        private System.Nullable<RuleSpecified> customerGroupsComparisonField;
        private bool customerGroupsComparisonFieldSpecified;
        private System.Nullable<int> quotaTotalImpressionsField;
        private bool quotaTotalImpressionsFieldSpecified;
        private System.Nullable<RuleQuotaTypes> quotaTotalImpressionsComparisonField;
        private bool quotaTotalImpressionsComparisonFieldSpecified;
        private System.Nullable<int> quotaColorImpressionsField;
        private bool quotaColorImpressionsFieldSpecified;
        private System.Nullable<RuleQuotaTypes> quotaColorImpressionsComparisonField;
        private bool quotaColorImpressionsComparisonFieldSpecified;
        private System.Nullable<int> quotaPriceField;
        private bool quotaPriceFieldSpecified;
        private System.Nullable<RuleQuotaTypes> quotaPriceComparisonField;
        private bool quotaPriceComparisonFieldSpecified;

        /// <remarks/>
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }

        /// <remarks/>
        public int ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IDSpecified {
            get {
                return this.idFieldSpecified;
            }
            set {
                this.idFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> Enable {
            get {
                return this.enableField;
            }
            set {
                this.enableField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EnableSpecified {
            get {
                return this.enableFieldSpecified;
            }
            set {
                this.enableFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Applicability")]
        public XdmRuleApplicability[] Applicability {
            get {
                return this.applicabilityField;
            }
            set {
                this.applicabilityField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> DateLastEdited {
            get {
                return this.dateLastEditedField;
            }
            set {
                this.dateLastEditedField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DateLastEditedSpecified {
            get {
                return this.dateLastEditedFieldSpecified;
            }
            set {
                this.dateLastEditedFieldSpecified = value;
            }
        }

        /// <remarks/>
        public RuleAction ControlAction {
            get {
                return this.controlActionField;
            }
            set {
                this.controlActionField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ControlActionSpecified {
            get {
                return this.controlActionFieldSpecified;
            }
            set {
                this.controlActionFieldSpecified = value;
            }
        }

        /// <remarks/>
        public RuleMatchCriteria Characteristics {
            get {
                return this.characteristicsField;
            }
            set {
                this.characteristicsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CharacteristicsSpecified {
            get {
                return this.characteristicsFieldSpecified;
            }
            set {
                this.characteristicsFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<double> ChargebackPrice {
            get {
                return this.chargebackPriceField;
            }
            set {
                this.chargebackPriceField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ChargebackPriceSpecified {
            get {
                return this.chargebackPriceFieldSpecified;
            }
            set {
                this.chargebackPriceFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<RuleComparison> ChargebackPriceComparison {
            get {
                return this.chargebackPriceComparisonField;
            }
            set {
                this.chargebackPriceComparisonField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ChargebackPriceComparisonSpecified {
            get {
                return this.chargebackPriceComparisonFieldSpecified;
            }
            set {
                this.chargebackPriceComparisonFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> TotalImpressions {
            get {
                return this.totalImpressionsField;
            }
            set {
                this.totalImpressionsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TotalImpressionsSpecified {
            get {
                return this.totalImpressionsFieldSpecified;
            }
            set {
                this.totalImpressionsFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<RuleComparison> TotalImpressionsComparison {
            get {
                return this.totalImpressionsComparisonField;
            }
            set {
                this.totalImpressionsComparisonField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TotalImpressionsComparisonSpecified {
            get {
                return this.totalImpressionsComparisonFieldSpecified;
            }
            set {
                this.totalImpressionsComparisonFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> ColorImpressions {
            get {
                return this.colorImpressionsField;
            }
            set {
                this.colorImpressionsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ColorImpressionsSpecified {
            get {
                return this.colorImpressionsFieldSpecified;
            }
            set {
                this.colorImpressionsFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<RuleComparison> ColorImpressionsComparison {
            get {
                return this.colorImpressionsComparisonField;
            }
            set {
                this.colorImpressionsComparisonField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ColorImpressionsComparisonSpecified {
            get {
                return this.colorImpressionsComparisonFieldSpecified;
            }
            set {
                this.colorImpressionsComparisonFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<RuleSides> Sides {
            get {
                return this.sidesField;
            }
            set {
                this.sidesField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SidesSpecified {
            get {
                return this.sidesFieldSpecified;
            }
            set {
                this.sidesFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("SubmissionTime", IsNullable=true)]
        public RuleSubmissionTimeType[] SubmissionTime {
            get {
                return this.submissionTimeField;
            }
            set {
                this.submissionTimeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<RuleSpecified> SubmissionTimeComparison {
            get {
                return this.submissionTimeComparisonField;
            }
            set {
                this.submissionTimeComparisonField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SubmissionTimeComparisonSpecified {
            get {
                return this.submissionTimeComparisonFieldSpecified;
            }
            set {
                this.submissionTimeComparisonFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("DocumentTypes", IsNullable=true)]
        public XdmDocumentType[] DocumentTypes {
            get {
                return this.documentTypesField;
            }
            set {
                this.documentTypesField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<RuleSpecified> DocumentTypesComparison {
            get {
                return this.documentTypesComparisonField;
            }
            set {
                this.documentTypesComparisonField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DocumentTypesComparisonSpecified {
            get {
                return this.documentTypesComparisonFieldSpecified;
            }
            set {
                this.documentTypesComparisonFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string JobTypes {
            get {
                return this.jobTypesField;
            }
            set {
                this.jobTypesField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<RuleSpecified> JobTypesComparison {
            get {
                return this.jobTypesComparisonField;
            }
            set {
                this.jobTypesComparisonField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool JobTypesComparisonSpecified {
            get {
                return this.jobTypesComparisonFieldSpecified;
            }
            set {
                this.jobTypesComparisonFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> CustomerGroups {
            get {
                return this.customerGroupsField;
            }
            set {
                this.customerGroupsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CustomerGroupsSpecified {
            get {
                return this.customerGroupsFieldSpecified;
            }
            set {
                this.customerGroupsFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<RuleSpecified> CustomerGroupsComparison {
            get {
                return this.customerGroupsComparisonField;
            }
            set {
                this.customerGroupsComparisonField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CustomerGroupsComparisonSpecified {
            get {
                return this.customerGroupsComparisonFieldSpecified;
            }
            set {
                this.customerGroupsComparisonFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> QuotaTotalImpressions {
            get {
                return this.quotaTotalImpressionsField;
            }
            set {
                this.quotaTotalImpressionsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool QuotaTotalImpressionsSpecified {
            get {
                return this.quotaTotalImpressionsFieldSpecified;
            }
            set {
                this.quotaTotalImpressionsFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<RuleQuotaTypes> QuotaTotalImpressionsComparison {
            get {
                return this.quotaTotalImpressionsComparisonField;
            }
            set {
                this.quotaTotalImpressionsComparisonField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool QuotaTotalImpressionsComparisonSpecified {
            get {
                return this.quotaTotalImpressionsComparisonFieldSpecified;
            }
            set {
                this.quotaTotalImpressionsComparisonFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> QuotaColorImpressions {
            get {
                return this.quotaColorImpressionsField;
            }
            set {
                this.quotaColorImpressionsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool QuotaColorImpressionsSpecified {
            get {
                return this.quotaColorImpressionsFieldSpecified;
            }
            set {
                this.quotaColorImpressionsFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<RuleQuotaTypes> QuotaColorImpressionsComparison {
            get {
                return this.quotaColorImpressionsComparisonField;
            }
            set {
                this.quotaColorImpressionsComparisonField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool QuotaColorImpressionsComparisonSpecified {
            get {
                return this.quotaColorImpressionsComparisonFieldSpecified;
            }
            set {
                this.quotaColorImpressionsComparisonFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> QuotaPrice {
            get {
                return this.quotaPriceField;
            }
            set {
                this.quotaPriceField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool QuotaPriceSpecified {
            get {
                return this.quotaPriceFieldSpecified;
            }
            set {
                this.quotaPriceFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<RuleQuotaTypes> QuotaPriceComparison {
            get {
                return this.quotaPriceComparisonField;
            }
            set {
                this.quotaPriceComparisonField = value;
            }
        }

        /// <remarks/>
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
}
