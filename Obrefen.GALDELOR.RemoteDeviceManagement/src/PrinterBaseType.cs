namespace Obrefen.GALDELOR.RemoteDeviceManagement {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/sdi/100/")]
    public class PrinterBaseType {
        
        private PrinterIdentificationType printerIdentificationField;
        
        private PrinterInformationType printerInformationField;
        
        private PrinterBasicMeterType printerBasicMeterField;
        
        private PrinterExtendedMeterType printerExtendedMeterField;
        
        private PrinterStatusType printerStatusField;

        private PrinterServiceStatusType printerServiceStatusField;

        private PrinterDiagnosticDataType printerDiagnosticDataField;

        private PrinterCustomFieldType printerCustomFieldField;

        private SmartDeviceDataType smartDeviceField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public PrinterIdentificationType printerIdentification {
            get {
                return this.printerIdentificationField;
            }
            set {
                this.printerIdentificationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public PrinterInformationType printerInformation {
            get {
                return this.printerInformationField;
            }
            set {
                this.printerInformationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public PrinterBasicMeterType printerBasicMeter {
            get {
                return this.printerBasicMeterField;
            }
            set {
                this.printerBasicMeterField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public PrinterExtendedMeterType printerExtendedMeter {
            get {
                return this.printerExtendedMeterField;
            }
            set {
                this.printerExtendedMeterField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public PrinterStatusType printerStatus {
            get {
                return this.printerStatusField;
            }
            set {
                this.printerStatusField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public PrinterServiceStatusType printerServiceStatus
        {
            get
            {
                return this.printerServiceStatusField;
            }
            set
            {
                this.printerServiceStatusField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public PrinterDiagnosticDataType printerDiagnosticData
        {
            get
            {
                return this.printerDiagnosticDataField;
            }
            set
            {
                this.printerDiagnosticDataField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public PrinterCustomFieldType printerCustomField
        {
            get
            {
                return this.printerCustomFieldField;
            }
            set
            {
                this.printerCustomFieldField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public SmartDeviceDataType smartDevice
        {
            get
            {
                return this.smartDeviceField;
            }
            set
            {
                this.smartDeviceField = value;
            }
        }
    }
}
