using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace Obrefen.EIP.JobModelSchema {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.obrefen.com/enterprise/eipjobmodel/1")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://schemas.obrefen.com/enterprise/eipjobmodel/1", IsNullable=false)]
    public class JobInfo {
        
        private schemaVersionType schemaVersionField;
        
        private string jobIdField;
        
        private string clientIdField;
        
        private string jobNameField;
        
        private string jobTypeField;
        
        private string jobStateField;
        
        private string jobOriginatingUserNameField;
        
        private string[] jobStateReasonsField;
        
        private System.DateTime dateTimeAtCompletedField;

        private bool dateTimeAtCompletedFieldSpecified;

        private System.DateTime dateTimeAtCreationField;
        
        private CTChildJobListType childJobListField;
        
        private CTBuildJobSegmentListType buildJobSegmentListField;
        
        private CTRequiredMediaType[] requiredMediaListField;
        
        public schemaVersionType schemaVersion {
            get {
                return this.schemaVersionField;
            }
            set {
                this.schemaVersionField = value;
            }
        }
        
        public string JobId {
            get {
                return this.jobIdField;
            }
            set {
                this.jobIdField = value;
            }
        }
        
        public string ClientId {
            get {
                return this.clientIdField;
            }
            set {
                this.clientIdField = value;
            }
        }
        
        public string JobName {
            get {
                return this.jobNameField;
            }
            set {
                this.jobNameField = value;
            }
        }
        
        public string JobType {
            get {
                return this.jobTypeField;
            }
            set {
                this.jobTypeField = value;
            }
        }
        
        public string JobState {
            get {
                return this.jobStateField;
            }
            set {
                this.jobStateField = value;
            }
        }
        
        public string JobOriginatingUserName {
            get {
                return this.jobOriginatingUserNameField;
            }
            set {
                this.jobOriginatingUserNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("JobStateReasons")]
        public string[] JobStateReasons {
            get {
                return this.jobStateReasonsField;
            }
            set {
                this.jobStateReasonsField = value;
            }
        }
        
        public System.DateTime DateTimeAtCompleted {
            get {
                return this.dateTimeAtCompletedField;
            }
            set {
                this.dateTimeAtCompletedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DateTimeAtCompletedSpecified {
            get {
                return this.dateTimeAtCompletedFieldSpecified;
            }
            set {
                this.dateTimeAtCompletedFieldSpecified = value;
            }
        }
        
        public System.DateTime DateTimeAtCreation {
            get {
                return this.dateTimeAtCreationField;
            }
            set {
                this.dateTimeAtCreationField = value;
            }
        }
        
        public CTChildJobListType ChildJobList {
            get {
                return this.childJobListField;
            }
            set {
                this.childJobListField = value;
            }
        }
        
        public CTBuildJobSegmentListType BuildJobSegmentList {
            get {
                return this.buildJobSegmentListField;
            }
            set {
                this.buildJobSegmentListField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("RequiredMedia", IsNullable=false)]
        public CTRequiredMediaType[] RequiredMediaList {
            get {
                return this.requiredMediaListField;
            }
            set {
                this.requiredMediaListField = value;
            }
        }
    }
}
