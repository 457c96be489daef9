namespace Obrefen.GALDELOR.RemoteDeviceManagement {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/sdi/100/")]
    public class CommandStatusType {
        
        private string commandIdField;
        
        private CommandStatusDesc statusDescField;
        
        private string messageField;
        
        private System.DateTime timeStartedField;
        
        private bool timeStartedFieldSpecified;
        
        private System.DateTime timeFinishedField;
        
        private bool timeFinishedFieldSpecified;

        public string commandId {
            get {
                return this.commandIdField;
            }
            set {
                this.commandIdField = value;
            }
        }
        
        public CommandStatusDesc statusDesc {
            get {
                return this.statusDescField;
            }
            set {
                this.statusDescField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string message {
            get {
                return this.messageField;
            }
            set {
                this.messageField = value;
            }
        }
        
        public System.DateTime timeStarted {
            get {
                return this.timeStartedField;
            }
            set {
                this.timeStartedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool timeStartedSpecified {
            get {
                return this.timeStartedFieldSpecified;
            }
            set {
                this.timeStartedFieldSpecified = value;
            }
        }
        
        public System.DateTime timeFinished {
            get {
                return this.timeFinishedField;
            }
            set {
                this.timeFinishedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool timeFinishedSpecified {
            get {
                return this.timeFinishedFieldSpecified;
            }
            set {
                this.timeFinishedFieldSpecified = value;
            }
        }
    }
}
