namespace Obrefen.GALDELOR.RemoteDeviceManagement {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/sdi/100/")]
    public class PrinterCustomFieldType {
        
        private string custom1Field;
        
        private string custom1NameField;
        
        private string custom2Field;
        
        private string custom2NameField;
        
        private string custom3Field;
        
        private string custom3NameField;
        
        private string custom4Field;
        
        private string custom4NameField;
        
        private string custom5Field;
        
        private string custom5NameField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string custom1 {
            get {
                return this.custom1Field;
            }
            set {
                this.custom1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string custom1Name {
            get {
                return this.custom1NameField;
            }
            set {
                this.custom1NameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string custom2 {
            get {
                return this.custom2Field;
            }
            set {
                this.custom2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string custom2Name {
            get {
                return this.custom2NameField;
            }
            set {
                this.custom2NameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string custom3 {
            get {
                return this.custom3Field;
            }
            set {
                this.custom3Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string custom3Name {
            get {
                return this.custom3NameField;
            }
            set {
                this.custom3NameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string custom4 {
            get {
                return this.custom4Field;
            }
            set {
                this.custom4Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string custom4Name {
            get {
                return this.custom4NameField;
            }
            set {
                this.custom4NameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string custom5 {
            get {
                return this.custom5Field;
            }
            set {
                this.custom5Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string custom5Name {
            get {
                return this.custom5NameField;
            }
            set {
                this.custom5NameField = value;
            }
        }
    }
}
