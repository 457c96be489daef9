using System;
using System.Xml;
using System.Xml.Serialization;

namespace Obrefen.GALDELOR.RemoteDeviceManagement.PrintGovernance
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/gardetra/100/")]
    [System.Xml.Serialization.XmlRootAttribute("PrintGovernancePolicy", Namespace="http://www.obrefen.com/gardetra/100/", IsNullable=false)]
    [Serializable]
    public class PrintPlan
    {
        
        private string nameField;
        
        private bool enableField;
        
        private bool enableFieldSpecified;
        
        private string descriptionField;
        
        private System.DateTime dateLastEditedField;
        
        private bool dateLastEditedFieldSpecified;
        
        private PrinterRecEnum printerRecommendationField;
        
        private bool printerRecommendationFieldSpecified;
        
        private System.Nullable<PrinterRecLimitedEnum> printerRecommendationLimitField;
        
        private bool printerRecommendationLimitFieldSpecified;
        
        private System.Nullable<bool> allowModificationDuplexField;
        
        private bool allowModificationDuplexFieldSpecified;
        
        private System.Nullable<bool> allowModificationColorField;
        
        private bool allowModificationColorFieldSpecified;
        
        private System.Nullable<ChargebackCodeEnum> chargebackOptionField;
        
        private bool chargebackOptionFieldSpecified;
        
        private System.Nullable<bool> printQuotasField;
        
        private bool printQuotasFieldSpecified;
        
        private System.Nullable<int> suppressMsgCountField;
        
        private bool suppressMsgCountFieldSpecified;
        
        private System.Nullable<bool> convertToNotifyField;
        
        private bool convertToNotifyFieldSpecified;
        
        private System.Nullable<int>[] rulesIdListField;
        
        private PrinterData[] printersListField;
        
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        public bool Enable {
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
        
        public System.DateTime DateLastEdited {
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
        
        public PrinterRecEnum PrinterRecommendation {
            get {
                return this.printerRecommendationField;
            }
            set {
                this.printerRecommendationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PrinterRecommendationSpecified {
            get {
                return this.printerRecommendationFieldSpecified;
            }
            set {
                this.printerRecommendationFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<PrinterRecLimitedEnum> PrinterRecommendationLimit {
            get {
                return this.printerRecommendationLimitField;
            }
            set {
                this.printerRecommendationLimitField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PrinterRecommendationLimitSpecified {
            get {
                return this.printerRecommendationLimitFieldSpecified;
            }
            set {
                this.printerRecommendationLimitFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> AllowModificationDuplex {
            get {
                return this.allowModificationDuplexField;
            }
            set {
                this.allowModificationDuplexField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AllowModificationDuplexSpecified {
            get {
                return this.allowModificationDuplexFieldSpecified;
            }
            set {
                this.allowModificationDuplexFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> AllowModificationColor {
            get {
                return this.allowModificationColorField;
            }
            set {
                this.allowModificationColorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AllowModificationColorSpecified {
            get {
                return this.allowModificationColorFieldSpecified;
            }
            set {
                this.allowModificationColorFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<ChargebackCodeEnum> ChargebackOption {
            get {
                return this.chargebackOptionField;
            }
            set {
                this.chargebackOptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ChargebackOptionSpecified {
            get {
                return this.chargebackOptionFieldSpecified;
            }
            set {
                this.chargebackOptionFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> PrintQuotas {
            get {
                return this.printQuotasField;
            }
            set {
                this.printQuotasField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PrintQuotasSpecified {
            get {
                return this.printQuotasFieldSpecified;
            }
            set {
                this.printQuotasFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> SuppressMsgCount {
            get {
                return this.suppressMsgCountField;
            }
            set {
                this.suppressMsgCountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SuppressMsgCountSpecified {
            get {
                return this.suppressMsgCountFieldSpecified;
            }
            set {
                this.suppressMsgCountFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> ConvertToNotify {
            get {
                return this.convertToNotifyField;
            }
            set {
                this.convertToNotifyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ConvertToNotifySpecified {
            get {
                return this.convertToNotifyFieldSpecified;
            }
            set {
                this.convertToNotifyFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("RulesIdList", IsNullable=true)]
        public System.Nullable<int>[] RulesIdList {
            get {
                return this.rulesIdListField;
            }
            set {
                this.rulesIdListField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("PrintersList", IsNullable=true)]
        public PrinterData[] PrintersList {
            get {
                return this.printersListField;
            }
            set {
                this.printersListField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/gardetra/100/")]
    [Serializable]
    public class PrinterData
    {
        
        private string associationIDField;
        
        private string iPv4AddressField;
        
        private string iPv6AddressField;
        
        private string uniqueIDField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string AssociationID {
            get {
                return this.associationIDField;
            }
            set {
                this.associationIDField = value;
            }
        }
        
        public string IPv4Address {
            get {
                return this.iPv4AddressField;
            }
            set {
                this.iPv4AddressField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string IPv6Address {
            get {
                return this.iPv6AddressField;
            }
            set {
                this.iPv6AddressField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string UniqueID {
            get {
                return this.uniqueIDField;
            }
            set {
                this.uniqueIDField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/gardetra/100/")]
    [Serializable]
    public class XdmDocumentType
    {
        
        private string nameField;
        
        private System.Nullable<bool> systemTypeField;
        
        private bool systemTypeFieldSpecified;
        
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> SystemType {
            get {
                return this.systemTypeField;
            }
            set {
                this.systemTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SystemTypeSpecified {
            get {
                return this.systemTypeFieldSpecified;
            }
            set {
                this.systemTypeFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/gardetra/100/")]
    [Serializable]
    public class RuleSubmissionTimeType {
        
        private DayOfWeekCriteria startDayField;
        
        private bool startDayFieldSpecified;
        
        private int startHourField;
        
        private bool startHourFieldSpecified;
        
        private int startMinuteField;
        
        private bool startMinuteFieldSpecified;

        private int endHourField;
        
        private bool endHourFieldSpecified;
        
        private int endMinuteField;
        
        private bool endMinuteFieldSpecified;
        
        public DayOfWeekCriteria StartDay {
            get {
                return this.startDayField;
            }
            set {
                this.startDayField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StartDaySpecified {
            get {
                return this.startDayFieldSpecified;
            }
            set {
                this.startDayFieldSpecified = value;
            }
        }
        
        public int StartHour {
            get {
                return this.startHourField;
            }
            set {
                this.startHourField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StartHourSpecified {
            get {
                return this.startHourFieldSpecified;
            }
            set {
                this.startHourFieldSpecified = value;
            }
        }
        
        public int StartMinute {
            get {
                return this.startMinuteField;
            }
            set {
                this.startMinuteField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StartMinuteSpecified {
            get {
                return this.startMinuteFieldSpecified;
            }
            set {
                this.startMinuteFieldSpecified = value;
            }
        }
        
        public int EndHour {
            get {
                return this.endHourField;
            }
            set {
                this.endHourField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EndHourSpecified {
            get {
                return this.endHourFieldSpecified;
            }
            set {
                this.endHourFieldSpecified = value;
            }
        }
        
        public int EndMinute {
            get {
                return this.endMinuteField;
            }
            set {
                this.endMinuteField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EndMinuteSpecified {
            get {
                return this.endMinuteFieldSpecified;
            }
            set {
                this.endMinuteFieldSpecified = value;
            }
        }
    }
}
