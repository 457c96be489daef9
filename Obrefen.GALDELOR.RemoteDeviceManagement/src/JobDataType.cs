using System;
using System.Xml.Serialization;
using System.Xml;

namespace Obrefen.GALDELOR.RemoteDeviceManagement
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.obrefen.com/sdi/100/")]
    public class JobDataType
    {
        private string uniqueIDField;
        private string queueNameField;
        private string portNameField;
        private long jobPKField;
        private bool jobPKFieldSpecified;
        private long jobIDField;
        private bool jobIDFieldSpecified;
        private JobTypeEnum jobTypeField;
        private bool jobTypeFieldSpecified;
        private string jobSourceField;
        private JobSourceTypeEnum jobSourceTypeField;
        private bool jobSourceTypeFieldSpecified;
        private string jobUniqueIDField;
        private string userNameField;
        private string networkUserNameField;
        private string accountingUserNameField;
        private string billingUnitField;
        private int colorPageCountField;
        private bool colorPageCountFieldSpecified;
        private int bWPageCountField;
        private bool bWPageCountFieldSpecified;
        private int pageCountField;
        private bool pageCountFieldSpecified;
        private int copiesPrintedField;
        private bool copiesPrintedFieldSpecified;
        private bool isColorField;
        private bool isColorFieldSpecified;
        private bool duplexPrintField;
        private bool duplexPrintFieldSpecified;
        private long contentSizeField;
        private bool contentSizeFieldSpecified;
        private string mediaSizeField;
        private string mediaTypeField;
        private string documentNameField;
        private DocumentTypeEnum documentTypeField;
        private bool documentTypeFieldSpecified;
        private System.DateTime jobCompletionTimeField;
        private bool jobCompletionTimeFieldSpecified;
        private System.DateTime jobSubmissionTimeField;
        private bool jobSubmissionTimeFieldSpecified;
        private System.DateTime deviceJobCompletionTimeField;
        private bool deviceJobCompletionTimeFieldSpecified;
        private string printServerNameField;
        private string printServerMacAddressField;
        private string faxDestinationNumberField;
        private int faxDurationField;
        private bool faxDurationFieldSpecified;
        private string scanRecepientTypeField;
        private string scanRecepientDescriptionField;
        private string clientMachineNameField;
        private System.Nullable<int> nUpField;
        private bool nUpFieldSpecified;
        private string inputTrayIndexField;
        private System.Nullable<decimal> chargebackPriceField;
        private bool chargebackPriceFieldSpecified;
        private System.Nullable<decimal> chargebackPriceBlackField;
        private bool chargebackPriceBlackFieldSpecified;
        private System.Nullable<decimal> chargebackPriceColorField;
        private bool chargebackPriceColorFieldSpecified;
        private ColorModeEnum colorModeField;
        private bool colorModeFieldSpecified;
        private string jobTypeSelectionField;
        private string pdlTypeField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string UniqueID
        {
            get
            {
                return this.uniqueIDField;
            }
            set
            {
                this.uniqueIDField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string QueueName
        {
            get
            {
                return this.queueNameField;
            }
            set
            {
                this.queueNameField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string PortName
        {
            get
            {
                return this.portNameField;
            }
            set
            {
                this.portNameField = value;
            }
        }

        /// <remarks/>
        public long JobPK
        {
            get
            {
                return this.jobPKField;
            }
            set
            {
                this.jobPKField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool JobPKSpecified
        {
            get
            {
                return this.jobPKFieldSpecified;
            }
            set
            {
                this.jobPKFieldSpecified = value;
            }
        }

        /// <remarks/>
        public long JobID
        {
            get
            {
                return this.jobIDField;
            }
            set
            {
                this.jobIDField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool JobIDSpecified
        {
            get
            {
                return this.jobIDFieldSpecified;
            }
            set
            {
                this.jobIDFieldSpecified = value;
            }
        }

        /// <remarks/>
        public JobTypeEnum JobType
        {
            get
            {
                return this.jobTypeField;
            }
            set
            {
                this.jobTypeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool JobTypeSpecified
        {
            get
            {
                return this.jobTypeFieldSpecified;
            }
            set
            {
                this.jobTypeFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string JobSource
        {
            get
            {
                return this.jobSourceField;
            }
            set
            {
                this.jobSourceField = value;
            }
        }

        /// <remarks/>
        public JobSourceTypeEnum JobSourceType
        {
            get
            {
                return this.jobSourceTypeField;
            }
            set
            {
                this.jobSourceTypeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool JobSourceTypeSpecified
        {
            get
            {
                return this.jobSourceTypeFieldSpecified;
            }
            set
            {
                this.jobSourceTypeFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string JobUniqueID
        {
            get
            {
                return this.jobUniqueIDField;
            }
            set
            {
                this.jobUniqueIDField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string UserName
        {
            get
            {
                return this.userNameField;
            }
            set
            {
                this.userNameField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string NetworkUserName
        {
            get
            {
                return this.networkUserNameField;
            }
            set
            {
                this.networkUserNameField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string AccountingUserName
        {
            get
            {
                return this.accountingUserNameField;
            }
            set
            {
                this.accountingUserNameField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string BillingUnit
        {
            get
            {
                return this.billingUnitField;
            }
            set
            {
                this.billingUnitField = value;
            }
        }

        /// <remarks/>
        public int ColorPageCount
        {
            get
            {
                return this.colorPageCountField;
            }
            set
            {
                this.colorPageCountField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ColorPageCountSpecified
        {
            get
            {
                return this.colorPageCountFieldSpecified;
            }
            set
            {
                this.colorPageCountFieldSpecified = value;
            }
        }

        /// <remarks/>
        public int BWPageCount
        {
            get
            {
                return this.bWPageCountField;
            }
            set
            {
                this.bWPageCountField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BWPageCountSpecified
        {
            get
            {
                return this.bWPageCountFieldSpecified;
            }
            set
            {
                this.bWPageCountFieldSpecified = value;
            }
        }

        /// <remarks/>
        public int PageCount
        {
            get
            {
                return this.pageCountField;
            }
            set
            {
                this.pageCountField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PageCountSpecified
        {
            get
            {
                return this.pageCountFieldSpecified;
            }
            set
            {
                this.pageCountFieldSpecified = value;
            }
        }

        /// <remarks/>
        public int CopiesPrinted
        {
            get
            {
                return this.copiesPrintedField;
            }
            set
            {
                this.copiesPrintedField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CopiesPrintedSpecified
        {
            get
            {
                return this.copiesPrintedFieldSpecified;
            }
            set
            {
                this.copiesPrintedFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool IsColor
        {
            get
            {
                return this.isColorField;
            }
            set
            {
                this.isColorField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsColorSpecified
        {
            get
            {
                return this.isColorFieldSpecified;
            }
            set
            {
                this.isColorFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool DuplexPrint
        {
            get
            {
                return this.duplexPrintField;
            }
            set
            {
                this.duplexPrintField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DuplexPrintSpecified
        {
            get
            {
                return this.duplexPrintFieldSpecified;
            }
            set
            {
                this.duplexPrintFieldSpecified = value;
            }
        }

        /// <remarks/>
        public long ContentSize
        {
            get
            {
                return this.contentSizeField;
            }
            set
            {
                this.contentSizeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ContentSizeSpecified
        {
            get
            {
                return this.contentSizeFieldSpecified;
            }
            set
            {
                this.contentSizeFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string MediaSize
        {
            get
            {
                return this.mediaSizeField;
            }
            set
            {
                this.mediaSizeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string MediaType
        {
            get
            {
                return this.mediaTypeField;
            }
            set
            {
                this.mediaTypeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string DocumentName
        {
            get
            {
                return this.documentNameField;
            }
            set
            {
                this.documentNameField = value;
            }
        }

        /// <remarks/>
        public DocumentTypeEnum DocumentType
        {
            get
            {
                return this.documentTypeField;
            }
            set
            {
                this.documentTypeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DocumentTypeSpecified
        {
            get
            {
                return this.documentTypeFieldSpecified;
            }
            set
            {
                this.documentTypeFieldSpecified = value;
            }
        }

        /// <remarks/>
        public System.DateTime JobCompletionTime
        {
            get
            {
                return this.jobCompletionTimeField;
            }
            set
            {
                this.jobCompletionTimeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool JobCompletionTimeSpecified
        {
            get
            {
                return this.jobCompletionTimeFieldSpecified;
            }
            set
            {
                this.jobCompletionTimeFieldSpecified = value;
            }
        }

        /// <remarks/>
        public System.DateTime JobSubmissionTime
        {
            get
            {
                return this.jobSubmissionTimeField;
            }
            set
            {
                this.jobSubmissionTimeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool JobSubmissionTimeSpecified
        {
            get
            {
                return this.jobSubmissionTimeFieldSpecified;
            }
            set
            {
                this.jobSubmissionTimeFieldSpecified = value;
            }
        }

        /// <remarks/>
        public System.DateTime DeviceJobCompletionTime
        {
            get
            {
                return this.deviceJobCompletionTimeField;
            }
            set
            {
                this.deviceJobCompletionTimeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DeviceJobCompletionTimeSpecified
        {
            get
            {
                return this.deviceJobCompletionTimeFieldSpecified;
            }
            set
            {
                this.deviceJobCompletionTimeFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string PrintServerName
        {
            get
            {
                return this.printServerNameField;
            }
            set
            {
                this.printServerNameField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string PrintServerMacAddress
        {
            get
            {
                return this.printServerMacAddressField;
            }
            set
            {
                this.printServerMacAddressField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string FaxDestinationNumber
        {
            get
            {
                return this.faxDestinationNumberField;
            }
            set
            {
                this.faxDestinationNumberField = value;
            }
        }

        /// <remarks/>
        public int FaxDuration
        {
            get
            {
                return this.faxDurationField;
            }
            set
            {
                this.faxDurationField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FaxDurationSpecified
        {
            get
            {
                return this.faxDurationFieldSpecified;
            }
            set
            {
                this.faxDurationFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string ScanRecepientType
        {
            get
            {
                return this.scanRecepientTypeField;
            }
            set
            {
                this.scanRecepientTypeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string ScanRecepientDescription
        {
            get
            {
                return this.scanRecepientDescriptionField;
            }
            set
            {
                this.scanRecepientDescriptionField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string ClientMachineName
        {
            get
            {
                return this.clientMachineNameField;
            }
            set
            {
                this.clientMachineNameField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public System.Nullable<int> NUp
        {
            get
            {
                return this.nUpField;
            }
            set
            {
                this.nUpField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NUpSpecified
        {
            get
            {
                return this.nUpFieldSpecified;
            }
            set
            {
                this.nUpFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string InputTrayIndex
        {
            get
            {
                return this.inputTrayIndexField;
            }
            set
            {
                this.inputTrayIndexField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public System.Nullable<decimal> ChargebackPrice
        {
            get
            {
                return this.chargebackPriceField;
            }
            set
            {
                this.chargebackPriceField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ChargebackPriceSpecified
        {
            get
            {
                return this.chargebackPriceFieldSpecified;
            }
            set
            {
                this.chargebackPriceFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public System.Nullable<decimal> ChargebackPriceBlack
        {
            get
            {
                return this.chargebackPriceBlackField;
            }
            set
            {
                this.chargebackPriceBlackField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ChargebackPriceBlackSpecified
        {
            get
            {
                return this.chargebackPriceBlackFieldSpecified;
            }
            set
            {
                this.chargebackPriceBlackFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public System.Nullable<decimal> ChargebackPriceColor
        {
            get
            {
                return this.chargebackPriceColorField;
            }
            set
            {
                this.chargebackPriceColorField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ChargebackPriceColorSpecified
        {
            get
            {
                return this.chargebackPriceColorFieldSpecified;
            }
            set
            {
                this.chargebackPriceColorFieldSpecified = value;
            }
        }

        /// <remarks/>
        public ColorModeEnum ColorMode
        {
            get
            {
                return this.colorModeField;
            }
            set
            {
                this.colorModeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ColorModeSpecified
        {
            get
            {
                return this.colorModeFieldSpecified;
            }
            set
            {
                this.colorModeFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string JobTypeSelection
        {
            get
            {
                return this.jobTypeSelectionField;
            }
            set
            {
                this.jobTypeSelectionField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string PdlType
        {
            get
            {
                return this.pdlTypeField;
            }
            set
            {
                this.pdlTypeField = value;
            }
        }
    }
}
