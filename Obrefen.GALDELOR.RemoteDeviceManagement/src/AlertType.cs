namespace Obrefen.GALDELOR.RemoteDeviceManagement {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/sdi/100/")]
    public class AlertType {
        
        private long timeField;
        
        private int indexField;
        
        private int severityLevelField;
        
        private int codeField;
        
        private int subUnitField;
        
        private int subUnitIndexField;
        
        private int subUnitLocationField;
        
        private int trainingLevelField;
        
        private string descriptionField;
        
        private System.DateTime alertDateField;
        
        private System.DateTime pollDateField;
        
        public long time {
            get {
                return this.timeField;
            }
            set {
                this.timeField = value;
            }
        }
        
        public int index {
            get {
                return this.indexField;
            }
            set {
                this.indexField = value;
            }
        }
        
        public int severityLevel {
            get {
                return this.severityLevelField;
            }
            set {
                this.severityLevelField = value;
            }
        }
        
        public int code {
            get {
                return this.codeField;
            }
            set {
                this.codeField = value;
            }
        }
        
        public int subUnit {
            get {
                return this.subUnitField;
            }
            set {
                this.subUnitField = value;
            }
        }
        
        public int subUnitIndex {
            get {
                return this.subUnitIndexField;
            }
            set {
                this.subUnitIndexField = value;
            }
        }
        
        public int subUnitLocation {
            get {
                return this.subUnitLocationField;
            }
            set {
                this.subUnitLocationField = value;
            }
        }
        
        public int trainingLevel {
            get {
                return this.trainingLevelField;
            }
            set {
                this.trainingLevelField = value;
            }
        }
        
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        public System.DateTime alertDate {
            get {
                return this.alertDateField;
            }
            set {
                this.alertDateField = value;
            }
        }
        
        public System.DateTime pollDate {
            get {
                return this.pollDateField;
            }
            set {
                this.pollDateField = value;
            }
        }
    }
}
