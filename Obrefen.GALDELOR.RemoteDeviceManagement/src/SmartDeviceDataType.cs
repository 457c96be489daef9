namespace Obrefen.GALDELOR.RemoteDeviceManagement {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/sdi/100/")]
    public class SmartDeviceDataType {
        
        private string smartDeviceIDField;
        
        private string smartDeviceSerialNumberField;
        
        private string descriptionField;
        
        private SmartDeviceTypeEnum? smartDeviceManagementTypeField;
        
        private bool smartDeviceManagementTypeFieldSpecified;
        
        private string softwareVersionField;
        
        private string alertProfileVersionField;
        
        private string configSettingVersionField;
        
        private string smartDeviceCellularSerialNumberField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string SmartDeviceID {
            get {
                return this.smartDeviceIDField;
            }
            set {
                this.smartDeviceIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string SmartDeviceSerialNumber {
            get {
                return this.smartDeviceSerialNumberField;
            }
            set {
                this.smartDeviceSerialNumberField = value;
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
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public SmartDeviceTypeEnum? SmartDeviceManagementType {
            get {
                return this.smartDeviceManagementTypeField;
            }
            set {
                this.smartDeviceManagementTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SmartDeviceManagementTypeSpecified {
            get {
                return this.smartDeviceManagementTypeFieldSpecified;
            }
            set {
                this.smartDeviceManagementTypeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string SoftwareVersion {
            get {
                return this.softwareVersionField;
            }
            set {
                this.softwareVersionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string AlertProfileVersion {
            get {
                return this.alertProfileVersionField;
            }
            set {
                this.alertProfileVersionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ConfigSettingVersion {
            get {
                return this.configSettingVersionField;
            }
            set {
                this.configSettingVersionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string SmartDeviceCellularSerialNumber {
            get {
                return this.smartDeviceCellularSerialNumberField;
            }
            set {
                this.smartDeviceCellularSerialNumberField = value;
            }
        }
    }
}
