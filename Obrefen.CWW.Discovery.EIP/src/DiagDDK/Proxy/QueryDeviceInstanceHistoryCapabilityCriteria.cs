namespace DiagDDK.Proxy {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/im/xip/dsp/services/managedevice-v2.0/message")]
    public class QueryDeviceInstanceHistoryCapabilityCriteria {
        
        private QueryDeviceInstanceHistorySystemCapabilityCriterion queryDeviceInstanceHistorySystemCapabilityCriterionField;
        
        private QueryDeviceInstanceHistoryPrinterConsoleCriterion queryDeviceInstanceHistoryPrinterConsoleCriterionField;
        
        private QueryDeviceInstanceHistoryPrinterResourceDetailCriterion queryDeviceInstanceHistoryPrinterResourceDetailCriterionField;
        
        private QueryDeviceInstanceHistoryLicenseCriterion queryDeviceInstanceHistoryLicenseCriterionField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public QueryDeviceInstanceHistorySystemCapabilityCriterion QueryDeviceInstanceHistorySystemCapabilityCriterion {
            get {
                return this.queryDeviceInstanceHistorySystemCapabilityCriterionField;
            }
            set {
                this.queryDeviceInstanceHistorySystemCapabilityCriterionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public QueryDeviceInstanceHistoryPrinterConsoleCriterion QueryDeviceInstanceHistoryPrinterConsoleCriterion {
            get {
                return this.queryDeviceInstanceHistoryPrinterConsoleCriterionField;
            }
            set {
                this.queryDeviceInstanceHistoryPrinterConsoleCriterionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public QueryDeviceInstanceHistoryPrinterResourceDetailCriterion QueryDeviceInstanceHistoryPrinterResourceDetailCriterion {
            get {
                return this.queryDeviceInstanceHistoryPrinterResourceDetailCriterionField;
            }
            set {
                this.queryDeviceInstanceHistoryPrinterResourceDetailCriterionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public QueryDeviceInstanceHistoryLicenseCriterion QueryDeviceInstanceHistoryLicenseCriterion {
            get {
                return this.queryDeviceInstanceHistoryLicenseCriterionField;
            }
            set {
                this.queryDeviceInstanceHistoryLicenseCriterionField = value;
            }
        }
    }
}
