namespace CaldaNex.Process.DDFF {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34283")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class MachineEvent : EntityBase<MachineEvent> {
        private string descriptionField;

        private System.DateTime timestampField;

        private uint mECounterValueField;

        private bool mECounterValueFieldSpecified;

        private MachineEventEvent eventField;

        private uint thirtyDayIQCalibrationCounterField;

        private bool thirtyDayIQCalibrationCounterFieldSpecified;

        private uint thirtyDayWatchDogTimerCounterField;

        private bool thirtyDayWatchDogTimerCounterFieldSpecified;

        private string moduleSerialNumberField;

        private string eventTypeField;

        public MachineEvent() {
            this.descriptionField = "unknown";
            this.timestampField = new System.DateTime(((long)(621356166000000000)));
            this.moduleSerialNumberField = "unknown";
            this.eventTypeField = "unknown";
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public System.DateTime Timestamp {
            get {
                return this.timestampField;
            }
            set {
                this.timestampField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public uint MECounterValue {
            get {
                return this.mECounterValueField;
            }
            set {
                this.mECounterValueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MECounterValueSpecified {
            get {
                return this.mECounterValueFieldSpecified;
            }
            set {
                this.mECounterValueFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public MachineEventEvent Event {
            get {
                return this.eventField;
            }
            set {
                this.eventField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public uint ThirtyDayIQCalibrationCounter {
            get {
                return this.thirtyDayIQCalibrationCounterField;
            }
            set {
                this.thirtyDayIQCalibrationCounterField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ThirtyDayIQCalibrationCounterSpecified {
            get {
                return this.thirtyDayIQCalibrationCounterFieldSpecified;
            }
            set {
                this.thirtyDayIQCalibrationCounterFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public uint ThirtyDayWatchDogTimerCounter {
            get {
                return this.thirtyDayWatchDogTimerCounterField;
            }
            set {
                this.thirtyDayWatchDogTimerCounterField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ThirtyDayWatchDogTimerCounterSpecified {
            get {
                return this.thirtyDayWatchDogTimerCounterFieldSpecified;
            }
            set {
                this.thirtyDayWatchDogTimerCounterFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string ModuleSerialNumber {
            get {
                return this.moduleSerialNumberField;
            }
            set {
                this.moduleSerialNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        [System.ComponentModel.DefaultValueAttribute("unknown")]
        public string EventType {
            get {
                return this.eventTypeField;
            }
            set {
                this.eventTypeField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34283")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class MachineEventEvent : EntityBase<MachineEventEvent> {
        private object itemField;
        
        private ItemChoiceType itemElementNameField;

        [System.Xml.Serialization.XmlElementAttribute("Application", typeof(string), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("AudibleAlarm", typeof(AudibleAlarmType), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("BubbleMenuCommand", typeof(BubbleMenuCommandType), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("Cancel", typeof(EmptyType), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("Eject", typeof(EjectType), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("JobCompleted", typeof(JobEventType), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("JobSetup", typeof(string), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("JobSource", typeof(JobSourceType), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("JobSubmitted", typeof(JobEventType), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("OnlineOffLine", typeof(OnlineOffLineType), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("Paper", typeof(string), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("PowerOff", typeof(EmptyType), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("PrintLine", typeof(PrintLineType), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("PrinterStateChange", typeof(string), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("Reset", typeof(EmptyType), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("Restart", typeof(EmptyType), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("ScreenCapture", typeof(string), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("Start", typeof(EmptyType), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("Startup", typeof(EmptyType), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("StatusMessageAdded", typeof(StatusMessageType), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("StatusMessageChanged", typeof(StatusMessageType), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("StatusMessageRemoved", typeof(StatusMessageType), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("Stop", typeof(EmptyType), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("Time", typeof(string), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("UserLogin", typeof(string), Order=0)]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemChoiceType ItemElementName {
            get {
                return this.itemElementNameField;
            }
            set {
                this.itemElementNameField = value;
            }
        }
    }
}
