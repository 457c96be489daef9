namespace CaldaNex.Process.DDFF
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34283")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class MarkerSupply : EntityBase<MarkerSupply>
    {
        private string descriptionField;

        private uint typeField;

        private System.DateTime lastInstallationDateField;

        private MarkerSupplyColorType colorField;

        private int currentLevelField;

        private bool currentLevelFieldSpecified;

        private int productLifeTimeUsageField;

        private int productLifeTimeUsageUnitsField;

        private MarkerSupplyCategoryType categoryField;

        private bool categoryFieldSpecified;

        private uint indexField;

        private uint colorantIndexField;

        private uint markerIndexField;

        private int maxCapacityField;

        private uint unitsField;

        private uint classField;

        private string markerSerialNumberField;

        private string supplySerialNumberField;

        private string prtMarkerColorantValueField;

        private uint authenticSupplyField;

        private uint mSCounterValueField;

        private bool mSCounterValueFieldSpecified;

        private uint drumCyclesSinceCRUInstallField;

        private bool drumCyclesSinceCRUInstallFieldSpecified;

        private uint chargeTransportLayerThicknessField;

        private bool chargeTransportLayerThicknessFieldSpecified;

        private uint contractTypeField;

        private uint marketRegionField;

        private ushort lowWarningMessageConfigField;

        private CRUMDataElement[] cRUMDataCollectionField;

        public MarkerSupply()
        {
            this.descriptionField = "unknown";
            this.typeField = ((uint)(2));
            this.lastInstallationDateField = new System.DateTime(621356166000000000L);
            this.colorField = MarkerSupplyColorType.NA;
            this.productLifeTimeUsageField = -2;
            this.productLifeTimeUsageUnitsField = -2;
            this.indexField = ((uint)(1));
            this.colorantIndexField = ((uint)(0));
            this.markerIndexField = ((uint)(1));
            this.maxCapacityField = -2;
            this.unitsField = ((uint)(2));
            this.classField = ((uint)(2));
            this.supplySerialNumberField = "unknown";
            this.authenticSupplyField = ((uint)(0));
            this.contractTypeField = ((uint)(100));
            this.marketRegionField = ((uint)(2));
            this.lowWarningMessageConfigField = ((ushort)(0));
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Description
        {
            get
            {
                return this.descriptionField;
            }
            set
            {
                this.descriptionField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public uint Type
        {
            get
            {
                return this.typeField;
            }
            set
            {
                this.typeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public System.DateTime LastInstallationDate
        {
            get
            {
                return this.lastInstallationDateField;
            }
            set
            {
                this.lastInstallationDateField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        [System.ComponentModel.DefaultValueAttribute(MarkerSupplyColorType.NA)]
        public MarkerSupplyColorType Color
        {
            get
            {
                return this.colorField;
            }
            set
            {
                this.colorField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public int CurrentLevel
        {
            get
            {
                return this.currentLevelField;
            }
            set
            {
                this.currentLevelField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CurrentLevelSpecified
        {
            get
            {
                return this.currentLevelFieldSpecified;
            }
            set
            {
                this.currentLevelFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public int ProductLifeTimeUsage
        {
            get
            {
                return this.productLifeTimeUsageField;
            }
            set
            {
                this.productLifeTimeUsageField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public int ProductLifeTimeUsageUnits
        {
            get
            {
                return this.productLifeTimeUsageUnitsField;
            }
            set
            {
                this.productLifeTimeUsageUnitsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public MarkerSupplyCategoryType Category
        {
            get
            {
                return this.categoryField;
            }
            set
            {
                this.categoryField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CategorySpecified
        {
            get
            {
                return this.categoryFieldSpecified;
            }
            set
            {
                this.categoryFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public uint Index
        {
            get
            {
                return this.indexField;
            }
            set
            {
                this.indexField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        [System.ComponentModel.DefaultValueAttribute(typeof(uint), "0")]
        public uint ColorantIndex
        {
            get
            {
                return this.colorantIndexField;
            }
            set
            {
                this.colorantIndexField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public uint MarkerIndex
        {
            get
            {
                return this.markerIndexField;
            }
            set
            {
                this.markerIndexField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public int MaxCapacity
        {
            get
            {
                return this.maxCapacityField;
            }
            set
            {
                this.maxCapacityField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public uint Units
        {
            get
            {
                return this.unitsField;
            }
            set
            {
                this.unitsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        [System.ComponentModel.DefaultValueAttribute(typeof(uint), "2")]
        public uint Class
        {
            get
            {
                return this.classField;
            }
            set
            {
                this.classField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public string MarkerSerialNumber
        {
            get
            {
                return this.markerSerialNumberField;
            }
            set
            {
                this.markerSerialNumberField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public string SupplySerialNumber
        {
            get
            {
                return this.supplySerialNumberField;
            }
            set
            {
                this.supplySerialNumberField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public string PrtMarkerColorantValue
        {
            get
            {
                return this.prtMarkerColorantValueField;
            }
            set
            {
                this.prtMarkerColorantValueField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public uint AuthenticSupply
        {
            get
            {
                return this.authenticSupplyField;
            }
            set
            {
                this.authenticSupplyField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public uint MSCounterValue
        {
            get
            {
                return this.mSCounterValueField;
            }
            set
            {
                this.mSCounterValueField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MSCounterValueSpecified
        {
            get
            {
                return this.mSCounterValueFieldSpecified;
            }
            set
            {
                this.mSCounterValueFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        public uint DrumCyclesSinceCRUInstall
        {
            get
            {
                return this.drumCyclesSinceCRUInstallField;
            }
            set
            {
                this.drumCyclesSinceCRUInstallField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DrumCyclesSinceCRUInstallSpecified
        {
            get
            {
                return this.drumCyclesSinceCRUInstallFieldSpecified;
            }
            set
            {
                this.drumCyclesSinceCRUInstallFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=20)]
        public uint ChargeTransportLayerThickness
        {
            get
            {
                return this.chargeTransportLayerThicknessField;
            }
            set
            {
                this.chargeTransportLayerThicknessField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ChargeTransportLayerThicknessSpecified
        {
            get
            {
                return this.chargeTransportLayerThicknessFieldSpecified;
            }
            set
            {
                this.chargeTransportLayerThicknessFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=21)]
        public uint ContractType
        {
            get
            {
                return this.contractTypeField;
            }
            set
            {
                this.contractTypeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=22)]
        public uint MarketRegion
        {
            get
            {
                return this.marketRegionField;
            }
            set
            {
                this.marketRegionField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=23)]
        public ushort LowWarningMessageConfig
        {
            get
            {
                return this.lowWarningMessageConfigField;
            }
            set
            {
                this.lowWarningMessageConfigField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=24)]
        [System.Xml.Serialization.XmlArrayItemAttribute("CRUMDataElement", IsNullable=false)]
        public CRUMDataElement[] CRUMDataCollection
        {
            get
            {
                return this.cRUMDataCollectionField;
            }
            set
            {
                this.cRUMDataCollectionField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34283")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class CRUUsage : EntityBase<CRUUsage>
    {
        private BinType[] binField;

        private uint unitField;

        public CRUUsage()
        {
            this.unitField = ((uint)(0));
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Bin", Order=0)]
        public BinType[] Bin
        {
            get
            {
                return this.binField;
            }
            set
            {
                this.binField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public uint Unit
        {
            get
            {
                return this.unitField;
            }
            set
            {
                this.unitField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34283")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class FinisherSupply : EntityBase<FinisherSupply>
    {
        private string descriptionField;

        private int maxCapacityField;

        private uint typeField;

        private uint classField;

        private int currentLevelField;

        private uint unitsField;

        public FinisherSupply()
        {
            this.descriptionField = "unknown";
            this.maxCapacityField = -2;
            this.typeField = ((uint)(2));
            this.classField = ((uint)(2));
            this.currentLevelField = -2;
            this.unitsField = ((uint)(2));
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Description
        {
            get
            {
                return this.descriptionField;
            }
            set
            {
                this.descriptionField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int MaxCapacity
        {
            get
            {
                return this.maxCapacityField;
            }
            set
            {
                this.maxCapacityField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public uint Type
        {
            get
            {
                return this.typeField;
            }
            set
            {
                this.typeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public uint Class
        {
            get
            {
                return this.classField;
            }
            set
            {
                this.classField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public int CurrentLevel
        {
            get
            {
                return this.currentLevelField;
            }
            set
            {
                this.currentLevelField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public uint Units
        {
            get
            {
                return this.unitsField;
            }
            set
            {
                this.unitsField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34283")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class OutputBinLevel : EntityBase<OutputBinLevel>
    {
        private string descriptionField;

        private int maxCapacityField;

        private int paperLevelField;

        private uint typeField;

        private int remainingCapacityField;

        private uint unitsField;

        private PaperLevelEnumType paperLevelEnumField;

        private bool paperLevelEnumFieldSpecified;

        public OutputBinLevel()
        {
            this.descriptionField = "unknown";
            this.maxCapacityField = -2;
            this.paperLevelField = -2;
            this.typeField = ((uint)(2));
            this.remainingCapacityField = -2;
            this.unitsField = ((uint)(2));
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Description
        {
            get
            {
                return this.descriptionField;
            }
            set
            {
                this.descriptionField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int MaxCapacity
        {
            get
            {
                return this.maxCapacityField;
            }
            set
            {
                this.maxCapacityField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public int PaperLevel
        {
            get
            {
                return this.paperLevelField;
            }
            set
            {
                this.paperLevelField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public uint Type
        {
            get
            {
                return this.typeField;
            }
            set
            {
                this.typeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public int RemainingCapacity
        {
            get
            {
                return this.remainingCapacityField;
            }
            set
            {
                this.remainingCapacityField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public uint Units
        {
            get
            {
                return this.unitsField;
            }
            set
            {
                this.unitsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public PaperLevelEnumType PaperLevelEnum
        {
            get
            {
                return this.paperLevelEnumField;
            }
            set
            {
                this.paperLevelEnumField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PaperLevelEnumSpecified
        {
            get
            {
                return this.paperLevelEnumFieldSpecified;
            }
            set
            {
                this.paperLevelEnumFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34283")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class PaperTrayLevel : EntityBase<PaperTrayLevel>
    {
        private string nameField;

        private long maxCapacityField;

        private string mediaTypeField;

        private uint capacityUnitField;

        private bool capacityUnitFieldSpecified;

        private uint paperTrayLevelCapacityUnitTypeField;

        private bool isCoatedField;

        private bool isCoatedFieldSpecified;

        private string current_Media_InstalledField;

        private string currentMediaSizeInstalledField;

        private bool isOHPField;

        private bool isOHPFieldSpecified;

        private long mediaCurrentLevelField;

        private bool mediaCurrentLevelFieldSpecified;

        private string mediaWeightField;

        private string mediaColorField;

        private CustomPaperLoaded customPaperLoadedField;

        private MediaUnitType mediaUnitField;

        private bool mediaUnitFieldSpecified;

        private PaperTypeType paperTypeField;

        private bool paperTypeFieldSpecified;

        private PaperLevelEnumType paperLevelEnumField;

        private bool paperLevelEnumFieldSpecified;

        public PaperTrayLevel()
        {
            this.nameField = "unknown";
            this.paperTrayLevelCapacityUnitTypeField = ((uint)(2));
            this.currentMediaSizeInstalledField = "unknown";
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Name
        {
            get
            {
                return this.nameField;
            }
            set
            {
                this.nameField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public long MaxCapacity
        {
            get
            {
                return this.maxCapacityField;
            }
            set
            {
                this.maxCapacityField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string MediaType
        {
            get
            {
                return this.mediaTypeField;
            }
            set
            {
                this.mediaTypeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public uint CapacityUnit
        {
            get
            {
                return this.capacityUnitField;
            }
            set
            {
                this.capacityUnitField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CapacityUnitSpecified
        {
            get
            {
                return this.capacityUnitFieldSpecified;
            }
            set
            {
                this.capacityUnitFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public uint PaperTrayLevelCapacityUnitType
        {
            get
            {
                return this.paperTrayLevelCapacityUnitTypeField;
            }
            set
            {
                this.paperTrayLevelCapacityUnitTypeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public bool IsCoated
        {
            get
            {
                return this.isCoatedField;
            }
            set
            {
                this.isCoatedField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsCoatedSpecified
        {
            get
            {
                return this.isCoatedFieldSpecified;
            }
            set
            {
                this.isCoatedFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string Current_Media_Installed
        {
            get
            {
                return this.current_Media_InstalledField;
            }
            set
            {
                this.current_Media_InstalledField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string CurrentMediaSizeInstalled
        {
            get
            {
                return this.currentMediaSizeInstalledField;
            }
            set
            {
                this.currentMediaSizeInstalledField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public bool IsOHP
        {
            get
            {
                return this.isOHPField;
            }
            set
            {
                this.isOHPField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsOHPSpecified
        {
            get
            {
                return this.isOHPFieldSpecified;
            }
            set
            {
                this.isOHPFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public long MediaCurrentLevel
        {
            get
            {
                return this.mediaCurrentLevelField;
            }
            set
            {
                this.mediaCurrentLevelField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MediaCurrentLevelSpecified
        {
            get
            {
                return this.mediaCurrentLevelFieldSpecified;
            }
            set
            {
                this.mediaCurrentLevelFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string MediaWeight
        {
            get
            {
                return this.mediaWeightField;
            }
            set
            {
                this.mediaWeightField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public string MediaColor
        {
            get
            {
                return this.mediaColorField;
            }
            set
            {
                this.mediaColorField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public CustomPaperLoaded CustomPaperLoaded
        {
            get
            {
                return this.customPaperLoadedField;
            }
            set
            {
                this.customPaperLoadedField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public MediaUnitType MediaUnit
        {
            get
            {
                return this.mediaUnitField;
            }
            set
            {
                this.mediaUnitField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MediaUnitSpecified
        {
            get
            {
                return this.mediaUnitFieldSpecified;
            }
            set
            {
                this.mediaUnitFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public PaperTypeType PaperType
        {
            get
            {
                return this.paperTypeField;
            }
            set
            {
                this.paperTypeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PaperTypeSpecified
        {
            get
            {
                return this.paperTypeFieldSpecified;
            }
            set
            {
                this.paperTypeFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public PaperLevelEnumType PaperLevelEnum
        {
            get
            {
                return this.paperLevelEnumField;
            }
            set
            {
                this.paperLevelEnumField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PaperLevelEnumSpecified
        {
            get
            {
                return this.paperLevelEnumFieldSpecified;
            }
            set
            {
                this.paperLevelEnumFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34283")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class CustomPaperLoaded : EntityBase<CustomPaperLoaded>
    {
        private float feedDimensionField;

        private float crossFeedDimensionField;

        private MediaUnitType feedDimensionUnitsField;

        public CustomPaperLoaded()
        {
            this.feedDimensionField = -2;
            this.crossFeedDimensionField = -2;
            this.feedDimensionUnitsField = MediaUnitType.unknown;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public float FeedDimension
        {
            get
            {
                return this.feedDimensionField;
            }
            set
            {
                this.feedDimensionField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public float CrossFeedDimension
        {
            get
            {
                return this.crossFeedDimensionField;
            }
            set
            {
                this.crossFeedDimensionField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public MediaUnitType FeedDimensionUnits
        {
            get
            {
                return this.feedDimensionUnitsField;
            }
            set
            {
                this.feedDimensionUnitsField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34283")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class MediaTypeHistogram : EntityBase<MediaTypeHistogram>
    {
        private BinType[] binField;

        private uint unitField;

        public MediaTypeHistogram()
        {
            this.unitField = ((uint)(0));
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Bin", Order=0)]
        public BinType[] Bin
        {
            get
            {
                return this.binField;
            }
            set
            {
                this.binField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public uint Unit
        {
            get
            {
                return this.unitField;
            }
            set
            {
                this.unitField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34283")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class MediaSizeHistogram : EntityBase<MediaSizeHistogram>
    {
        private BinType[] binField;

        private uint unitField;

        public MediaSizeHistogram()
        {
            this.unitField = ((uint)(0));
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Bin", Order=0)]
        public BinType[] Bin
        {
            get
            {
                return this.binField;
            }
            set
            {
                this.binField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public uint Unit
        {
            get
            {
                return this.unitField;
            }
            set
            {
                this.unitField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34283")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class MediaSourceHistogram : EntityBase<MediaSourceHistogram>
    {
        private BinType[] binField;

        private uint unitField;

        public MediaSourceHistogram()
        {
            this.unitField = ((uint)(0));
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Bin", Order=0)]
        public BinType[] Bin
        {
            get
            {
                return this.binField;
            }
            set
            {
                this.binField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public uint Unit
        {
            get
            {
                return this.unitField;
            }
            set
            {
                this.unitField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34283")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class MediaWeightHistogram : EntityBase<MediaWeightHistogram>
    {
        private BinType[] binField;

        private uint unitField;

        public MediaWeightHistogram()
        {
            this.unitField = ((uint)(0));
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Bin", Order=0)]
        public BinType[] Bin
        {
            get
            {
                return this.binField;
            }
            set
            {
                this.binField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public uint Unit
        {
            get
            {
                return this.unitField;
            }
            set
            {
                this.unitField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34283")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class TrayInsertHistogram : EntityBase<TrayInsertHistogram>
    {
        private BinType[] binField;

        private uint unitField;

        public TrayInsertHistogram()
        {
            this.unitField = ((uint)(0));
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Bin", Order=0)]
        public BinType[] Bin
        {
            get
            {
                return this.binField;
            }
            set
            {
                this.binField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public uint Unit
        {
            get
            {
                return this.unitField;
            }
            set
            {
                this.unitField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34283")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class PowerOnHistogram : EntityBase<PowerOnHistogram>
    {
        private BinType[] binField;

        private uint unitField;

        public PowerOnHistogram()
        {
            this.unitField = ((uint)(0));
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Bin", Order=0)]
        public BinType[] Bin
        {
            get
            {
                return this.binField;
            }
            set
            {
                this.binField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public uint Unit
        {
            get
            {
                return this.unitField;
            }
            set
            {
                this.unitField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34283")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class Productivity : EntityBase<Productivity>
    {
        private ProductivityCounterNameType productivityCounterNameField;

        private uint productivityCounterValueField;

        public Productivity()
        {
            this.productivityCounterNameField = ProductivityCounterNameType.unknown;
            this.productivityCounterValueField = ((uint)(0));
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ProductivityCounterNameType ProductivityCounterName
        {
            get
            {
                return this.productivityCounterNameField;
            }
            set
            {
                this.productivityCounterNameField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public uint ProductivityCounterValue
        {
            get
            {
                return this.productivityCounterValueField;
            }
            set
            {
                this.productivityCounterValueField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34283")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class PrintHead : EntityBase<PrintHead>
    {
        private ChronicJetType[] chronicJetCollectionField;

        private MissingJetType[] missingJetCollectionField;

        private CleanType[] cleanCollectionField;

        private uint installationImpressionsField;

        private bool installationImpressionsFieldSpecified;

        private System.DateTime installationDateField;

        private bool installationDateFieldSpecified;

        private PrintHeadChronicJetFlagType chronicJetFlagField;

        private bool chronicJetFlagFieldSpecified;

        private PrintHeadNameType nameField;

        private bool nameFieldSpecified;

        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("ChronicJet", IsNullable=false)]
        public ChronicJetType[] ChronicJetCollection
        {
            get
            {
                return this.chronicJetCollectionField;
            }
            set
            {
                this.chronicJetCollectionField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=1)]
        [System.Xml.Serialization.XmlArrayItemAttribute("MissingJet", IsNullable=false)]
        public MissingJetType[] MissingJetCollection
        {
            get
            {
                return this.missingJetCollectionField;
            }
            set
            {
                this.missingJetCollectionField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=2)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Clean", IsNullable=false)]
        public CleanType[] CleanCollection
        {
            get
            {
                return this.cleanCollectionField;
            }
            set
            {
                this.cleanCollectionField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public uint InstallationImpressions
        {
            get
            {
                return this.installationImpressionsField;
            }
            set
            {
                this.installationImpressionsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool InstallationImpressionsSpecified
        {
            get
            {
                return this.installationImpressionsFieldSpecified;
            }
            set
            {
                this.installationImpressionsFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public System.DateTime InstallationDate
        {
            get
            {
                return this.installationDateField;
            }
            set
            {
                this.installationDateField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool InstallationDateSpecified
        {
            get
            {
                return this.installationDateFieldSpecified;
            }
            set
            {
                this.installationDateFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public PrintHeadChronicJetFlagType ChronicJetFlag
        {
            get
            {
                return this.chronicJetFlagField;
            }
            set
            {
                this.chronicJetFlagField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ChronicJetFlagSpecified
        {
            get
            {
                return this.chronicJetFlagFieldSpecified;
            }
            set
            {
                this.chronicJetFlagFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public PrintHeadNameType Name
        {
            get
            {
                return this.nameField;
            }
            set
            {
                this.nameField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NameSpecified
        {
            get
            {
                return this.nameFieldSpecified;
            }
            set
            {
                this.nameFieldSpecified = value;
            }
        }
    }
}
