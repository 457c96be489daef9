namespace DiagDDK.Proxy {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/im/xip/dsp/cdm/device/2012/01")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DiagDDK.Proxy.RelatedDevice))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DiagDDK.Proxy.DevicePublisher))]
    public partial class Device : DiagDDK.Proxy.Asset {
        
        private string deviceBrandRawField;
        
        private string deviceTimeZoneField;
        
        private string modelRawField;
        
        private string modelStandardizedField;
        
        private string serialNumberField;
        
        private string serialNumberRawField;
        
        private string mAC_IDField;
        
        private DiagDDK.Proxy.DeviceBilling deviceBillingField;
        
        private DiagDDK.Proxy.DeviceStatus[] deviceStatusListField;
        
        private DiagDDK.Proxy.DeviceEventList deviceEventListField;
        
        private DiagDDK.Proxy.DeviceUsageList deviceUsageListField;
        
        private DiagDDK.Proxy.DeviceSupply[] deviceSupplyListField;
        
        private DiagDDK.Proxy.DeviceCapabilityList deviceCapabilityListField;
        
        private DiagDDK.Proxy.DeviceConfigurationList deviceConfigurationListField;
        
        private DiagDDK.Proxy.DeviceEnvironmentList deviceEnvironmentListField;
        
        private DiagDDK.Proxy.DeviceJobList deviceJobListField;
        
        private DiagDDK.Proxy.DeviceLogList deviceLogListField;
        
        private DiagDDK.Proxy.DeviceStateList deviceStateListField;
        
        private DiagDDK.Proxy.DeviceBusinessApplicationList deviceBusinessApplicationListField;
        
        private DiagDDK.Proxy.DeviceCommunication[] deviceCommunicationListField;
        
        private string publisherTypeField;
        
        private string publisherNameField;
        
        private string publisherVersionField;
        
        private DiagDDK.Proxy.RelatedDevice[] relatedDeviceListField;
        
        private DiagDDK.Proxy.HostSystemList hostSystemListField;
        
        private string proxyGeneratedUniqueIDField;
        
        private string publisherIDField;
        
        private System.DateTime serverTimeStampField;
        
        private bool serverTimeStampFieldSpecified;
        
        private System.DateTime deviceTimeStampField;
        
        private bool deviceTimeStampFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string DeviceBrandRaw {
            get {
                return this.deviceBrandRawField;
            }
            set {
                this.deviceBrandRawField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string DeviceTimeZone {
            get {
                return this.deviceTimeZoneField;
            }
            set {
                this.deviceTimeZoneField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string ModelRaw {
            get {
                return this.modelRawField;
            }
            set {
                this.modelRawField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string ModelStandardized {
            get {
                return this.modelStandardizedField;
            }
            set {
                this.modelStandardizedField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 4)]
        public string SerialNumber {
            get {
                return this.serialNumberField;
            }
            set {
                this.serialNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string SerialNumberRaw {
            get {
                return this.serialNumberRawField;
            }
            set {
                this.serialNumberRawField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string MAC_ID {
            get {
                return this.mAC_IDField;
            }
            set {
                this.mAC_IDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public DiagDDK.Proxy.DeviceBilling DeviceBilling {
            get {
                return this.deviceBillingField;
            }
            set {
                this.deviceBillingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=8)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public DiagDDK.Proxy.DeviceStatus[] DeviceStatusList {
            get {
                return this.deviceStatusListField;
            }
            set {
                this.deviceStatusListField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public DiagDDK.Proxy.DeviceEventList DeviceEventList {
            get {
                return this.deviceEventListField;
            }
            set {
                this.deviceEventListField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public DiagDDK.Proxy.DeviceUsageList DeviceUsageList {
            get {
                return this.deviceUsageListField;
            }
            set {
                this.deviceUsageListField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=11)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public DiagDDK.Proxy.DeviceSupply[] DeviceSupplyList {
            get {
                return this.deviceSupplyListField;
            }
            set {
                this.deviceSupplyListField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public DiagDDK.Proxy.DeviceCapabilityList DeviceCapabilityList {
            get {
                return this.deviceCapabilityListField;
            }
            set {
                this.deviceCapabilityListField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public DiagDDK.Proxy.DeviceConfigurationList DeviceConfigurationList {
            get {
                return this.deviceConfigurationListField;
            }
            set {
                this.deviceConfigurationListField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public DiagDDK.Proxy.DeviceEnvironmentList DeviceEnvironmentList {
            get {
                return this.deviceEnvironmentListField;
            }
            set {
                this.deviceEnvironmentListField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public DiagDDK.Proxy.DeviceJobList DeviceJobList {
            get {
                return this.deviceJobListField;
            }
            set {
                this.deviceJobListField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public DiagDDK.Proxy.DeviceLogList DeviceLogList {
            get {
                return this.deviceLogListField;
            }
            set {
                this.deviceLogListField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public DiagDDK.Proxy.DeviceStateList DeviceStateList {
            get {
                return this.deviceStateListField;
            }
            set {
                this.deviceStateListField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public DiagDDK.Proxy.DeviceBusinessApplicationList DeviceBusinessApplicationList {
            get {
                return this.deviceBusinessApplicationListField;
            }
            set {
                this.deviceBusinessApplicationListField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=19)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public DiagDDK.Proxy.DeviceCommunication[] DeviceCommunicationList {
            get {
                return this.deviceCommunicationListField;
            }
            set {
                this.deviceCommunicationListField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=20)]
        public string PublisherType {
            get {
                return this.publisherTypeField;
            }
            set {
                this.publisherTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=21)]
        public string PublisherName {
            get {
                return this.publisherNameField;
            }
            set {
                this.publisherNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=22)]
        public string PublisherVersion {
            get {
                return this.publisherVersionField;
            }
            set {
                this.publisherVersionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=23)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public DiagDDK.Proxy.RelatedDevice[] RelatedDeviceList {
            get {
                return this.relatedDeviceListField;
            }
            set {
                this.relatedDeviceListField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=24)]
        public DiagDDK.Proxy.HostSystemList HostSystemList {
            get {
                return this.hostSystemListField;
            }
            set {
                this.hostSystemListField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=25)]
        public string ProxyGeneratedUniqueID {
            get {
                return this.proxyGeneratedUniqueIDField;
            }
            set {
                this.proxyGeneratedUniqueIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=26)]
        public string PublisherID {
            get {
                return this.publisherIDField;
            }
            set {
                this.publisherIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=27)]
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=28)]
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
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/im/xip/dsp/cdm/device/2012/01")]
    public partial class DeviceBilling {
        
        private string billingConfigurationNameField;
        
        private string billingConfigurationValueField;
        
        private string marketRegionNameField;
        
        private string marketRegionValueField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string BillingConfigurationName {
            get {
                return this.billingConfigurationNameField;
            }
            set {
                this.billingConfigurationNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string BillingConfigurationValue {
            get {
                return this.billingConfigurationValueField;
            }
            set {
                this.billingConfigurationValueField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string MarketRegionName {
            get {
                return this.marketRegionNameField;
            }
            set {
                this.marketRegionNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string MarketRegionValue {
            get {
                return this.marketRegionValueField;
            }
            set {
                this.marketRegionValueField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/im/xip/dsp/cdm/device/2012/01")]
    public partial class DeviceStatus {
        
        private string statusField;
        
        private System.DateTime statusDateField;
        
        private string statusTypeCodeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public System.DateTime StatusDate {
            get {
                return this.statusDateField;
            }
            set {
                this.statusDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string StatusTypeCode {
            get {
                return this.statusTypeCodeField;
            }
            set {
                this.statusTypeCodeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/im/xip/dsp/cdm/device/2012/01")]
    public partial class DeviceEventList {
        
        private DeviceEvent[] deviceEventField;
        
        private SupplyChangeOut[] supplyChangeOutListField;
        
        private DeviceAlert[] deviceAlertListField;
        
        private DeviceFault[] deviceFaultListField;
        
        private DiagDDK.Proxy.DeviceLockOut[] deviceLockOutListField;
        
        private DiagDDK.Proxy.MachineEvent[] machineEventListField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("DeviceEvent", Order=0)]
        public DeviceEvent[] DeviceEvent {
            get {
                return this.deviceEventField;
            }
            set {
                this.deviceEventField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=1)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public SupplyChangeOut[] SupplyChangeOutList {
            get {
                return this.supplyChangeOutListField;
            }
            set {
                this.supplyChangeOutListField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=2)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public DeviceAlert[] DeviceAlertList {
            get {
                return this.deviceAlertListField;
            }
            set {
                this.deviceAlertListField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=3)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public DeviceFault[] DeviceFaultList {
            get {
                return this.deviceFaultListField;
            }
            set {
                this.deviceFaultListField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=4)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public DiagDDK.Proxy.DeviceLockOut[] DeviceLockOutList {
            get {
                return this.deviceLockOutListField;
            }
            set {
                this.deviceLockOutListField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=5)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public DiagDDK.Proxy.MachineEvent[] MachineEventList {
            get {
                return this.machineEventListField;
            }
            set {
                this.machineEventListField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/im/xip/dsp/cdm/device/2012/01")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DiagDDK.Proxy.MachineEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DiagDDK.Proxy.DeviceLockOut))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DiagDDK.Proxy.DeviceFault))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DiagDDK.Proxy.DeviceAlert))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DiagDDK.Proxy.SupplyChangeOut))]
    public partial class DeviceEvent {
        
        private string eventField;
        
        private System.DateTime eventDateField;
        
        private bool eventDateFieldSpecified;
        
        private string eventTypeCodeField;
        
        private DevicePublisher eventPublisherField;
        
        private string eventClassField;
        
        private string eventSourceField;
        
        private string readInstanceIDField;
        
        private System.DateTime deviceTimeStampField;
        
        private bool deviceTimeStampFieldSpecified;
        
        private System.DateTime storedTimeStampField;
        
        private bool storedTimeStampFieldSpecified;
        
        private System.DateTime serverTimeStampField;
        
        private bool serverTimeStampFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Event {
            get {
                return this.eventField;
            }
            set {
                this.eventField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public System.DateTime EventDate {
            get {
                return this.eventDateField;
            }
            set {
                this.eventDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EventDateSpecified {
            get {
                return this.eventDateFieldSpecified;
            }
            set {
                this.eventDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string EventTypeCode {
            get {
                return this.eventTypeCodeField;
            }
            set {
                this.eventTypeCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public DiagDDK.Proxy.DevicePublisher EventPublisher {
            get {
                return this.eventPublisherField;
            }
            set {
                this.eventPublisherField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string EventClass {
            get {
                return this.eventClassField;
            }
            set {
                this.eventClassField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string EventSource {
            get {
                return this.eventSourceField;
            }
            set {
                this.eventSourceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string ReadInstanceID {
            get {
                return this.readInstanceIDField;
            }
            set {
                this.readInstanceIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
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
    public partial class DevicePublisher : DiagDDK.Proxy.Device {
        
        private string softwareTypeField;
        
        private string softwareIDField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string SoftwareType {
            get {
                return this.softwareTypeField;
            }
            set {
                this.softwareTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string SoftwareID {
            get {
                return this.softwareIDField;
            }
            set {
                this.softwareIDField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/im/xip/dsp/cdm/device/2012/01")]
    public partial class MachineEvent : DiagDDK.Proxy.DeviceEvent {
        
        private string machineEventDescriptionField;
        
        private string machineEventCounterField;
        
        private string watchDogTimerField;
        
        private string iQCalibrationCounterField;
        
        private string moduleSerialNumberField;
        
        private DiagDDK.Proxy.MachineEventItem[] machineEventItemField;
        
        private string eventTypeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string MachineEventDescription {
            get {
                return this.machineEventDescriptionField;
            }
            set {
                this.machineEventDescriptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string MachineEventCounter {
            get {
                return this.machineEventCounterField;
            }
            set {
                this.machineEventCounterField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string WatchDogTimer {
            get {
                return this.watchDogTimerField;
            }
            set {
                this.watchDogTimerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string IQCalibrationCounter {
            get {
                return this.iQCalibrationCounterField;
            }
            set {
                this.iQCalibrationCounterField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string ModuleSerialNumber {
            get {
                return this.moduleSerialNumberField;
            }
            set {
                this.moduleSerialNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("MachineEventItem", Order=5)]
        public DiagDDK.Proxy.MachineEventItem[] MachineEventItem {
            get {
                return this.machineEventItemField;
            }
            set {
                this.machineEventItemField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string EventType {
            get {
                return this.eventTypeField;
            }
            set {
                this.eventTypeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/im/xip/dsp/cdm/device/2012/01")]
    public partial class MachineEventItem {
        
        private string machineEventItemIDField;
        
        private string machineEventItemNameField;
        
        private string machineEventItemValueField;
        
        private DiagDDK.Proxy.MachineEventItem parentMachineEventItemField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string MachineEventItemID {
            get {
                return this.machineEventItemIDField;
            }
            set {
                this.machineEventItemIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string MachineEventItemName {
            get {
                return this.machineEventItemNameField;
            }
            set {
                this.machineEventItemNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string MachineEventItemValue {
            get {
                return this.machineEventItemValueField;
            }
            set {
                this.machineEventItemValueField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public DiagDDK.Proxy.MachineEventItem ParentMachineEventItem {
            get {
                return this.parentMachineEventItemField;
            }
            set {
                this.parentMachineEventItemField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/im/xip/dsp/cdm/device/2012/01")]
    public partial class DeviceLockOut : DiagDDK.Proxy.DeviceEvent {
        
        private string lockedOutIndicatorField;
        
        private System.DateTime lockedOutDateField;
        
        private bool lockedOutDateFieldSpecified;
        
        private string lockOutDescriptionField;
        
        private string lockedOutByField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string LockedOutIndicator {
            get {
                return this.lockedOutIndicatorField;
            }
            set {
                this.lockedOutIndicatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public System.DateTime LockedOutDate {
            get {
                return this.lockedOutDateField;
            }
            set {
                this.lockedOutDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LockedOutDateSpecified {
            get {
                return this.lockedOutDateFieldSpecified;
            }
            set {
                this.lockedOutDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string LockOutDescription {
            get {
                return this.lockOutDescriptionField;
            }
            set {
                this.lockOutDescriptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string LockedOutBy {
            get {
                return this.lockedOutByField;
            }
            set {
                this.lockedOutByField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/im/xip/dsp/cdm/device/2012/01")]
    public partial class DeviceFault : DiagDDK.Proxy.DeviceEvent {
        
        private string deviceFaultCodeField;
        
        private string faultIDField;
        
        private string faultDescriptionField;
        
        private string faultCounterValueField;
        
        private string moduleSerialNumberField;
        
        private string diagnosticModeField;
        
        private string moduleNameField;
        
        private string moduleFaultMeterField;
        
        private string faultTypeField;
        
        private string primaryFaultIndField;
        
        private DiagDDK.Proxy.FaultStockProperties[] faultStockPropertiesListField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string DeviceFaultCode {
            get {
                return this.deviceFaultCodeField;
            }
            set {
                this.deviceFaultCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string FaultID {
            get {
                return this.faultIDField;
            }
            set {
                this.faultIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string FaultDescription {
            get {
                return this.faultDescriptionField;
            }
            set {
                this.faultDescriptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string FaultCounterValue {
            get {
                return this.faultCounterValueField;
            }
            set {
                this.faultCounterValueField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string ModuleSerialNumber {
            get {
                return this.moduleSerialNumberField;
            }
            set {
                this.moduleSerialNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string DiagnosticMode {
            get {
                return this.diagnosticModeField;
            }
            set {
                this.diagnosticModeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string ModuleName {
            get {
                return this.moduleNameField;
            }
            set {
                this.moduleNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string ModuleFaultMeter {
            get {
                return this.moduleFaultMeterField;
            }
            set {
                this.moduleFaultMeterField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string FaultType {
            get {
                return this.faultTypeField;
            }
            set {
                this.faultTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string PrimaryFaultInd {
            get {
                return this.primaryFaultIndField;
            }
            set {
                this.primaryFaultIndField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=10)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public DiagDDK.Proxy.FaultStockProperties[] FaultStockPropertiesList {
            get {
                return this.faultStockPropertiesListField;
            }
            set {
                this.faultStockPropertiesListField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/im/xip/dsp/cdm/device/2012/01")]
    public partial class FaultStockProperties {
        
        private string stockTypeField;
        
        private string coatingTypeField;
        
        private string mediaWeightField;
        
        private string mediaWidthField;
        
        private string mediaHeightField;
        
        private string mediaDrilledIndField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string StockType {
            get {
                return this.stockTypeField;
            }
            set {
                this.stockTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string CoatingType {
            get {
                return this.coatingTypeField;
            }
            set {
                this.coatingTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string MediaWeight {
            get {
                return this.mediaWeightField;
            }
            set {
                this.mediaWeightField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string MediaWidth {
            get {
                return this.mediaWidthField;
            }
            set {
                this.mediaWidthField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string MediaHeight {
            get {
                return this.mediaHeightField;
            }
            set {
                this.mediaHeightField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string MediaDrilledInd {
            get {
                return this.mediaDrilledIndField;
            }
            set {
                this.mediaDrilledIndField = value;
            }
        }
    }
}
