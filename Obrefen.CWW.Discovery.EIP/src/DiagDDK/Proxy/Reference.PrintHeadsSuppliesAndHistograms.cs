namespace DiagDDK.Proxy {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/im/xip/dsp/cdm/device/2012/01")]
    public partial class DevicePrintHead : DeviceUsage {
        
        private string devicePrintHeadIDField;
        
        private string printHeadNameField;
        
        private string chronicJetFlagField;
        
        private string installationImpressionsField;
        
        private System.DateTime installationDateField;
        
        private bool installationDateFieldSpecified;
        
        private DevicePrintHeadJet[] devicePrintHeadJetListField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string DevicePrintHeadID {
            get {
                return this.devicePrintHeadIDField;
            }
            set {
                this.devicePrintHeadIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string PrintHeadName {
            get {
                return this.printHeadNameField;
            }
            set {
                this.printHeadNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string ChronicJetFlag {
            get {
                return this.chronicJetFlagField;
            }
            set {
                this.chronicJetFlagField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string InstallationImpressions {
            get {
                return this.installationImpressionsField;
            }
            set {
                this.installationImpressionsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public System.DateTime InstallationDate {
            get {
                return this.installationDateField;
            }
            set {
                this.installationDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool InstallationDateSpecified {
            get {
                return this.installationDateFieldSpecified;
            }
            set {
                this.installationDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=5)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public DevicePrintHeadJet[] DevicePrintHeadJetList {
            get {
                return this.devicePrintHeadJetListField;
            }
            set {
                this.devicePrintHeadJetListField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/im/xip/dsp/cdm/device/2012/01")]
    public partial class DevicePrintHeadJet {
        
        private string printHeadJetIDField;
        
        private string jetNumberField;
        
        private string jetConditionTypeField;
        
        private string jetColorCodeField;
        
        private string cleanTypeCodeField;
        
        private string jetImpressionsField;
        
        private System.DateTime printHeadJetTimeStampField;
        
        private bool printHeadJetTimeStampFieldSpecified;
        
        private System.DateTime deviceTimeStampField;
        
        private bool deviceTimeStampFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string PrintHeadJetID {
            get {
                return this.printHeadJetIDField;
            }
            set {
                this.printHeadJetIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string JetNumber {
            get {
                return this.jetNumberField;
            }
            set {
                this.jetNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string JetConditionType {
            get {
                return this.jetConditionTypeField;
            }
            set {
                this.jetConditionTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string JetColorCode {
            get {
                return this.jetColorCodeField;
            }
            set {
                this.jetColorCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string CleanTypeCode {
            get {
                return this.cleanTypeCodeField;
            }
            set {
                this.cleanTypeCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string JetImpressions {
            get {
                return this.jetImpressionsField;
            }
            set {
                this.jetImpressionsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public System.DateTime PrintHeadJetTimeStamp {
            get {
                return this.printHeadJetTimeStampField;
            }
            set {
                this.printHeadJetTimeStampField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PrintHeadJetTimeStampSpecified {
            get {
                return this.printHeadJetTimeStampFieldSpecified;
            }
            set {
                this.printHeadJetTimeStampFieldSpecified = value;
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
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/im/xip/dsp/cdm/device/2012/01")]
    public partial class Productivity : DeviceUsage {
        
        private string productivityCounterNameField;
        
        private string productivityCounterValueField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string ProductivityCounterName {
            get {
                return this.productivityCounterNameField;
            }
            set {
                this.productivityCounterNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string ProductivityCounterValue {
            get {
                return this.productivityCounterValueField;
            }
            set {
                this.productivityCounterValueField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/im/xip/dsp/cdm/device/2012/01")]
    public partial class DevicePaperTrayLevel : DeviceUsage {
        
        private string paperTrayNameField;
        
        private string maxCapacityField;
        
        private string mediaTypeField;
        
        private string capacityUnitField;
        
        private string isCoatedField;
        
        private string currentMediaInstalledField;
        
        private string isOverHeadProjectorField;
        
        private string mediaCurrentLevelField;
        
        private string mediaWeightField;
        
        private string mediaColorField;
        
        private string mediaUnitField;
        
        private string paperTypeField;
        
        private string paperLevelEnumField;
        
        private string customPaperFeedDimField;
        
        private string customPaperFeedDimUnitsField;
        
        private string customPaperCrossFeedDimField;
        
        private string currentMediaSizeInstalledField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string PaperTrayName {
            get {
                return this.paperTrayNameField;
            }
            set {
                this.paperTrayNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string MaxCapacity {
            get {
                return this.maxCapacityField;
            }
            set {
                this.maxCapacityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string MediaType {
            get {
                return this.mediaTypeField;
            }
            set {
                this.mediaTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string CapacityUnit {
            get {
                return this.capacityUnitField;
            }
            set {
                this.capacityUnitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string IsCoated {
            get {
                return this.isCoatedField;
            }
            set {
                this.isCoatedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string CurrentMediaInstalled {
            get {
                return this.currentMediaInstalledField;
            }
            set {
                this.currentMediaInstalledField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string IsOverHeadProjector {
            get {
                return this.isOverHeadProjectorField;
            }
            set {
                this.isOverHeadProjectorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string MediaCurrentLevel {
            get {
                return this.mediaCurrentLevelField;
            }
            set {
                this.mediaCurrentLevelField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string MediaWeight {
            get {
                return this.mediaWeightField;
            }
            set {
                this.mediaWeightField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string MediaColor {
            get {
                return this.mediaColorField;
            }
            set {
                this.mediaColorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string MediaUnit {
            get {
                return this.mediaUnitField;
            }
            set {
                this.mediaUnitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public string PaperType {
            get {
                return this.paperTypeField;
            }
            set {
                this.paperTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public string PaperLevelEnum {
            get {
                return this.paperLevelEnumField;
            }
            set {
                this.paperLevelEnumField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public string CustomPaperFeedDim {
            get {
                return this.customPaperFeedDimField;
            }
            set {
                this.customPaperFeedDimField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public string CustomPaperFeedDimUnits {
            get {
                return this.customPaperFeedDimUnitsField;
            }
            set {
                this.customPaperFeedDimUnitsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public string CustomPaperCrossFeedDim {
            get {
                return this.customPaperCrossFeedDimField;
            }
            set {
                this.customPaperCrossFeedDimField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public string CurrentMediaSizeInstalled {
            get {
                return this.currentMediaSizeInstalledField;
            }
            set {
                this.currentMediaSizeInstalledField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/im/xip/dsp/cdm/device/2012/01")]
    public partial class DeviceOutputBinLevel : DeviceUsage {
        
        private string outputBinTypeDescriptionField;
        
        private string outputBinDescriptionField;
        
        private string maxCapacityField;
        
        private string remainingCapacityField;
        
        private string paperLevelField;
        
        private string paperLevelEnumField;
        
        private string unitOfMeasureDescriptionField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string OutputBinTypeDescription {
            get {
                return this.outputBinTypeDescriptionField;
            }
            set {
                this.outputBinTypeDescriptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string OutputBinDescription {
            get {
                return this.outputBinDescriptionField;
            }
            set {
                this.outputBinDescriptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string MaxCapacity {
            get {
                return this.maxCapacityField;
            }
            set {
                this.maxCapacityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string RemainingCapacity {
            get {
                return this.remainingCapacityField;
            }
            set {
                this.remainingCapacityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string PaperLevel {
            get {
                return this.paperLevelField;
            }
            set {
                this.paperLevelField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string PaperLevelEnum {
            get {
                return this.paperLevelEnumField;
            }
            set {
                this.paperLevelEnumField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string UnitOfMeasureDescription {
            get {
                return this.unitOfMeasureDescriptionField;
            }
            set {
                this.unitOfMeasureDescriptionField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/im/xip/dsp/cdm/device/2012/01")]
    public partial class FinisherSupply : DeviceUsage {
        
        private string supplyTypeIDField;
        
        private string finisherSupplyDescriptionField;
        
        private string maxCapacityField;
        
        private string currentLevelField;
        
        private string supplyClassDescriptionField;
        
        private string supplyTypeDescriptionField;
        
        private string unitOfMeasureField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string SupplyTypeID {
            get {
                return this.supplyTypeIDField;
            }
            set {
                this.supplyTypeIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string FinisherSupplyDescription {
            get {
                return this.finisherSupplyDescriptionField;
            }
            set {
                this.finisherSupplyDescriptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string MaxCapacity {
            get {
                return this.maxCapacityField;
            }
            set {
                this.maxCapacityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string CurrentLevel {
            get {
                return this.currentLevelField;
            }
            set {
                this.currentLevelField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string SupplyClassDescription {
            get {
                return this.supplyClassDescriptionField;
            }
            set {
                this.supplyClassDescriptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string SupplyTypeDescription {
            get {
                return this.supplyTypeDescriptionField;
            }
            set {
                this.supplyTypeDescriptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string UnitOfMeasure {
            get {
                return this.unitOfMeasureField;
            }
            set {
                this.unitOfMeasureField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/im/xip/dsp/cdm/device/2012/01")]
    public partial class DeviceSupply : DeviceUsage {
        
        private string currentLevelField;
        
        private string currentLevelUnitOfMeasureField;
        
        private System.DateTime lastInstallationDateField;
        
        private bool lastInstallationDateFieldSpecified;
        
        private string lifeTimeUsageField;
        
        private string lifeTimeUsageUnitOfMeasureField;
        
        private string lifeTimeUsageUnitOfMeasureDescriptionField;
        
        private string maximumCapacityField;
        
        private string supplyColorField;
        
        private string supplyColorantIndexField;
        
        private string supplyDescriptionField;
        
        private string supplyIndexField;
        
        private string supplyMarkerIndexField;
        
        private string supplyTypeField;
        
        private string supplyTypeIDField;
        
        private DeviceSupplyUsageCalculated deviceSupplyUsageCalculatedField;
        
        private string supplyPositionField;
        
        private string supplyTypeDerivedField;
        
        private string supplyTypeContextField;
        
        private string supplyTypeDetailField;
        
        private string supplyEnginePositionField;
        
        private string lifeTimeUsageCapacityField;
        
        private string drumCyclesSinceCRUInstallField;
        
        private string markerSerialNumberField;
        
        private string supplySerialNumberField;
        
        private string publisherIDField;
        
        private string publisherNameField;
        
        private string publisherTypeField;
        
        private string publisherVersionField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string CurrentLevel {
            get {
                return this.currentLevelField;
            }
            set {
                this.currentLevelField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string CurrentLevelUnitOfMeasure {
            get {
                return this.currentLevelUnitOfMeasureField;
            }
            set {
                this.currentLevelUnitOfMeasureField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public System.DateTime LastInstallationDate {
            get {
                return this.lastInstallationDateField;
            }
            set {
                this.lastInstallationDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LastInstallationDateSpecified {
            get {
                return this.lastInstallationDateFieldSpecified;
            }
            set {
                this.lastInstallationDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string LifeTimeUsage {
            get {
                return this.lifeTimeUsageField;
            }
            set {
                this.lifeTimeUsageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string LifeTimeUsageUnitOfMeasure {
            get {
                return this.lifeTimeUsageUnitOfMeasureField;
            }
            set {
                this.lifeTimeUsageUnitOfMeasureField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string LifeTimeUsageUnitOfMeasureDescription {
            get {
                return this.lifeTimeUsageUnitOfMeasureDescriptionField;
            }
            set {
                this.lifeTimeUsageUnitOfMeasureDescriptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string MaximumCapacity {
            get {
                return this.maximumCapacityField;
            }
            set {
                this.maximumCapacityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string SupplyColor {
            get {
                return this.supplyColorField;
            }
            set {
                this.supplyColorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string SupplyColorantIndex {
            get {
                return this.supplyColorantIndexField;
            }
            set {
                this.supplyColorantIndexField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string SupplyDescription {
            get {
                return this.supplyDescriptionField;
            }
            set {
                this.supplyDescriptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string SupplyIndex {
            get {
                return this.supplyIndexField;
            }
            set {
                this.supplyIndexField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public string SupplyMarkerIndex {
            get {
                return this.supplyMarkerIndexField;
            }
            set {
                this.supplyMarkerIndexField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public string SupplyType {
            get {
                return this.supplyTypeField;
            }
            set {
                this.supplyTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public string SupplyTypeID {
            get {
                return this.supplyTypeIDField;
            }
            set {
                this.supplyTypeIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public DeviceSupplyUsageCalculated DeviceSupplyUsageCalculated {
            get {
                return this.deviceSupplyUsageCalculatedField;
            }
            set {
                this.deviceSupplyUsageCalculatedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public string SupplyPosition {
            get {
                return this.supplyPositionField;
            }
            set {
                this.supplyPositionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public string SupplyTypeDerived {
            get {
                return this.supplyTypeDerivedField;
            }
            set {
                this.supplyTypeDerivedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public string SupplyTypeContext {
            get {
                return this.supplyTypeContextField;
            }
            set {
                this.supplyTypeContextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public string SupplyTypeDetail {
            get {
                return this.supplyTypeDetailField;
            }
            set {
                this.supplyTypeDetailField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        public string SupplyEnginePosition {
            get {
                return this.supplyEnginePositionField;
            }
            set {
                this.supplyEnginePositionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=20)]
        public string LifeTimeUsageCapacity {
            get {
                return this.lifeTimeUsageCapacityField;
            }
            set {
                this.lifeTimeUsageCapacityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=21)]
        public string DrumCyclesSinceCRUInstall {
            get {
                return this.drumCyclesSinceCRUInstallField;
            }
            set {
                this.drumCyclesSinceCRUInstallField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=22)]
        public string MarkerSerialNumber {
            get {
                return this.markerSerialNumberField;
            }
            set {
                this.markerSerialNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=23)]
        public string SupplySerialNumber {
            get {
                return this.supplySerialNumberField;
            }
            set {
                this.supplySerialNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=24)]
        public string PublisherID {
            get {
                return this.publisherIDField;
            }
            set {
                this.publisherIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=25)]
        public string PublisherName {
            get {
                return this.publisherNameField;
            }
            set {
                this.publisherNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=26)]
        public string PublisherType {
            get {
                return this.publisherTypeField;
            }
            set {
                this.publisherTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=27)]
        public string PublisherVersion {
            get {
                return this.publisherVersionField;
            }
            set {
                this.publisherVersionField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/im/xip/dsp/cdm/device/2012/01")]
    public partial class DeviceSupplyUsageCalculated {
        
        private string daysSupplyRemainingField;
        
        private string calculatedCurrentLevelField;
        
        private string calculatedCurrentPercentRemainingField;
        
        private string calculatedSupplyYieldAtLastChargeField;
        
        private System.DateTime calculatedLastInstallationDateField;
        
        private bool calculatedLastInstallationDateFieldSpecified;
        
        private string calculatedPercentRemainingAtLastChargeField;
        
        private string calculatedLifetimeUsageField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string DaysSupplyRemaining {
            get {
                return this.daysSupplyRemainingField;
            }
            set {
                this.daysSupplyRemainingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string CalculatedCurrentLevel {
            get {
                return this.calculatedCurrentLevelField;
            }
            set {
                this.calculatedCurrentLevelField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string CalculatedCurrentPercentRemaining {
            get {
                return this.calculatedCurrentPercentRemainingField;
            }
            set {
                this.calculatedCurrentPercentRemainingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string CalculatedSupplyYieldAtLastCharge {
            get {
                return this.calculatedSupplyYieldAtLastChargeField;
            }
            set {
                this.calculatedSupplyYieldAtLastChargeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public System.DateTime CalculatedLastInstallationDate {
            get {
                return this.calculatedLastInstallationDateField;
            }
            set {
                this.calculatedLastInstallationDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CalculatedLastInstallationDateSpecified {
            get {
                return this.calculatedLastInstallationDateFieldSpecified;
            }
            set {
                this.calculatedLastInstallationDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string CalculatedPercentRemainingAtLastCharge {
            get {
                return this.calculatedPercentRemainingAtLastChargeField;
            }
            set {
                this.calculatedPercentRemainingAtLastChargeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string CalculatedLifetimeUsage {
            get {
                return this.calculatedLifetimeUsageField;
            }
            set {
                this.calculatedLifetimeUsageField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/im/xip/dsp/cdm/device/2012/01")]
    public partial class DeviceHistogram {
        
        private string histogramNameField;
        
        private string histogramUnitOfMeasureField;
        
        private string readInstanceIdField;
        
        private System.DateTime deviceTimeStampField;
        
        private bool deviceTimeStampFieldSpecified;
        
        private System.DateTime storedTimeStampField;
        
        private bool storedTimeStampFieldSpecified;
        
        private System.DateTime serverTimeStampField;
        
        private bool serverTimeStampFieldSpecified;
        
        private DeviceHistogramBin[] deviceHistogramBinListField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string HistogramName {
            get {
                return this.histogramNameField;
            }
            set {
                this.histogramNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string HistogramUnitOfMeasure {
            get {
                return this.histogramUnitOfMeasureField;
            }
            set {
                this.histogramUnitOfMeasureField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string ReadInstanceId {
            get {
                return this.readInstanceIdField;
            }
            set {
                this.readInstanceIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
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
        [System.Xml.Serialization.XmlArrayAttribute(Order=6)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public DeviceHistogramBin[] DeviceHistogramBinList {
            get {
                return this.deviceHistogramBinListField;
            }
            set {
                this.deviceHistogramBinListField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/im/xip/dsp/cdm/device/2012/01")]
    public partial class DeviceHistogramBin {
        
        private string binNameField;
        
        private string binMinField;
        
        private string binMaxField;
        
        private string binValueField;
        
        private string binIDField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string BinName {
            get {
                return this.binNameField;
            }
            set {
                this.binNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string BinMin {
            get {
                return this.binMinField;
            }
            set {
                this.binMinField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string BinMax {
            get {
                return this.binMaxField;
            }
            set {
                this.binMaxField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string BinValue {
            get {
                return this.binValueField;
            }
            set {
                this.binValueField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string BinID {
            get {
                return this.binIDField;
            }
            set {
                this.binIDField = value;
            }
        }
    }
}
