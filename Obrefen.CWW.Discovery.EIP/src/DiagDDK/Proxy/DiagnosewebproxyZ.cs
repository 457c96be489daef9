#pragma warning disable 1591

namespace DiagDDK.Proxy {
    
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EventLog))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(JamLog))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/im/xip/dsp/cdm/device/2012/01")]
    public partial class Log {
        
        private string readInstanceIDField;
        
        private System.DateTime deviceTimeStampField;
        
        private bool deviceTimeStampFieldSpecified;
        
        private System.DateTime storedTimeStampField;
        
        private bool storedTimeStampFieldSpecified;
        
        private System.DateTime serverTimeStampField;
        
        private bool serverTimeStampFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string ReadInstanceID {
            get {
                return this.readInstanceIDField;
            }
            set {
                this.readInstanceIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public System.DateTime DeviceTimeStamp {
            get {
                return this.deviceTimeStampField;
            }
            set {
                this.deviceTimeStampField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DeviceTimeStampSpecified {
            get {
                return this.deviceTimeStampFieldSpecified;
            }
            set {
                this.deviceTimeStampFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public System.DateTime StoredTimeStamp {
            get {
                return this.storedTimeStampField;
            }
            set {
                this.storedTimeStampField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StoredTimeStampSpecified {
            get {
                return this.storedTimeStampFieldSpecified;
            }
            set {
                this.storedTimeStampFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public System.DateTime ServerTimeStamp {
            get {
                return this.serverTimeStampField;
            }
            set {
                this.serverTimeStampField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ServerTimeStampSpecified {
            get {
                return this.serverTimeStampFieldSpecified;
            }
            set {
                this.serverTimeStampFieldSpecified = value;
            }
        }
    }

    /// <remarks/>

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/im/xip/dsp/cdm/device/2012/01")]
    public partial class JamLog : Log {
        
        private string descriptionField;
        
        private string jamLogHistoryIDField;
        
        private string jamCountField;
        
        private JamLogTray[] jamLogTrayListField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string JamLogHistoryID {
            get {
                return this.jamLogHistoryIDField;
            }
            set {
                this.jamLogHistoryIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string JamCount {
            get {
                return this.jamCountField;
            }
            set {
                this.jamCountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=3)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public JamLogTray[] JamLogTrayList {
            get {
                return this.jamLogTrayListField;
            }
            set {
                this.jamLogTrayListField = value;
            }
        }
    }

    /// <remarks/>

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/im/xip/dsp/cdm/device/2012/01")]
    public partial class JamLogTray {
        
        private string jamLogTrayIDField;
        
        private string trayJamOrderIndexField;
        
        private string trayNumberField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string JamLogTrayID {
            get {
                return this.jamLogTrayIDField;
            }
            set {
                this.jamLogTrayIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string TrayJamOrderIndex {
            get {
                return this.trayJamOrderIndexField;
            }
            set {
                this.trayJamOrderIndexField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string TrayNumber {
            get {
                return this.trayNumberField;
            }
            set {
                this.trayNumberField = value;
            }
        }
    }

    /// <remarks/>

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/im/xip/dsp/cdm/device/2012/01")]
    public partial class DeviceLogList {
        
        private JamLog[] jamLogListField;
        
        private EventLog[] eventLogListField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public JamLog[] JamLogList {
            get {
                return this.jamLogListField;
            }
            set {
                this.jamLogListField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=1)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public EventLog[] EventLogList {
            get {
                return this.eventLogListField;
            }
            set {
                this.eventLogListField = value;
            }
        }
    }

    /// <remarks/>

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/im/xip/dsp/cdm/device/2012/01")]
    public partial class EventLog : Log {
        
        private string descriptionField;
        
        private EventLogPageCount[] eventLogPageCountListField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=1)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public EventLogPageCount[] EventLogPageCountList {
            get {
                return this.eventLogPageCountListField;
            }
            set {
                this.eventLogPageCountListField = value;
            }
        }
    }

    /// <remarks/>

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/im/xip/dsp/cdm/device/2012/01")]
    public partial class EventLogPageCount {
        
        private System.DateTime pageCountTimeStampField;
        
        private bool pageCountTimeStampFieldSpecified;
        
        private string pageCountValueField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public System.DateTime PageCountTimeStamp {
            get {
                return this.pageCountTimeStampField;
            }
            set {
                this.pageCountTimeStampField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PageCountTimeStampSpecified {
            get {
                return this.pageCountTimeStampFieldSpecified;
            }
            set {
                this.pageCountTimeStampFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string PageCountValue {
            get {
                return this.pageCountValueField;
            }
            set {
                this.pageCountValueField = value;
            }
        }
    }

    /// <remarks/>

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/im/xip/dsp/cdm/device/2012/01")]
    public partial class DeviceStateList {
        
        private DeviceLocation[] deviceLocationListField;
        
        private PrinterState[] printerStateListField;
        
        private FeatureState[] featureStateListField;
        
        private DeviceNVM[] deviceNVMListField;
        
        private DeviceHistogram[] faultHistogramListField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public DeviceLocation[] DeviceLocationList {
            get {
                return this.deviceLocationListField;
            }
            set {
                this.deviceLocationListField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=1)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public PrinterState[] PrinterStateList {
            get {
                return this.printerStateListField;
            }
            set {
                this.printerStateListField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=2)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public FeatureState[] FeatureStateList {
            get {
                return this.featureStateListField;
            }
            set {
                this.featureStateListField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=3)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public DeviceNVM[] DeviceNVMList {
            get {
                return this.deviceNVMListField;
            }
            set {
                this.deviceNVMListField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=4)]
        [System.Xml.Serialization.XmlArrayItemAttribute("FaultHistogram", IsNullable=false)]
        public DeviceHistogram[] FaultHistogramList {
            get {
                return this.faultHistogramListField;
            }
            set {
                this.faultHistogramListField = value;
            }
        }
    }

    /// <remarks/>

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/im/xip/dsp/cdm/device/2012/01")]
    public partial class DeviceLocation : DeviceState {
        
        private string deviceLocationDescriptionField;
        
        private string physicalPositionDescriptionField;
        
        private string physicalAddressDescriptionField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string DeviceLocationDescription {
            get {
                return this.deviceLocationDescriptionField;
            }
            set {
                this.deviceLocationDescriptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string PhysicalPositionDescription {
            get {
                return this.physicalPositionDescriptionField;
            }
            set {
                this.physicalPositionDescriptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string PhysicalAddressDescription {
            get {
                return this.physicalAddressDescriptionField;
            }
            set {
                this.physicalAddressDescriptionField = value;
            }
        }
    }

    /// <remarks/>

    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DeviceNVM))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DeviceLocation))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FeatureState))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PrinterState))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/im/xip/dsp/cdm/device/2012/01")]
    public partial class DeviceState {
        
        private string readInstanceIDField;
        
        private System.DateTime deviceTimeStampField;
        
        private bool deviceTimeStampFieldSpecified;
        
        private System.DateTime storedTimeStampField;
        
        private bool storedTimeStampFieldSpecified;
        
        private System.DateTime serverTimeStampField;
        
        private bool serverTimeStampFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string ReadInstanceID {
            get {
                return this.readInstanceIDField;
            }
            set {
                this.readInstanceIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public System.DateTime DeviceTimeStamp {
            get {
                return this.deviceTimeStampField;
            }
            set {
                this.deviceTimeStampField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DeviceTimeStampSpecified {
            get {
                return this.deviceTimeStampFieldSpecified;
            }
            set {
                this.deviceTimeStampFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public System.DateTime StoredTimeStamp {
            get {
                return this.storedTimeStampField;
            }
            set {
                this.storedTimeStampField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StoredTimeStampSpecified {
            get {
                return this.storedTimeStampFieldSpecified;
            }
            set {
                this.storedTimeStampFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public System.DateTime ServerTimeStamp {
            get {
                return this.serverTimeStampField;
            }
            set {
                this.serverTimeStampField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ServerTimeStampSpecified {
            get {
                return this.serverTimeStampFieldSpecified;
            }
            set {
                this.serverTimeStampFieldSpecified = value;
            }
        }
    }

    /// <remarks/>

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/im/xip/dsp/cdm/device/2012/01")]
    public partial class DeviceNVM : DeviceState {
        
        private string moduleSerialNumberField;
        
        private string nVMIDField;
        
        private string nVMTypeField;
        
        private string nVMDescriptionField;
        
        private string minValueField;
        
        private string maxValueField;
        
        private string moduleTypeField;
        
        private string defaultValueField;
        
        private string currentValueField;
        
        private string resolutionField;
        
        private string nVMUnitsField;
        
        private string intendedUseField;
        
        private string nVMExceptionsField;
        
        private string nVMCommentField;
        
        private string dataTypeField;
        
        private DeviceNVMETag[] deviceNVMETagListField;
        
        private DeviceNVMFolder[] deviceNVMFolderListField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string ModuleSerialNumber {
            get {
                return this.moduleSerialNumberField;
            }
            set {
                this.moduleSerialNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string NVMID {
            get {
                return this.nVMIDField;
            }
            set {
                this.nVMIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string NVMType {
            get {
                return this.nVMTypeField;
            }
            set {
                this.nVMTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string NVMDescription {
            get {
                return this.nVMDescriptionField;
            }
            set {
                this.nVMDescriptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string MinValue {
            get {
                return this.minValueField;
            }
            set {
                this.minValueField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string MaxValue {
            get {
                return this.maxValueField;
            }
            set {
                this.maxValueField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string ModuleType {
            get {
                return this.moduleTypeField;
            }
            set {
                this.moduleTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string DefaultValue {
            get {
                return this.defaultValueField;
            }
            set {
                this.defaultValueField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string CurrentValue {
            get {
                return this.currentValueField;
            }
            set {
                this.currentValueField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string Resolution {
            get {
                return this.resolutionField;
            }
            set {
                this.resolutionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string NVMUnits {
            get {
                return this.nVMUnitsField;
            }
            set {
                this.nVMUnitsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public string IntendedUse {
            get {
                return this.intendedUseField;
            }
            set {
                this.intendedUseField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public string NVMExceptions {
            get {
                return this.nVMExceptionsField;
            }
            set {
                this.nVMExceptionsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public string NVMComment {
            get {
                return this.nVMCommentField;
            }
            set {
                this.nVMCommentField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public string DataType {
            get {
                return this.dataTypeField;
            }
            set {
                this.dataTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=15)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public DeviceNVMETag[] DeviceNVMETagList {
            get {
                return this.deviceNVMETagListField;
            }
            set {
                this.deviceNVMETagListField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=16)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public DeviceNVMFolder[] DeviceNVMFolderList {
            get {
                return this.deviceNVMFolderListField;
            }
            set {
                this.deviceNVMFolderListField = value;
            }
        }
    }

    /// <remarks/>

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/im/xip/dsp/cdm/device/2012/01")]
    public partial class DeviceNVMETag {
        
        private string eTagIDField;
        
        private string eTagNameField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string ETagID {
            get {
                return this.eTagIDField;
            }
            set {
                this.eTagIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string ETagName {
            get {
                return this.eTagNameField;
            }
            set {
                this.eTagNameField = value;
            }
        }
    }

    /// <remarks/>

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/im/xip/dsp/cdm/device/2012/01")]
    public partial class DeviceNVMFolder {
        
        private string nVMFolderIDField;
        
        private string nVMFolderNameField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string NVMFolderID {
            get {
                return this.nVMFolderIDField;
            }
            set {
                this.nVMFolderIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string NVMFolderName {
            get {
                return this.nVMFolderNameField;
            }
            set {
                this.nVMFolderNameField = value;
            }
        }
    }

    /// <remarks/>

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/im/xip/dsp/cdm/device/2012/01")]
    public partial class FeatureState : DeviceState {
        
        private string featureNameField;
        
        private string serviceHostIDField;
        
        private string requestedStateField;
        
        private string enabledDefaultField;
        
        private string enabledStateField;
        
        private string serviceStatusField;
        
        private System.DateTime timeOfLastStateChangeField;
        
        private bool timeOfLastStateChangeFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string FeatureName {
            get {
                return this.featureNameField;
            }
            set {
                this.featureNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string ServiceHostID {
            get {
                return this.serviceHostIDField;
            }
            set {
                this.serviceHostIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string RequestedState {
            get {
                return this.requestedStateField;
            }
            set {
                this.requestedStateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string EnabledDefault {
            get {
                return this.enabledDefaultField;
            }
            set {
                this.enabledDefaultField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string EnabledState {
            get {
                return this.enabledStateField;
            }
            set {
                this.enabledStateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string ServiceStatus {
            get {
                return this.serviceStatusField;
            }
            set {
                this.serviceStatusField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public System.DateTime TimeOfLastStateChange {
            get {
                return this.timeOfLastStateChangeField;
            }
            set {
                this.timeOfLastStateChangeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TimeOfLastStateChangeSpecified {
            get {
                return this.timeOfLastStateChangeFieldSpecified;
            }
            set {
                this.timeOfLastStateChangeFieldSpecified = value;
            }
        }
    }

    /// <remarks/>

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/im/xip/dsp/cdm/device/2012/01")]
    public partial class PrinterState : DeviceState {
        
        private string printerStatusDescriptionField;
        
        private string printerStatusIconField;
        
        private string detectedErrorStateField;
        
        private System.DateTime lastProxyCommunicationAttemptField;
        
        private bool lastProxyCommunicationAttemptFieldSpecified;
        
        private System.DateTime lastProxyCommunicationField;
        
        private bool lastProxyCommunicationFieldSpecified;
        
        private System.DateTime timeOfLastResetField;
        
        private bool timeOfLastResetFieldSpecified;
        
        private string monthlyDeviceResetCounterField;
        
        private string extendedSuppliesStatusField;
        
        private string hostResourceDeviceStatusDescriptionField;
        
        private PrinterCapabilityState[] printerCapabilityStateField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string PrinterStatusDescription {
            get {
                return this.printerStatusDescriptionField;
            }
            set {
                this.printerStatusDescriptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string PrinterStatusIcon {
            get {
                return this.printerStatusIconField;
            }
            set {
                this.printerStatusIconField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string DetectedErrorState {
            get {
                return this.detectedErrorStateField;
            }
            set {
                this.detectedErrorStateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public System.DateTime LastProxyCommunicationAttempt {
            get {
                return this.lastProxyCommunicationAttemptField;
            }
            set {
                this.lastProxyCommunicationAttemptField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LastProxyCommunicationAttemptSpecified {
            get {
                return this.lastProxyCommunicationAttemptFieldSpecified;
            }
            set {
                this.lastProxyCommunicationAttemptFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public System.DateTime LastProxyCommunication {
            get {
                return this.lastProxyCommunicationField;
            }
            set {
                this.lastProxyCommunicationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LastProxyCommunicationSpecified {
            get {
                return this.lastProxyCommunicationFieldSpecified;
            }
            set {
                this.lastProxyCommunicationFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public System.DateTime TimeOfLastReset {
            get {
                return this.timeOfLastResetField;
            }
            set {
                this.timeOfLastResetField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TimeOfLastResetSpecified {
            get {
                return this.timeOfLastResetFieldSpecified;
            }
            set {
                this.timeOfLastResetFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string MonthlyDeviceResetCounter {
            get {
                return this.monthlyDeviceResetCounterField;
            }
            set {
                this.monthlyDeviceResetCounterField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string ExtendedSuppliesStatus {
            get {
                return this.extendedSuppliesStatusField;
            }
            set {
                this.extendedSuppliesStatusField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string HostResourceDeviceStatusDescription {
            get {
                return this.hostResourceDeviceStatusDescriptionField;
            }
            set {
                this.hostResourceDeviceStatusDescriptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PrinterCapabilityState", Order=9)]
        public PrinterCapabilityState[] PrinterCapabilityState {
            get {
                return this.printerCapabilityStateField;
            }
            set {
                this.printerCapabilityStateField = value;
            }
        }
    }

    /// <remarks/>

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/im/xip/dsp/cdm/device/2012/01")]
    public partial class PrinterCapabilityState {
        
        private string capabilityField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Capability {
            get {
                return this.capabilityField;
            }
            set {
                this.capabilityField = value;
            }
        }
    }

    /// <remarks/>

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/im/xip/dsp/cdm/device/2012/01")]
    public partial class DeviceBusinessApplicationList {
        
        private ProxyConfiguration[] proxyConfigurationListField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public ProxyConfiguration[] ProxyConfigurationList {
            get {
                return this.proxyConfigurationListField;
            }
            set {
                this.proxyConfigurationListField = value;
            }
        }
    }

    /// <remarks/>

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/im/xip/dsp/cdm/device/2012/01")]
    public partial class DeviceCommunication {
        
        private System.DateTime communicationTimeStampField;
        
        private bool communicationTimeStampFieldSpecified;
        
        private string communicationTypeField;
        
        private string communicationChannelField;
        
        private DevicePublisher publisherField;
        
        private CommunicationService communicationServiceField;
        
        private System.DateTime storedTimeStampField;
        
        private bool storedTimeStampFieldSpecified;
        
        private DeviceInstance uploadInfoField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public System.DateTime CommunicationTimeStamp {
            get {
                return this.communicationTimeStampField;
            }
            set {
                this.communicationTimeStampField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CommunicationTimeStampSpecified {
            get {
                return this.communicationTimeStampFieldSpecified;
            }
            set {
                this.communicationTimeStampFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string CommunicationType {
            get {
                return this.communicationTypeField;
            }
            set {
                this.communicationTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string CommunicationChannel {
            get {
                return this.communicationChannelField;
            }
            set {
                this.communicationChannelField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public DevicePublisher Publisher {
            get {
                return this.publisherField;
            }
            set {
                this.publisherField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public CommunicationService CommunicationService {
            get {
                return this.communicationServiceField;
            }
            set {
                this.communicationServiceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public System.DateTime StoredTimeStamp {
            get {
                return this.storedTimeStampField;
            }
            set {
                this.storedTimeStampField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StoredTimeStampSpecified {
            get {
                return this.storedTimeStampFieldSpecified;
            }
            set {
                this.storedTimeStampFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public DeviceInstance UploadInfo {
            get {
                return this.uploadInfoField;
            }
            set {
                this.uploadInfoField = value;
            }
        }
    }
}

#pragma warning restore 1591
