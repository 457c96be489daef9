namespace Obrefen.GALDELOR.RemoteDeviceManagement {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/sdi/100/")]
    public class RuleSubmissionTimeType {
        
        private DayOfWeekCriteria startDayField;
        
        private bool startDayFieldSpecified;
        
        private int startHourField;
        
        private bool startHourFieldSpecified;
        
        private int startMinuteField;
        
        private bool startMinuteFieldSpecified;
        
        private int endHourField;
        
        private bool endHourFieldSpecified;
        
        private int endMinuteField;
        
        private bool endMinuteFieldSpecified;
        
        /// <remarks/>
        public DayOfWeekCriteria StartDay {
            get {
                return this.startDayField;
            }
            set {
                this.startDayField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StartDaySpecified {
            get {
                return this.startDayFieldSpecified;
            }
            set {
                this.startDayFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int StartHour {
            get {
                return this.startHourField;
            }
            set {
                this.startHourField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StartHourSpecified {
            get {
                return this.startHourFieldSpecified;
            }
            set {
                this.startHourFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int StartMinute {
            get {
                return this.startMinuteField;
            }
            set {
                this.startMinuteField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StartMinuteSpecified {
            get {
                return this.startMinuteFieldSpecified;
            }
            set {
                this.startMinuteFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int EndHour {
            get {
                return this.endHourField;
            }
            set {
                this.endHourField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EndHourSpecified {
            get {
                return this.endHourFieldSpecified;
            }
            set {
                this.endHourFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int EndMinute {
            get {
                return this.endMinuteField;
            }
            set {
                this.endMinuteField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EndMinuteSpecified {
            get {
                return this.endMinuteFieldSpecified;
            }
            set {
                this.endMinuteFieldSpecified = value;
            }
        }
    }
}
