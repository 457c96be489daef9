using System;

namespace Obrefen.GALDELOR.RemoteDeviceManagement
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.obrefen.com/sdi/100/")]
    public class PrinterAlertType
    {

        private PrinterDataContainer printerDataField;

        private string alertProfileUuidField;

        private string alertUuidField;

        private bool isUpdateField;

        private bool isAlertRemovedField;

        private bool isAlertRemovedFieldSpecified;

        private bool isTrailingThresholdMetField;

        private bool isTrailingThresholdMetFieldSpecified;

        public PrinterDataContainer printerData
        {
            get
            {
                return this.printerDataField;
            }
            set
            {
                this.printerDataField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string alertProfileUuid
        {
            get
            {
                return this.alertProfileUuidField;
            }
            set
            {
                this.alertProfileUuidField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string alertUuid
        {
            get
            {
                return this.alertUuidField;
            }
            set
            {
                this.alertUuidField = value;
            }
        }

        public bool isUpdate
        {
            get
            {
                return this.isUpdateField;
            }
            set
            {
                this.isUpdateField = value;
            }
        }

        public bool isAlertRemoved
        {
            get
            {
                return this.isAlertRemovedField;
            }
            set
            {
                this.isAlertRemovedField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isAlertRemovedSpecified
        {
            get
            {
                return this.isAlertRemovedFieldSpecified;
            }
            set
            {
                this.isAlertRemovedFieldSpecified = value;
            }
        }

        public bool isTrailingThresholdMet
        {
            get
            {
                return this.isTrailingThresholdMetField;
            }
            set
            {
                this.isTrailingThresholdMetField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isTrailingThresholdMetSpecified
        {
            get
            {
                return this.isTrailingThresholdMetFieldSpecified;
            }
            set
            {
                this.isTrailingThresholdMetFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.obrefen.com/sdi/100/")]
    public class PrinterDataContainer
    {

        private ManagementStatusEnum managementStatusField;

        private string associationIdField;

        private PrinterBaseType printerField;

        private PrinterQueue queueField;

        private AlertType[] alertField;

        private AdvancedPrinterStatusType advancedPrinterStatusField;

        private DeviceAuditLog[] auditField;

        public ManagementStatusEnum managementStatus
        {
            get
            {
                return this.managementStatusField;
            }
            set
            {
                this.managementStatusField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string associationId
        {
            get
            {
                return this.associationIdField;
            }
            set
            {
                this.associationIdField = value;
            }
        }

        public PrinterBaseType printer
        {
            get
            {
                return this.printerField;
            }
            set
            {
                this.printerField = value;
            }
        }

        public PrinterQueue queue
        {
            get
            {
                return this.queueField;
            }
            set
            {
                this.queueField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("alert", IsNullable = true)]
        public AlertType[] alert
        {
            get
            {
                return this.alertField;
            }
            set
            {
                this.alertField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public AdvancedPrinterStatusType advancedPrinterStatus
        {
            get
            {
                return this.advancedPrinterStatusField;
            }
            set
            {
                this.advancedPrinterStatusField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("audit", IsNullable = true)]
        public DeviceAuditLog[] audit
        {
            get
            {
                return this.auditField;
            }
            set
            {
                this.auditField = value;
            }
        }
    }
}
