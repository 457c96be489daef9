namespace CaldaNex.Process.DDFF {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34283")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class Alert : EntityBase<Alert> {
        
        private System.DateTime alertTimestampField;
        
        private uint aCounterValueField;
        
        private bool aCounterValueFieldSpecified;
        
        private string descriptionField;
        
        private uint trainingLevelField;
        
        private uint alertCodeField;
        
        private uint indexField;
        
        private int groupIndexField;
        
        private int locationField;
        
        private uint alertGroupField;
        
        private uint severityLevelField;
        
        private System.DateTime pollDateField;
        
        private bool pollDateFieldSpecified;
        
        private uint timeField;
        
        private bool timeFieldSpecified;

        public Alert() {
            this.alertTimestampField = new System.DateTime(((long)(621356166000000000)));
            this.descriptionField = "unknown";
            this.trainingLevelField = 2;
            this.alertCodeField = 2;
            this.indexField = 1;
            this.groupIndexField = -1;
            this.locationField = -2;
            this.alertGroupField = 2;
            this.severityLevelField = 2;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public System.DateTime AlertTimestamp {
            get {
                return this.alertTimestampField;
            }
            set {
                this.alertTimestampField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public uint ACounterValue {
            get {
                return this.aCounterValueField;
            }
            set {
                this.aCounterValueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ACounterValueSpecified {
            get {
                return this.aCounterValueFieldSpecified;
            }
            set {
                this.aCounterValueFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public uint TrainingLevel {
            get {
                return this.trainingLevelField;
            }
            set {
                this.trainingLevelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public uint AlertCode {
            get {
                return this.alertCodeField;
            }
            set {
                this.alertCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public uint Index {
            get {
                return this.indexField;
            }
            set {
                this.indexField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public int GroupIndex {
            get {
                return this.groupIndexField;
            }
            set {
                this.groupIndexField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public int Location {
            get {
                return this.locationField;
            }
            set {
                this.locationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public uint AlertGroup {
            get {
                return this.alertGroupField;
            }
            set {
                this.alertGroupField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public uint SeverityLevel {
            get {
                return this.severityLevelField;
            }
            set {
                this.severityLevelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public System.DateTime PollDate {
            get {
                return this.pollDateField;
            }
            set {
                this.pollDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PollDateSpecified {
            get {
                return this.pollDateFieldSpecified;
            }
            set {
                this.pollDateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public uint Time {
            get {
                return this.timeField;
            }
            set {
                this.timeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TimeSpecified {
            get {
                return this.timeFieldSpecified;
            }
            set {
                this.timeFieldSpecified = value;
            }
        }
    }
}
