namespace Obrefen.GALDELOR.RemoteDeviceManagement {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/sdi/100/")]
    public class AdvancedPrinterStatusType {
        
        private PrinterServiceType[] printerServicesField;
        
        private PrinterConsoleType printerConsoleField;
        
        private PaperTrayType[] printerTraysField;
        
        private OutputBinType[] printerOutputBinsField;
        
        private FinisherSupplyType[] printerFinisherSuppliesField;
        
        private MarkerSupplyType[] printerMarkerSuppliesField;
        
        private PrinterResourceDetailType[] printerResourceDetailField;
        
        private PortableDeviceType[] portableDeviceField;
        
        private PrinterPowerUsageType printerPowerUsageField;
        
        [System.Xml.Serialization.XmlElementAttribute("printerServices", IsNullable=true)]
        public PrinterServiceType[] printerServices {
            get {
                return this.printerServicesField;
            }
            set {
                this.printerServicesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public PrinterConsoleType printerConsole {
            get {
                return this.printerConsoleField;
            }
            set {
                this.printerConsoleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("printerTrays", IsNullable=true)]
        public PaperTrayType[] printerTrays {
            get {
                return this.printerTraysField;
            }
            set {
                this.printerTraysField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("printerOutputBins", IsNullable=true)]
        public OutputBinType[] printerOutputBins {
            get {
                return this.printerOutputBinsField;
            }
            set {
                this.printerOutputBinsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("printerFinisherSupplies", IsNullable=true)]
        public FinisherSupplyType[] printerFinisherSupplies {
            get {
                return this.printerFinisherSuppliesField;
            }
            set {
                this.printerFinisherSuppliesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("printerMarkerSupplies", IsNullable=true)]
        public MarkerSupplyType[] printerMarkerSupplies {
            get {
                return this.printerMarkerSuppliesField;
            }
            set {
                this.printerMarkerSuppliesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("printerResourceDetail", IsNullable=true)]
        public PrinterResourceDetailType[] printerResourceDetail {
            get {
                return this.printerResourceDetailField;
            }
            set {
                this.printerResourceDetailField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("portableDevice", IsNullable=true)]
        public PortableDeviceType[] portableDevice {
            get {
                return this.portableDeviceField;
            }
            set {
                this.portableDeviceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public PrinterPowerUsageType printerPowerUsage {
            get {
                return this.printerPowerUsageField;
            }
            set {
                this.printerPowerUsageField = value;
            }
        }
    }
}
