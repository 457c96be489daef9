namespace Obrefen.EIP.JobModelSchema {
    using System.Xml.Serialization;
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.ComponentModel;
    
    
    
    /// <remarks/>
    [GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.obrefen.com/enterprise/eipjobmodel/1")]
    public partial class CTContrast {
        
        private string contrastTypeField;
        
        private string manualValueField;
        
        /// <remarks/>
        public string ContrastType {
            get {
                return this.contrastTypeField;
            }
            set {
                this.contrastTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string ManualValue {
            get {
                return this.manualValueField;
            }
            set {
                this.manualValueField = value;
            }
        }
    }
    
    /// <remarks/>
    [GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.obrefen.com/enterprise/eipjobmodel/1")]
    public partial class CTColorBalanceType {
        
        private object itemField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("AdvancedColorBalance", typeof(CTAdvancedColorBalance))]
        [System.Xml.Serialization.XmlElementAttribute("BasicColorBalance", typeof(CTBasicColorBalance))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
    }
    
    /// <remarks/>
    [GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.obrefen.com/enterprise/eipjobmodel/1")]
    public partial class CTAdvancedColorBalance {
        
        private CTColorBalanceValueArray cyanField;
        
        private CTColorBalanceValueArray magentaField;
        
        private CTColorBalanceValueArray yellowField;
        
        private CTColorBalanceValueArray blackField;
        
        /// <remarks/>
        public CTColorBalanceValueArray Cyan {
            get {
                return this.cyanField;
            }
            set {
                this.cyanField = value;
            }
        }
        
        /// <remarks/>
        public CTColorBalanceValueArray Magenta {
            get {
                return this.magentaField;
            }
            set {
                this.magentaField = value;
            }
        }
        
        /// <remarks/>
        public CTColorBalanceValueArray Yellow {
            get {
                return this.yellowField;
            }
            set {
                this.yellowField = value;
            }
        }
        
        /// <remarks/>
        public CTColorBalanceValueArray Black {
            get {
                return this.blackField;
            }
            set {
                this.blackField = value;
            }
        }
    }
    
    /// <remarks/>
    [GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.obrefen.com/enterprise/eipjobmodel/1")]
    public partial class CTColorBalanceValueArray {
        
        private string shadowsField;
        
        private string midtonesField;
        
        private string highlightsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string Shadows {
            get {
                return this.shadowsField;
            }
            set {
                this.shadowsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string Midtones {
            get {
                return this.midtonesField;
            }
            set {
                this.midtonesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string Highlights {
            get {
                return this.highlightsField;
            }
            set {
                this.highlightsField = value;
            }
        }
    }
    
    /// <remarks/>
    [GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.obrefen.com/enterprise/eipjobmodel/1")]
    public partial class CTBasicColorBalance {
        
        private string cyanField;
        
        private string magentaField;
        
        private string yellowField;
        
        private string blackField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string Cyan {
            get {
                return this.cyanField;
            }
            set {
                this.cyanField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string Magenta {
            get {
                return this.magentaField;
            }
            set {
                this.magentaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string Yellow {
            get {
                return this.yellowField;
            }
            set {
                this.yellowField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string Black {
            get {
                return this.blackField;
            }
            set {
                this.blackField = value;
            }
        }
    }
    
    /// <remarks/>
    [GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.obrefen.com/enterprise/eipjobmodel/1")]
    public partial class CTDocumentFormatOptionsType {
        
        private string sidesField;
        
        private string bitsPerPixelField;
        
        private bool optimizedForFastWebViewField;
        
        private bool optimizedForFastWebViewFieldSpecified;
        
        private string searchableTextField;
        
        private string sourceDocumentLanguagesField;
        
        private CTCompressionQualitySettingType compressionQualitySettingField;
        
        /// <remarks/>
        public string Sides {
            get {
                return this.sidesField;
            }
            set {
                this.sidesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string BitsPerPixel {
            get {
                return this.bitsPerPixelField;
            }
            set {
                this.bitsPerPixelField = value;
            }
        }
        
        /// <remarks/>
        public bool OptimizedForFastWebView {
            get {
                return this.optimizedForFastWebViewField;
            }
            set {
                this.optimizedForFastWebViewField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OptimizedForFastWebViewSpecified {
            get {
                return this.optimizedForFastWebViewFieldSpecified;
            }
            set {
                this.optimizedForFastWebViewFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string SearchableText {
            get {
                return this.searchableTextField;
            }
            set {
                this.searchableTextField = value;
            }
        }
        
        /// <remarks/>
        public string SourceDocumentLanguages {
            get {
                return this.sourceDocumentLanguagesField;
            }
            set {
                this.sourceDocumentLanguagesField = value;
            }
        }
        
        /// <remarks/>
        public CTCompressionQualitySettingType CompressionQualitySetting {
            get {
                return this.compressionQualitySettingField;
            }
            set {
                this.compressionQualitySettingField = value;
            }
        }
    }
    
    /// <remarks/>
    [GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.obrefen.com/enterprise/eipjobmodel/1")]
    public partial class CTCompressionQualitySettingType {
        
        private string compressionQualityField;
        
        private string compressionCompatibilityField;
        
        /// <remarks/>
        public string CompressionQuality {
            get {
                return this.compressionQualityField;
            }
            set {
                this.compressionQualityField = value;
            }
        }
        
        /// <remarks/>
        public string CompressionCompatibility {
            get {
                return this.compressionCompatibilityField;
            }
            set {
                this.compressionCompatibilityField = value;
            }
        }
    }
    
    /// <remarks/>
    [GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.obrefen.com/enterprise/eipjobmodel/1")]
    public partial class CTDocumentOptionsType {
        
        private string documentNameField;
        
        private string documentFormatField;
        
        private CTDocumentSecurityType documentSecurityField;
        
        private CTDocumentFormatOptionsType documentFormatOptionsField;
        
        private CTImageAdjustmentType documentImageOptionsField;
        
        /// <remarks/>
        public string DocumentName {
            get {
                return this.documentNameField;
            }
            set {
                this.documentNameField = value;
            }
        }
        
        /// <remarks/>
        public string DocumentFormat {
            get {
                return this.documentFormatField;
            }
            set {
                this.documentFormatField = value;
            }
        }
        
        /// <remarks/>
        public CTDocumentSecurityType DocumentSecurity {
            get {
                return this.documentSecurityField;
            }
            set {
                this.documentSecurityField = value;
            }
        }
        
        /// <remarks/>
        public CTDocumentFormatOptionsType DocumentFormatOptions {
            get {
                return this.documentFormatOptionsField;
            }
            set {
                this.documentFormatOptionsField = value;
            }
        }
        
        /// <remarks/>
        public CTImageAdjustmentType DocumentImageOptions {
            get {
                return this.documentImageOptionsField;
            }
            set {
                this.documentImageOptionsField = value;
            }
        }
    }
    
    /// <remarks/>
    [GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.obrefen.com/enterprise/eipjobmodel/1")]
    public partial class CTDocumentSecurityType {
        
        private string masterPasswordField;
        
        /// <remarks/>
        public string MasterPassword {
            get {
                return this.masterPasswordField;
            }
            set {
                this.masterPasswordField = value;
            }
        }
    }
    
    /// <remarks/>
    [GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.obrefen.com/enterprise/eipjobmodel/1")]
    public partial class CTWorkflowProcessType {
        
        private string[] sourceListField;
        
        private string[] destinationListField;
        
        private CTDocumentOptionsType documentOptionsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("SourceName", IsNullable=false)]
        public string[] SourceList {
            get {
                return this.sourceListField;
            }
            set {
                this.sourceListField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("DestinationName", IsNullable=false)]
        public string[] DestinationList {
            get {
                return this.destinationListField;
            }
            set {
                this.destinationListField = value;
            }
        }
        
        /// <remarks/>
        public CTDocumentOptionsType DocumentOptions {
            get {
                return this.documentOptionsField;
            }
            set {
                this.documentOptionsField = value;
            }
        }
    }
    
    /// <remarks/>
    [GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.obrefen.com/enterprise/eipjobmodel/1")]
    public partial class CTScanningOptionsType {
        
        private string colorModeField;
        
        private string sidesField;
        
        private CTOriginalType originalTypeField;
        
        private CTLayoutAdjustmentType layoutAdjustmentField;
        
        private bool previewField;
        
        private bool previewFieldSpecified;
        
        /// <remarks/>
        public string ColorMode {
            get {
                return this.colorModeField;
            }
            set {
                this.colorModeField = value;
            }
        }
        
        /// <remarks/>
        public string Sides {
            get {
                return this.sidesField;
            }
            set {
                this.sidesField = value;
            }
        }
        
        /// <remarks/>
        public CTOriginalType OriginalType {
            get {
                return this.originalTypeField;
            }
            set {
                this.originalTypeField = value;
            }
        }
        
        /// <remarks/>
        public CTLayoutAdjustmentType LayoutAdjustment {
            get {
                return this.layoutAdjustmentField;
            }
            set {
                this.layoutAdjustmentField = value;
            }
        }
        
        /// <remarks/>
        public bool Preview {
            get {
                return this.previewField;
            }
            set {
                this.previewField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PreviewSpecified {
            get {
                return this.previewFieldSpecified;
            }
            set {
                this.previewFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.obrefen.com/enterprise/eipjobmodel/1")]
    public partial class CTOriginalType {
        
        private string originalSubTypeField;
        
        private string documentImageModeField;
        
        /// <remarks/>
        public string OriginalSubType {
            get {
                return this.originalSubTypeField;
            }
            set {
                this.originalSubTypeField = value;
            }
        }
        
        /// <remarks/>
        public string DocumentImageMode {
            get {
                return this.documentImageModeField;
            }
            set {
                this.documentImageModeField = value;
            }
        }
    }
    
    /// <remarks/>
    [GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.obrefen.com/enterprise/eipjobmodel/1")]
    public partial class CTLayoutAdjustmentType {
        
        private string inputOrientationField;
        
        private CTInputMediaSize inputMediaSizeField;
        
        private CTEdgeErase inputEdgeEraseField;
        
        /// <remarks/>
        public string InputOrientation {
            get {
                return this.inputOrientationField;
            }
            set {
                this.inputOrientationField = value;
            }
        }
        
        /// <remarks/>
        public CTInputMediaSize InputMediaSize {
            get {
                return this.inputMediaSizeField;
            }
            set {
                this.inputMediaSizeField = value;
            }
        }
        
        /// <remarks/>
        public CTEdgeErase InputEdgeErase {
            get {
                return this.inputEdgeEraseField;
            }
            set {
                this.inputEdgeEraseField = value;
            }
        }
    }
    
    /// <remarks/>
    [GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.obrefen.com/enterprise/eipjobmodel/1")]
    public partial class CTInputMediaSize {
        
        private string mediaSizeTypeField;
        
        private CTMediaSize dimensionsField;
        
        /// <remarks/>
        public string MediaSizeType {
            get {
                return this.mediaSizeTypeField;
            }
            set {
                this.mediaSizeTypeField = value;
            }
        }
        
        /// <remarks/>
        public CTMediaSize Dimensions {
            get {
                return this.dimensionsField;
            }
            set {
                this.dimensionsField = value;
            }
        }
    }
    
    /// <remarks/>
    [GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.obrefen.com/enterprise/eipjobmodel/1")]
    [System.Xml.Serialization.XmlRootAttribute("MediaSize", Namespace="http://schemas.obrefen.com/enterprise/eipjobmodel/1", IsNullable=false)]
    public partial class CTMediaSize {
        
        private uint xDimensionField;
        
        private uint yDimensionField;
        
        /// <remarks/>
        public uint XDimension {
            get {
                return this.xDimensionField;
            }
            set {
                this.xDimensionField = value;
            }
        }
        
        /// <remarks/>
        public uint YDimension {
            get {
                return this.yDimensionField;
            }
            set {
                this.yDimensionField = value;
            }
        }
    }
    
    /// <remarks/>
    [GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.obrefen.com/enterprise/eipjobmodel/1")]
    public partial class CTEdgeErase {
        
        private CTInputEdgeErase side1Field;
        
        private CTInputEdgeErase side2Field;
        
        /// <remarks/>
        public CTInputEdgeErase Side1 {
            get {
                return this.side1Field;
            }
            set {
                this.side1Field = value;
            }
        }
        
        /// <remarks/>
        public CTInputEdgeErase Side2 {
            get {
                return this.side2Field;
            }
            set {
                this.side2Field = value;
            }
        }
    }
    
    /// <remarks/>
    [GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.obrefen.com/enterprise/eipjobmodel/1")]
    public partial class CTInputEdgeErase {
        
        private string sideEdgeEraseUnitsField;
        
        private STInputEdgeEraseSettingsType manualValueField;
        
        /// <remarks/>
        public string SideEdgeEraseUnits {
            get {
                return this.sideEdgeEraseUnitsField;
            }
            set {
                this.sideEdgeEraseUnitsField = value;
            }
        }
        
        /// <remarks/>
        public STInputEdgeEraseSettingsType ManualValue {
            get {
                return this.manualValueField;
            }
            set {
                this.manualValueField = value;
            }
        }
    }
    
    /// <remarks/>
    [GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.obrefen.com/enterprise/eipjobmodel/1")]
    public partial class STInputEdgeEraseSettingsType {
        
        private string topField;
        
        private string bottomField;
        
        private string leftField;
        
        private string rightField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string Top {
            get {
                return this.topField;
            }
            set {
                this.topField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string Bottom {
            get {
                return this.bottomField;
            }
            set {
                this.bottomField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string Left {
            get {
                return this.leftField;
            }
            set {
                this.leftField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string Right {
            get {
                return this.rightField;
            }
            set {
                this.rightField = value;
            }
        }
    }
    
    /// <remarks/>
    [GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.obrefen.com/enterprise/eipjobmodel/1")]
    public partial class CTWorkflowSourceType {
        
        private string sourceNameField;
        
        private string sourceTypeField;
        
        private CTScanningOptionsType scanningOptionsField;
        
        /// <remarks/>
        public string SourceName {
            get {
                return this.sourceNameField;
            }
            set {
                this.sourceNameField = value;
            }
        }
        
        /// <remarks/>
        public string SourceType {
            get {
                return this.sourceTypeField;
            }
            set {
                this.sourceTypeField = value;
            }
        }
        
        /// <remarks/>
        public CTScanningOptionsType ScanningOptions {
            get {
                return this.scanningOptionsField;
            }
            set {
                this.scanningOptionsField = value;
            }
        }
    }
    
    /// <remarks/>
    [GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.obrefen.com/enterprise/eipjobmodel/1")]
    public partial class CTFaxOptionsType {
        
        private string[] phoneNumberField;
        
        private System.DateTime faxAfterTimeField;
        
        private bool faxAfterTimeFieldSpecified;
        
        private bool lowCostSendField;
        
        private bool lowCostSendFieldSpecified;
        
        private string autoRetryField;
        
        private bool coverSheetField;
        
        private bool coverSheetFieldSpecified;
        
        private string recipientNameField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PhoneNumber")]
        public string[] PhoneNumber {
            get {
                return this.phoneNumberField;
            }
            set {
                this.phoneNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="time")]
        public System.DateTime FaxAfterTime {
            get {
                return this.faxAfterTimeField;
            }
            set {
                this.faxAfterTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FaxAfterTimeSpecified {
            get {
                return this.faxAfterTimeFieldSpecified;
            }
            set {
                this.faxAfterTimeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool LowCostSend {
            get {
                return this.lowCostSendField;
            }
            set {
                this.lowCostSendField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LowCostSendSpecified {
            get {
                return this.lowCostSendFieldSpecified;
            }
            set {
                this.lowCostSendFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string AutoRetry {
            get {
                return this.autoRetryField;
            }
            set {
                this.autoRetryField = value;
            }
        }
        
        /// <remarks/>
        public bool CoverSheet {
            get {
                return this.coverSheetField;
            }
            set {
                this.coverSheetField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CoverSheetSpecified {
            get {
                return this.coverSheetFieldSpecified;
            }
            set {
                this.coverSheetFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string RecipientName {
            get {
                return this.recipientNameField;
            }
            set {
                this.recipientNameField = value;
            }
        }
    }
    
    /// <remarks/>
    [GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.obrefen.com/enterprise/eipjobmodel/1")]
    public partial class CTUsbOptionsType {
        
        private string keyField;
        
        private string deviceNumberField;
        
        private string partitionNumberField;
        
        private string partitionLocationField;
        
        /// <remarks/>
        public string Key {
            get {
                return this.keyField;
            }
            set {
                this.keyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string DeviceNumber {
            get {
                return this.deviceNumberField;
            }
            set {
                this.deviceNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string PartitionNumber {
            get {
                return this.partitionNumberField;
            }
            set {
                this.partitionNumberField = value;
            }
        }
        
        /// <remarks/>
        public string PartitionLocation {
            get {
                return this.partitionLocationField;
            }
            set {
                this.partitionLocationField = value;
            }
        }
    }
    
    /// <remarks/>
    [GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.obrefen.com/enterprise/eipjobmodel/1")]
    public partial class CTLoginSource {
        
        private string loginSourceTypeField;
        
        private CTLoginSourceAuthenticatedUser authenticatedUserField;
        
        /// <remarks/>
        public string LoginSourceType {
            get {
                return this.loginSourceTypeField;
            }
            set {
                this.loginSourceTypeField = value;
            }
        }
        
        /// <remarks/>
        public CTLoginSourceAuthenticatedUser AuthenticatedUser {
            get {
                return this.authenticatedUserField;
            }
            set {
                this.authenticatedUserField = value;
            }
        }
    }
    
    /// <remarks/>
    [GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://schemas.obrefen.com/enterprise/eipjobmodel/1")]
    public partial class CTLoginSourceAuthenticatedUser {
        
        private string userNameField;
        
        private string passwordField;
        
        /// <remarks/>
        public string UserName {
            get {
                return this.userNameField;
            }
            set {
                this.userNameField = value;
            }
        }
        
        /// <remarks/>
        public string Password {
            get {
                return this.passwordField;
            }
            set {
                this.passwordField = value;
            }
        }
    }
    
    /// <remarks/>
    [GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.obrefen.com/enterprise/eipjobmodel/1")]
    public partial class CTDestinationDetails {
        
        private string friendlyNameField;
        
        private string documentNameField;
        
        private CTLoginSource loginSourceField;
        
        private string filingPolicyField;
        
        private string hostField;
        
        private string pathField;
        
        private string shareField;
        
        private bool validateCertificateField;
        
        private bool validateCertificateFieldSpecified;
        
        private string scriptPathField;
        
        private string documentFormatField;
        
        private bool generateJobLogField;
        
        private bool generateJobLogFieldSpecified;
        
        private CTEmailOptionsType emailOptionsField;
        
        private CTUsbOptionsType usbOptionsField;
        
        private CTFaxOptionsType faxOptionsField;
        
        private CTDocumentSecurityType documentSecurityField;
        
        /// <remarks/>
        public string FriendlyName {
            get {
                return this.friendlyNameField;
            }
            set {
                this.friendlyNameField = value;
            }
        }
        
        /// <remarks/>
        public string DocumentName {
            get {
                return this.documentNameField;
            }
            set {
                this.documentNameField = value;
            }
        }
        
        /// <remarks/>
        public CTLoginSource LoginSource {
            get {
                return this.loginSourceField;
            }
            set {
                this.loginSourceField = value;
            }
        }
        
        /// <remarks/>
        public string FilingPolicy {
            get {
                return this.filingPolicyField;
            }
            set {
                this.filingPolicyField = value;
            }
        }
        
        /// <remarks/>
        public string Host {
            get {
                return this.hostField;
            }
            set {
                this.hostField = value;
            }
        }
        
        /// <remarks/>
        public string Path {
            get {
                return this.pathField;
            }
            set {
                this.pathField = value;
            }
        }
        
        /// <remarks/>
        public string Share {
            get {
                return this.shareField;
            }
            set {
                this.shareField = value;
            }
        }
        
        /// <remarks/>
        public bool ValidateCertificate {
            get {
                return this.validateCertificateField;
            }
            set {
                this.validateCertificateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ValidateCertificateSpecified {
            get {
                return this.validateCertificateFieldSpecified;
            }
            set {
                this.validateCertificateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string ScriptPath {
            get {
                return this.scriptPathField;
            }
            set {
                this.scriptPathField = value;
            }
        }
        
        /// <remarks/>
        public string DocumentFormat {
            get {
                return this.documentFormatField;
            }
            set {
                this.documentFormatField = value;
            }
        }
        
        /// <remarks/>
        public bool GenerateJobLog {
            get {
                return this.generateJobLogField;
            }
            set {
                this.generateJobLogField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GenerateJobLogSpecified {
            get {
                return this.generateJobLogFieldSpecified;
            }
            set {
                this.generateJobLogFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public CTEmailOptionsType EmailOptions {
            get {
                return this.emailOptionsField;
            }
            set {
                this.emailOptionsField = value;
            }
        }
        
        /// <remarks/>
        public CTUsbOptionsType UsbOptions {
            get {
                return this.usbOptionsField;
            }
            set {
                this.usbOptionsField = value;
            }
        }
        
        /// <remarks/>
        public CTFaxOptionsType FaxOptions {
            get {
                return this.faxOptionsField;
            }
            set {
                this.faxOptionsField = value;
            }
        }
        
        /// <remarks/>
        public CTDocumentSecurityType DocumentSecurity {
            get {
                return this.documentSecurityField;
            }
            set {
                this.documentSecurityField = value;
            }
        }
    }
    
    /// <remarks/>
    [GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.obrefen.com/enterprise/eipjobmodel/1")]
    public partial class CTDestination {
        
        private string destinationTypeField;
        
        private CTDestinationDetails manualValueField;
        
        /// <remarks/>
        public string DestinationType {
            get {
                return this.destinationTypeField;
            }
            set {
                this.destinationTypeField = value;
            }
        }
        
        /// <remarks/>
        public CTDestinationDetails ManualValue {
            get {
                return this.manualValueField;
            }
            set {
                this.manualValueField = value;
            }
        }
    }
    
    /// <remarks/>
    [GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.obrefen.com/enterprise/eipjobmodel/1")]
    public partial class CTJobAccountingInfo {
        
        private string accountUserIdField;
        
        private CTJobAccountingInfoAccountTypeInfo accountTypeInfoField;
        
        private string accountBillingIdField;
        
        /// <remarks/>
        public string AccountUserId {
            get {
                return this.accountUserIdField;
            }
            set {
                this.accountUserIdField = value;
            }
        }
        
        /// <remarks/>
        public CTJobAccountingInfoAccountTypeInfo AccountTypeInfo {
            get {
                return this.accountTypeInfoField;
            }
            set {
                this.accountTypeInfoField = value;
            }
        }
        
        /// <remarks/>
        public string AccountBillingId {
            get {
                return this.accountBillingIdField;
            }
            set {
                this.accountBillingIdField = value;
            }
        }
    }
    
    /// <remarks/>
    [GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://schemas.obrefen.com/enterprise/eipjobmodel/1")]
    public partial class CTJobAccountingInfoAccountTypeInfo {
        
        private string accountTypeField;
        
        private string accountIDField;
        
        /// <remarks/>
        public string AccountType {
            get {
                return this.accountTypeField;
            }
            set {
                this.accountTypeField = value;
            }
        }
        
        /// <remarks/>
        public string AccountID {
            get {
                return this.accountIDField;
            }
            set {
                this.accountIDField = value;
            }
        }
    }
    
    /// <remarks/>
    [GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.obrefen.com/enterprise/eipjobmodel/1")]
    public partial class CTJbaAccountingType {
        
        private string jobAccountingUserIdField;
        
        private string jobAccountIdField;
        
        /// <remarks/>
        public string JobAccountingUserId {
            get {
                return this.jobAccountingUserIdField;
            }
            set {
                this.jobAccountingUserIdField = value;
            }
        }
        
        /// <remarks/>
        public string JobAccountId {
            get {
                return this.jobAccountIdField;
            }
            set {
                this.jobAccountIdField = value;
            }
        }
    }
}
