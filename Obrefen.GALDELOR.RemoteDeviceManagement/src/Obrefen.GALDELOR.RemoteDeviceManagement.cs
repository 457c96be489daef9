namespace Obrefen.GALDELOR.RemoteDeviceManagement {
    using System.Xml.Serialization;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/sdi/100/")]
    public class PrinterBasicMeterType {
        
        private long powerOnCountField;
        
        private bool powerOnCountFieldSpecified;
        
        private long pageCountField;
        
        private bool pageCountFieldSpecified;
        
        private CounterUnitEnum pageCountUnitField;
        
        private bool pageCountUnitFieldSpecified;
        
        private System.DateTime pageCountDateField;
        
        private bool pageCountDateFieldSpecified;
        
        private long totalImpressionsField;
        
        private bool totalImpressionsFieldSpecified;
        
        private CounterUnitEnum totalImpressionsUnitField;
        
        private bool totalImpressionsUnitFieldSpecified;
        
        private System.DateTime totalImpressionsDateField;
        
        private bool totalImpressionsDateFieldSpecified;
        
        private long pageCountMonoField;
        
        private bool pageCountMonoFieldSpecified;
        
        private CounterUnitEnum pageCountMonoUnitField;
        
        private bool pageCountMonoUnitFieldSpecified;
        
        private System.DateTime pageCountMonoDateField;
        
        private bool pageCountMonoDateFieldSpecified;
        
        private long pageCountColorField;
        
        private bool pageCountColorFieldSpecified;
        
        private CounterUnitEnum pageCountColorUnitField;
        
        private bool pageCountColorUnitFieldSpecified;
        
        private System.DateTime pageCountColorDateField;
        
        private bool pageCountColorDateFieldSpecified;
        
        private long pageCountDuplexField;
        
        private bool pageCountDuplexFieldSpecified;
        
        private CounterUnitEnum pageCountDuplexUnitField;
        
        private bool pageCountDuplexUnitFieldSpecified;
        
        private System.DateTime pageCountDuplexDateField;
        
        private bool pageCountDuplexDateFieldSpecified;
        
        private long largePageCountField;
        
        private bool largePageCountFieldSpecified;
        
        private CounterUnitEnum largePageCountUnitField;
        
        private bool largePageCountUnitFieldSpecified;
        
        private System.DateTime largePageCountDateField;
        
        private bool largePageCountDateFieldSpecified;
        
        private long largePageCountMonoField;
        
        private bool largePageCountMonoFieldSpecified;
        
        private CounterUnitEnum largePageCountMonoUnitField;
        
        private bool largePageCountMonoUnitFieldSpecified;
        
        private System.DateTime largePageCountMonoDateField;
        
        private bool largePageCountMonoDateFieldSpecified;
        
        private long largePageCountColorField;
        
        private bool largePageCountColorFieldSpecified;
        
        private CounterUnitEnum largePageCountColorUnitField;
        
        private bool largePageCountColorUnitFieldSpecified;
        
        private System.DateTime largePageCountColorDateField;
        
        private bool largePageCountColorDateFieldSpecified;
        
        private int utilizationRateField;
        
        private bool utilizationRateFieldSpecified;
        
        private int targetVolumeField;
        
        private bool targetVolumeFieldSpecified;
        
        private int duplexPctField;
        
        private bool duplexPctFieldSpecified;
        
        /// <remarks/>
        public long powerOnCount {
            get {
                return this.powerOnCountField;
            }
            set {
                this.powerOnCountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool powerOnCountSpecified {
            get {
                return this.powerOnCountFieldSpecified;
            }
            set {
                this.powerOnCountFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public long pageCount {
            get {
                return this.pageCountField;
            }
            set {
                this.pageCountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool pageCountSpecified {
            get {
                return this.pageCountFieldSpecified;
            }
            set {
                this.pageCountFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public CounterUnitEnum pageCountUnit {
            get {
                return this.pageCountUnitField;
            }
            set {
                this.pageCountUnitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool pageCountUnitSpecified {
            get {
                return this.pageCountUnitFieldSpecified;
            }
            set {
                this.pageCountUnitFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime pageCountDate {
            get {
                return this.pageCountDateField;
            }
            set {
                this.pageCountDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool pageCountDateSpecified {
            get {
                return this.pageCountDateFieldSpecified;
            }
            set {
                this.pageCountDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public long totalImpressions {
            get {
                return this.totalImpressionsField;
            }
            set {
                this.totalImpressionsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool totalImpressionsSpecified {
            get {
                return this.totalImpressionsFieldSpecified;
            }
            set {
                this.totalImpressionsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public CounterUnitEnum totalImpressionsUnit {
            get {
                return this.totalImpressionsUnitField;
            }
            set {
                this.totalImpressionsUnitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool totalImpressionsUnitSpecified {
            get {
                return this.totalImpressionsUnitFieldSpecified;
            }
            set {
                this.totalImpressionsUnitFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime totalImpressionsDate {
            get {
                return this.totalImpressionsDateField;
            }
            set {
                this.totalImpressionsDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool totalImpressionsDateSpecified {
            get {
                return this.totalImpressionsDateFieldSpecified;
            }
            set {
                this.totalImpressionsDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public long pageCountMono {
            get {
                return this.pageCountMonoField;
            }
            set {
                this.pageCountMonoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool pageCountMonoSpecified {
            get {
                return this.pageCountMonoFieldSpecified;
            }
            set {
                this.pageCountMonoFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public CounterUnitEnum pageCountMonoUnit {
            get {
                return this.pageCountMonoUnitField;
            }
            set {
                this.pageCountMonoUnitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool pageCountMonoUnitSpecified {
            get {
                return this.pageCountMonoUnitFieldSpecified;
            }
            set {
                this.pageCountMonoUnitFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime pageCountMonoDate {
            get {
                return this.pageCountMonoDateField;
            }
            set {
                this.pageCountMonoDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool pageCountMonoDateSpecified {
            get {
                return this.pageCountMonoDateFieldSpecified;
            }
            set {
                this.pageCountMonoDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public long pageCountColor {
            get {
                return this.pageCountColorField;
            }
            set {
                this.pageCountColorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool pageCountColorSpecified {
            get {
                return this.pageCountColorFieldSpecified;
            }
            set {
                this.pageCountColorFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public CounterUnitEnum pageCountColorUnit {
            get {
                return this.pageCountColorUnitField;
            }
            set {
                this.pageCountColorUnitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool pageCountColorUnitSpecified {
            get {
                return this.pageCountColorUnitFieldSpecified;
            }
            set {
                this.pageCountColorUnitFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime pageCountColorDate {
            get {
                return this.pageCountColorDateField;
            }
            set {
                this.pageCountColorDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool pageCountColorDateSpecified {
            get {
                return this.pageCountColorDateFieldSpecified;
            }
            set {
                this.pageCountColorDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public long pageCountDuplex {
            get {
                return this.pageCountDuplexField;
            }
            set {
                this.pageCountDuplexField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool pageCountDuplexSpecified {
            get {
                return this.pageCountDuplexFieldSpecified;
            }
            set {
                this.pageCountDuplexFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public CounterUnitEnum pageCountDuplexUnit {
            get {
                return this.pageCountDuplexUnitField;
            }
            set {
                this.pageCountDuplexUnitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool pageCountDuplexUnitSpecified {
            get {
                return this.pageCountDuplexUnitFieldSpecified;
            }
            set {
                this.pageCountDuplexUnitFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime pageCountDuplexDate {
            get {
                return this.pageCountDuplexDateField;
            }
            set {
                this.pageCountDuplexDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool pageCountDuplexDateSpecified {
            get {
                return this.pageCountDuplexDateFieldSpecified;
            }
            set {
                this.pageCountDuplexDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public long largePageCount {
            get {
                return this.largePageCountField;
            }
            set {
                this.largePageCountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool largePageCountSpecified {
            get {
                return this.largePageCountFieldSpecified;
            }
            set {
                this.largePageCountFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public CounterUnitEnum largePageCountUnit {
            get {
                return this.largePageCountUnitField;
            }
            set {
                this.largePageCountUnitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool largePageCountUnitSpecified {
            get {
                return this.largePageCountUnitFieldSpecified;
            }
            set {
                this.largePageCountUnitFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime largePageCountDate {
            get {
                return this.largePageCountDateField;
            }
            set {
                this.largePageCountDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool largePageCountDateSpecified {
            get {
                return this.largePageCountDateFieldSpecified;
            }
            set {
                this.largePageCountDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public long largePageCountMono {
            get {
                return this.largePageCountMonoField;
            }
            set {
                this.largePageCountMonoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool largePageCountMonoSpecified {
            get {
                return this.largePageCountMonoFieldSpecified;
            }
            set {
                this.largePageCountMonoFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public CounterUnitEnum largePageCountMonoUnit {
            get {
                return this.largePageCountMonoUnitField;
            }
            set {
                this.largePageCountMonoUnitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool largePageCountMonoUnitSpecified {
            get {
                return this.largePageCountMonoUnitFieldSpecified;
            }
            set {
                this.largePageCountMonoUnitFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime largePageCountMonoDate {
            get {
                return this.largePageCountMonoDateField;
            }
            set {
                this.largePageCountMonoDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool largePageCountMonoDateSpecified {
            get {
                return this.largePageCountMonoDateFieldSpecified;
            }
            set {
                this.largePageCountMonoDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public long largePageCountColor {
            get {
                return this.largePageCountColorField;
            }
            set {
                this.largePageCountColorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool largePageCountColorSpecified {
            get {
                return this.largePageCountColorFieldSpecified;
            }
            set {
                this.largePageCountColorFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public CounterUnitEnum largePageCountColorUnit {
            get {
                return this.largePageCountColorUnitField;
            }
            set {
                this.largePageCountColorUnitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool largePageCountColorUnitSpecified {
            get {
                return this.largePageCountColorUnitFieldSpecified;
            }
            set {
                this.largePageCountColorUnitFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime largePageCountColorDate {
            get {
                return this.largePageCountColorDateField;
            }
            set {
                this.largePageCountColorDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool largePageCountColorDateSpecified {
            get {
                return this.largePageCountColorDateFieldSpecified;
            }
            set {
                this.largePageCountColorDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int utilizationRate {
            get {
                return this.utilizationRateField;
            }
            set {
                this.utilizationRateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool utilizationRateSpecified {
            get {
                return this.utilizationRateFieldSpecified;
            }
            set {
                this.utilizationRateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int targetVolume {
            get {
                return this.targetVolumeField;
            }
            set {
                this.targetVolumeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool targetVolumeSpecified {
            get {
                return this.targetVolumeFieldSpecified;
            }
            set {
                this.targetVolumeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int duplexPct {
            get {
                return this.duplexPctField;
            }
            set {
                this.duplexPctField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool duplexPctSpecified {
            get {
                return this.duplexPctFieldSpecified;
            }
            set {
                this.duplexPctFieldSpecified = value;
            }
        }
    }
}
