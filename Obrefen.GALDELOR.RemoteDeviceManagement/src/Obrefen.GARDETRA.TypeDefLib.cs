namespace Obrefen.GALDELOR.RemoteDeviceManagement {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/sdi/100/")]
    public class PrinterExtendedMeterType {
        
        private long copyCountField;
        
        private bool copyCountFieldSpecified;
        
        private CounterUnitEnum copyCountUnitField;
        
        private bool copyCountUnitFieldSpecified;
        
        private System.DateTime copyCountDateField;
        
        private bool copyCountDateFieldSpecified;
        
        private long copyCountMonoField;
        
        private bool copyCountMonoFieldSpecified;
        
        private CounterUnitEnum copyCountMonoUnitField;
        
        private bool copyCountMonoUnitFieldSpecified;
        
        private System.DateTime copyCountMonoDateField;
        
        private bool copyCountMonoDateFieldSpecified;
        
        private long copyCountColorField;
        
        private bool copyCountColorFieldSpecified;
        
        private CounterUnitEnum copyCountColorUnitField;
        
        private bool copyCountColorUnitFieldSpecified;
        
        private System.DateTime copyCountColorDateField;
        
        private bool copyCountColorDateFieldSpecified;
        
        private long printCountField;
        
        private bool printCountFieldSpecified;
        
        private CounterUnitEnum printCountUnitField;
        
        private bool printCountUnitFieldSpecified;
        
        private System.DateTime printCountDateField;
        
        private bool printCountDateFieldSpecified;
        
        private long printCountMonoField;
        
        private bool printCountMonoFieldSpecified;
        
        private CounterUnitEnum printCountMonoUnitField;
        
        private bool printCountMonoUnitFieldSpecified;
        
        private System.DateTime printCountMonoDateField;
        
        private bool printCountMonoDateFieldSpecified;
        
        private long printCountColorField;
        
        private bool printCountColorFieldSpecified;
        
        private CounterUnitEnum printCountColorUnitField;
        
        private bool printCountColorUnitFieldSpecified;
        
        private System.DateTime printCountColorDateField;
        
        private bool printCountColorDateFieldSpecified;
        
        private long scanCountField;
        
        private bool scanCountFieldSpecified;
        
        private CounterUnitEnum scanCountUnitField;
        
        private bool scanCountUnitFieldSpecified;
        
        private System.DateTime scanCountDateField;
        
        private bool scanCountDateFieldSpecified;
        
        private long scanToFileCountField;
        
        private bool scanToFileCountFieldSpecified;
        
        private CounterUnitEnum scanToFileCountUnitField;
        
        private bool scanToFileCountUnitFieldSpecified;
        
        private System.DateTime scanToFileCountDateField;
        
        private bool scanToFileCountDateFieldSpecified;
        
        private long scanToEmailCountField;
        
        private bool scanToEmailCountFieldSpecified;
        
        private CounterUnitEnum scanToEmailCountUnitField;
        
        private bool scanToEmailCountUnitFieldSpecified;
        
        private System.DateTime scanToEmailCountDateField;
        
        private bool scanToEmailCountDateFieldSpecified;
        
        private long scanToFaxCountField;
        
        private bool scanToFaxCountFieldSpecified;
        
        private CounterUnitEnum scanToFaxCountUnitField;
        
        private bool scanToFaxCountUnitFieldSpecified;
        
        private System.DateTime scanToFaxCountDateField;
        
        private bool scanToFaxCountDateFieldSpecified;
        
        private long scanToIFaxCountField;
        
        private bool scanToIFaxCountFieldSpecified;
        
        private CounterUnitEnum scanToIFaxCountUnitField;
        
        private bool scanToIFaxCountUnitFieldSpecified;
        
        private System.DateTime scanToIFaxCountDateField;
        
        private bool scanToIFaxCountDateFieldSpecified;
        
        private long faxCountField;
        
        private bool faxCountFieldSpecified;
        
        private CounterUnitEnum faxCountUnitField;
        
        private bool faxCountUnitFieldSpecified;
        
        private System.DateTime faxCountDateField;
        
        private bool faxCountDateFieldSpecified;
        
        private long faxSentCountField;
        
        private bool faxSentCountFieldSpecified;
        
        private CounterUnitEnum faxSentCountUnitField;
        
        private bool faxSentCountUnitFieldSpecified;
        
        private System.DateTime faxSentCountDateField;
        
        private bool faxSentCountDateFieldSpecified;
        
        private long faxRecvCountField;
        
        private bool faxRecvCountFieldSpecified;
        
        private CounterUnitEnum faxRecvCountUnitField;
        
        private bool faxRecvCountUnitFieldSpecified;
        
        private System.DateTime faxRecvCountDateField;
        
        private bool faxRecvCountDateFieldSpecified;
        
        private long printCountDuplexField;
        
        private bool printCountDuplexFieldSpecified;
        
        private CounterUnitEnum printCountDuplexUnitField;
        
        private bool printCountDuplexUnitFieldSpecified;
        
        private System.DateTime printCountDuplexDateField;
        
        private bool printCountDuplexDateFieldSpecified;
        
        private long copyCountDuplexField;
        
        private bool copyCountDuplexFieldSpecified;
        
        private CounterUnitEnum copyCountDuplexUnitField;
        
        private bool copyCountDuplexUnitFieldSpecified;
        
        private System.DateTime copyCountDuplexDateField;
        
        private bool copyCountDuplexDateFieldSpecified;
        
        private long largeCopyCountMonoField;
        
        private bool largeCopyCountMonoFieldSpecified;
        
        private CounterUnitEnum largeCopyCountMonoUnitField;
        
        private bool largeCopyCountMonoUnitFieldSpecified;
        
        private System.DateTime largeCopyCountMonoDateField;
        
        private bool largeCopyCountMonoDateFieldSpecified;
        
        private long largeCopyCountColorField;
        
        private bool largeCopyCountColorFieldSpecified;
        
        private CounterUnitEnum largeCopyCountColorUnitField;
        
        private bool largeCopyCountColorUnitFieldSpecified;
        
        private System.DateTime largeCopyCountColorDateField;
        
        private bool largeCopyCountColorDateFieldSpecified;
        
        private long largePrintCountMonoField;
        
        private bool largePrintCountMonoFieldSpecified;
        
        private CounterUnitEnum largePrintCountMonoUnitField;
        
        private bool largePrintCountMonoUnitFieldSpecified;
        
        private System.DateTime largePrintCountMonoDateField;
        
        private bool largePrintCountMonoDateFieldSpecified;
        
        private long largePrintCountColorField;
        
        private bool largePrintCountColorFieldSpecified;
        
        private CounterUnitEnum largePrintCountColorUnitField;
        
        private bool largePrintCountColorUnitFieldSpecified;
        
        private System.DateTime largePrintCountColorDateField;
        
        private bool largePrintCountColorDateFieldSpecified;
        
        private long largeAnalogFaxCountField;
        
        private bool largeAnalogFaxCountFieldSpecified;
        
        private CounterUnitEnum largeAnalogFaxCountUnitField;
        
        private bool largeAnalogFaxCountUnitFieldSpecified;
        
        private System.DateTime largeAnalogFaxCountDateField;
        
        private bool largeAnalogFaxCountDateFieldSpecified;
        
        private long inkStickCyanCountField;
        
        private bool inkStickCyanCountFieldSpecified;
        
        private CounterUnitEnum inkStickCyanCountUnitField;
        
        private bool inkStickCyanCountUnitFieldSpecified;
        
        private System.DateTime inkStickCyanCountDateField;
        
        private bool inkStickCyanCountDateFieldSpecified;
        
        private long inkStickMagentaCountField;
        
        private bool inkStickMagentaCountFieldSpecified;
        
        private CounterUnitEnum inkStickMagentaCountUnitField;
        
        private bool inkStickMagentaCountUnitFieldSpecified;
        
        private System.DateTime inkStickMagentaCountDateField;
        
        private bool inkStickMagentaCountDateFieldSpecified;
        
        private long inkStickYellowCountField;
        
        private bool inkStickYellowCountFieldSpecified;
        
        private CounterUnitEnum inkStickYellowCountUnitField;
        
        private bool inkStickYellowCountUnitFieldSpecified;
        
        private System.DateTime inkStickYellowCountDateField;
        
        private bool inkStickYellowCountDateFieldSpecified;
        
        private long inkStickBlackCountField;
        
        private bool inkStickBlackCountFieldSpecified;
        
        private CounterUnitEnum inkStickBlackCountUnitField;
        
        private bool inkStickBlackCountUnitFieldSpecified;
        
        private System.DateTime inkStickBlackCountDateField;
        
        private bool inkStickBlackCountDateFieldSpecified;
        
        private long colorLevel2ImpressionsField;
        
        private bool colorLevel2ImpressionsFieldSpecified;
        
        private CounterUnitEnum colorLevel2ImpressionsUnitField;
        
        private bool colorLevel2ImpressionsUnitFieldSpecified;
        
        private System.DateTime colorLevel2ImpressionsDateField;
        
        private bool colorLevel2ImpressionsDateFieldSpecified;
        
        private long colorLevel3ImpressionsField;
        
        private bool colorLevel3ImpressionsFieldSpecified;
        
        private CounterUnitEnum colorLevel3ImpressionsUnitField;
        
        private bool colorLevel3ImpressionsUnitFieldSpecified;
        
        private System.DateTime colorLevel3ImpressionsDateField;
        
        private bool colorLevel3ImpressionsDateFieldSpecified;
        
        private long level1ImpressionsField;
        
        private bool level1ImpressionsFieldSpecified;
        
        private CounterUnitEnum level1ImpressionsUnitField;
        
        private bool level1ImpressionsUnitFieldSpecified;
        
        private System.DateTime level1ImpressionsDateField;
        
        private bool level1ImpressionsDateFieldSpecified;
        
        private long level2ImpressionsField;
        
        private bool level2ImpressionsFieldSpecified;
        
        private CounterUnitEnum level2ImpressionsUnitField;
        
        private bool level2ImpressionsUnitFieldSpecified;
        
        private System.DateTime level2ImpressionsDateField;
        
        private bool level2ImpressionsDateFieldSpecified;
        
        private long level3ImpressionsField;
        
        private bool level3ImpressionsFieldSpecified;
        
        private CounterUnitEnum level3ImpressionsUnitField;
        
        private bool level3ImpressionsUnitFieldSpecified;
        
        private System.DateTime level3ImpressionsDateField;
        
        private bool level3ImpressionsDateFieldSpecified;
        
        private long blackPlusColorLevel1ImpressionsField;
        
        private bool blackPlusColorLevel1ImpressionsFieldSpecified;
        
        private CounterUnitEnum blackPlusColorLevel1ImpressionsUnitField;
        
        private bool blackPlusColorLevel1ImpressionsUnitFieldSpecified;
        
        private System.DateTime blackPlusColorLevel1ImpressionsDateField;
        
        private bool blackPlusColorLevel1ImpressionsDateFieldSpecified;
        
        private long customCount1Field;
        
        private bool customCount1FieldSpecified;
        
        private CounterUnitEnum customCount1UnitField;
        
        private bool customCount1UnitFieldSpecified;
        
        private System.DateTime customCount1DateField;
        
        private bool customCount1DateFieldSpecified;
        
        private long customCount2Field;
        
        private bool customCount2FieldSpecified;
        
        private CounterUnitEnum customCount2UnitField;
        
        private bool customCount2UnitFieldSpecified;
        
        private System.DateTime customCount2DateField;
        
        private bool customCount2DateFieldSpecified;
        
        private long customCount3Field;
        
        private bool customCount3FieldSpecified;
        
        private CounterUnitEnum customCount3UnitField;
        
        private bool customCount3UnitFieldSpecified;
        
        private System.DateTime customCount3DateField;
        
        private bool customCount3DateFieldSpecified;
        
        private long customCount4Field;
        
        private bool customCount4FieldSpecified;
        
        private CounterUnitEnum customCount4UnitField;
        
        private bool customCount4UnitFieldSpecified;
        
        private System.DateTime customCount4DateField;
        
        private bool customCount4DateFieldSpecified;
        
        private decimal blackCoverageField;
        
        private bool blackCoverageFieldSpecified;
        
        private decimal cyanCoverageField;
        
        private bool cyanCoverageFieldSpecified;
        
        private decimal magentaCoverageField;
        
        private bool magentaCoverageFieldSpecified;
        
        private decimal yellowCoverageField;
        
        private bool yellowCoverageFieldSpecified;
        
        private long copyCountDuplexMonoField;
        
        private bool copyCountDuplexMonoFieldSpecified;
        
        private CounterUnitEnum copyCountDuplexMonoUnitField;
        
        private bool copyCountDuplexMonoUnitFieldSpecified;
        
        private System.DateTime copyCountDuplexMonoDateField;
        
        private bool copyCountDuplexMonoDateFieldSpecified;
        
        private long copyCountDuplexColorField;
        
        private bool copyCountDuplexColorFieldSpecified;
        
        private CounterUnitEnum copyCountDuplexColorUnitField;
        
        private bool copyCountDuplexColorUnitFieldSpecified;
        
        private System.DateTime copyCountDuplexColorDateField;
        
        private bool copyCountDuplexColorDateFieldSpecified;
        
        private long printCountDuplexMonoField;
        
        private bool printCountDuplexMonoFieldSpecified;
        
        private CounterUnitEnum printCountDuplexMonoUnitField;
        
        private bool printCountDuplexMonoUnitFieldSpecified;
        
        private System.DateTime printCountDuplexMonoDateField;
        
        private bool printCountDuplexMonoDateFieldSpecified;
        
        private long printCountDuplexColorField;
        
        private bool printCountDuplexColorFieldSpecified;
        
        private CounterUnitEnum printCountDuplexColorUnitField;
        
        private bool printCountDuplexColorUnitFieldSpecified;
        
        private System.DateTime printCountDuplexColorDateField;
        
        private bool printCountDuplexColorDateFieldSpecified;
        
        private long faxCountDuplexField;
        
        private bool faxCountDuplexFieldSpecified;
        
        private CounterUnitEnum faxCountDuplexUnitField;
        
        private bool faxCountDuplexUnitFieldSpecified;
        
        private System.DateTime faxCountDuplexDateField;
        
        private bool faxCountDuplexDateFieldSpecified;
        
        private long blackSmallImpressionsField;
        
        private bool blackSmallImpressionsFieldSpecified;
        
        private CounterUnitEnum blackSmallImpressionsUnitField;
        
        private bool blackSmallImpressionsUnitFieldSpecified;
        
        private System.DateTime blackSmallImpressionsDateField;
        
        private bool blackSmallImpressionsDateFieldSpecified;
        
        private long colorSmallImpressionsField;
        
        private bool colorSmallImpressionsFieldSpecified;
        
        private CounterUnitEnum colorSmallImpressionsUnitField;
        
        private bool colorSmallImpressionsUnitFieldSpecified;
        
        private System.DateTime colorSmallImpressionsDateField;
        
        private bool colorSmallImpressionsDateFieldSpecified;
        
        private long colorImpressions2Field;
        
        private bool colorImpressions2FieldSpecified;
        
        private CounterUnitEnum colorImpressions2UnitField;
        
        private bool colorImpressions2UnitFieldSpecified;
        
        private System.DateTime colorImpressions2DateField;
        
        private bool colorImpressions2DateFieldSpecified;
        
        private long blackImpressions2Field;
        
        private bool blackImpressions2FieldSpecified;
        
        private CounterUnitEnum blackImpressions2UnitField;
        
        private bool blackImpressions2UnitFieldSpecified;
        
        private System.DateTime blackImpressions2DateField;
        
        private bool blackImpressions2DateFieldSpecified;
        
        private long totalImpressions2Field;
        
        private bool totalImpressions2FieldSpecified;
        
        private CounterUnitEnum totalImpressions2UnitField;
        
        private bool totalImpressions2UnitFieldSpecified;
        
        private System.DateTime totalImpressions2DateField;
        
        private bool totalImpressions2DateFieldSpecified;
        
        private long extraLongImpressionsField;
        
        private bool extraLongImpressionsFieldSpecified;
        
        private CounterUnitEnum extraLongImpressionsUnitField;
        
        private bool extraLongImpressionsUnitFieldSpecified;
        
        private System.DateTime extraLongImpressionsDateField;
        
        private bool extraLongImpressionsDateFieldSpecified;
        
        private long colorExtraLongImpressionsField;
        
        private bool colorExtraLongImpressionsFieldSpecified;
        
        private CounterUnitEnum colorExtraLongImpressionsUnitField;
        
        private bool colorExtraLongImpressionsUnitFieldSpecified;
        
        private System.DateTime colorExtraLongImpressionsDateField;
        
        private bool colorExtraLongImpressionsDateFieldSpecified;
        
        private long blackExtraLongImpressionsField;
        
        private bool blackExtraLongImpressionsFieldSpecified;
        
        private CounterUnitEnum blackExtraLongImpressionsUnitField;
        
        private bool blackExtraLongImpressionsUnitFieldSpecified;
        
        private System.DateTime blackExtraLongImpressionsDateField;
        
        private bool blackExtraLongImpressionsDateFieldSpecified;
        
        private long extraLongSheetsField;
        
        private bool extraLongSheetsFieldSpecified;
        
        private CounterUnitEnum extraLongSheetsUnitField;
        
        private bool extraLongSheetsUnitFieldSpecified;
        
        private System.DateTime extraLongSheetsDateField;
        
        private bool extraLongSheetsDateFieldSpecified;
        
        private long blackExtraLongSheetsField;
        
        private bool blackExtraLongSheetsFieldSpecified;
        
        private CounterUnitEnum blackExtraLongSheetsUnitField;
        
        private bool blackExtraLongSheetsUnitFieldSpecified;
        
        private System.DateTime blackExtraLongSheetsDateField;
        
        private bool blackExtraLongSheetsDateFieldSpecified;
        
        private long colorExtraLongSheetsField;
        
        private bool colorExtraLongSheetsFieldSpecified;
        
        private CounterUnitEnum colorExtraLongSheetsUnitField;
        
        private bool colorExtraLongSheetsUnitFieldSpecified;
        
        private System.DateTime colorExtraLongSheetsDateField;
        
        private bool colorExtraLongSheetsDateFieldSpecified;
        
        private long blackPrintedExtraLongSheetsField;
        
        private bool blackPrintedExtraLongSheetsFieldSpecified;
        
        private CounterUnitEnum blackPrintedExtraLongSheetsUnitField;
        
        private bool blackPrintedExtraLongSheetsUnitFieldSpecified;
        
        private System.DateTime blackPrintedExtraLongSheetsDateField;
        
        private bool blackPrintedExtraLongSheetsDateFieldSpecified;
        
        private long colorPrintedExtraLongSheetsField;
        
        private bool colorPrintedExtraLongSheetsFieldSpecified;
        
        private CounterUnitEnum colorPrintedExtraLongSheetsUnitField;
        
        private bool colorPrintedExtraLongSheetsUnitFieldSpecified;
        
        private System.DateTime colorPrintedExtraLongSheetsDateField;
        
        private bool colorPrintedExtraLongSheetsDateFieldSpecified;
        
        private long item3xA4LongImpressionsField;
        
        private bool item3xA4LongImpressionsFieldSpecified;
        
        private CounterUnitEnum item3xA4LongImpressionsUnitField;
        
        private bool item3xA4LongImpressionsUnitFieldSpecified;
        
        private System.DateTime item3xA4LongImpressionsDateField;
        
        private bool item3xA4LongImpressionsDateFieldSpecified;
        
        private long black3xA4LongImpressionsField;
        
        private bool black3xA4LongImpressionsFieldSpecified;
        
        private CounterUnitEnum black3xA4LongImpressionsUnitField;
        
        private bool black3xA4LongImpressionsUnitFieldSpecified;
        
        private System.DateTime black3xA4LongImpressionsDateField;
        
        private bool black3xA4LongImpressionsDateFieldSpecified;
        
        private long color3xA4LongImpressionsField;
        
        private bool color3xA4LongImpressionsFieldSpecified;
        
        private CounterUnitEnum color3xA4LongImpressionsUnitField;
        
        private bool color3xA4LongImpressionsUnitFieldSpecified;
        
        private System.DateTime color3xA4LongImpressionsDateField;
        
        private bool color3xA4LongImpressionsDateFieldSpecified;
        
        /// <remarks/>
        public long copyCount {
            get {
                return this.copyCountField;
            }
            set {
                this.copyCountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool copyCountSpecified {
            get {
                return this.copyCountFieldSpecified;
            }
            set {
                this.copyCountFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public CounterUnitEnum copyCountUnit {
            get {
                return this.copyCountUnitField;
            }
            set {
                this.copyCountUnitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool copyCountUnitSpecified {
            get {
                return this.copyCountUnitFieldSpecified;
            }
            set {
                this.copyCountUnitFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime copyCountDate {
            get {
                return this.copyCountDateField;
            }
            set {
                this.copyCountDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool copyCountDateSpecified {
            get {
                return this.copyCountDateFieldSpecified;
            }
            set {
                this.copyCountDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public long copyCountMono {
            get {
                return this.copyCountMonoField;
            }
            set {
                this.copyCountMonoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool copyCountMonoSpecified {
            get {
                return this.copyCountMonoFieldSpecified;
            }
            set {
                this.copyCountMonoFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public CounterUnitEnum copyCountMonoUnit {
            get {
                return this.copyCountMonoUnitField;
            }
            set {
                this.copyCountMonoUnitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool copyCountMonoUnitSpecified {
            get {
                return this.copyCountMonoUnitFieldSpecified;
            }
            set {
                this.copyCountMonoUnitFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime copyCountMonoDate {
            get {
                return this.copyCountMonoDateField;
            }
            set {
                this.copyCountMonoDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool copyCountMonoDateSpecified {
            get {
                return this.copyCountMonoDateFieldSpecified;
            }
            set {
                this.copyCountMonoDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public long copyCountColor {
            get {
                return this.copyCountColorField;
            }
            set {
                this.copyCountColorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool copyCountColorSpecified {
            get {
                return this.copyCountColorFieldSpecified;
            }
            set {
                this.copyCountColorFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public CounterUnitEnum copyCountColorUnit {
            get {
                return this.copyCountColorUnitField;
            }
            set {
                this.copyCountColorUnitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool copyCountColorUnitSpecified {
            get {
                return this.copyCountColorUnitFieldSpecified;
            }
            set {
                this.copyCountColorUnitFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime copyCountColorDate {
            get {
                return this.copyCountColorDateField;
            }
            set {
                this.copyCountColorDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool copyCountColorDateSpecified {
            get {
                return this.copyCountColorDateFieldSpecified;
            }
            set {
                this.copyCountColorDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public long printCount {
            get {
                return this.printCountField;
            }
            set {
                this.printCountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool printCountSpecified {
            get {
                return this.printCountFieldSpecified;
            }
            set {
                this.printCountFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public CounterUnitEnum printCountUnit {
            get {
                return this.printCountUnitField;
            }
            set {
                this.printCountUnitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool printCountUnitSpecified {
            get {
                return this.printCountUnitFieldSpecified;
            }
            set {
                this.printCountUnitFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime printCountDate {
            get {
                return this.printCountDateField;
            }
            set {
                this.printCountDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool printCountDateSpecified {
            get {
                return this.printCountDateFieldSpecified;
            }
            set {
                this.printCountDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public long printCountMono {
            get {
                return this.printCountMonoField;
            }
            set {
                this.printCountMonoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool printCountMonoSpecified {
            get {
                return this.printCountMonoFieldSpecified;
            }
            set {
                this.printCountMonoFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public CounterUnitEnum printCountMonoUnit {
            get {
                return this.printCountMonoUnitField;
            }
            set {
                this.printCountMonoUnitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool printCountMonoUnitSpecified {
            get {
                return this.printCountMonoUnitFieldSpecified;
            }
            set {
                this.printCountMonoUnitFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime printCountMonoDate {
            get {
                return this.printCountMonoDateField;
            }
            set {
                this.printCountMonoDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool printCountMonoDateSpecified {
            get {
                return this.printCountMonoDateFieldSpecified;
            }
            set {
                this.printCountMonoDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public long printCountColor {
            get {
                return this.printCountColorField;
            }
            set {
                this.printCountColorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool printCountColorSpecified {
            get {
                return this.printCountColorFieldSpecified;
            }
            set {
                this.printCountColorFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public CounterUnitEnum printCountColorUnit {
            get {
                return this.printCountColorUnitField;
            }
            set {
                this.printCountColorUnitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool printCountColorUnitSpecified {
            get {
                return this.printCountColorUnitFieldSpecified;
            }
            set {
                this.printCountColorUnitFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime printCountColorDate {
            get {
                return this.printCountColorDateField;
            }
            set {
                this.printCountColorDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool printCountColorDateSpecified {
            get {
                return this.printCountColorDateFieldSpecified;
            }
            set {
                this.printCountColorDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public long scanCount {
            get {
                return this.scanCountField;
            }
            set {
                this.scanCountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool scanCountSpecified {
            get {
                return this.scanCountFieldSpecified;
            }
            set {
                this.scanCountFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public CounterUnitEnum scanCountUnit {
            get {
                return this.scanCountUnitField;
            }
            set {
                this.scanCountUnitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool scanCountUnitSpecified {
            get {
                return this.scanCountUnitFieldSpecified;
            }
            set {
                this.scanCountUnitFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime scanCountDate {
            get {
                return this.scanCountDateField;
            }
            set {
                this.scanCountDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool scanCountDateSpecified {
            get {
                return this.scanCountDateFieldSpecified;
            }
            set {
                this.scanCountDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public long scanToFileCount {
            get {
                return this.scanToFileCountField;
            }
            set {
                this.scanToFileCountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool scanToFileCountSpecified {
            get {
                return this.scanToFileCountFieldSpecified;
            }
            set {
                this.scanToFileCountFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public CounterUnitEnum scanToFileCountUnit {
            get {
                return this.scanToFileCountUnitField;
            }
            set {
                this.scanToFileCountUnitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool scanToFileCountUnitSpecified {
            get {
                return this.scanToFileCountUnitFieldSpecified;
            }
            set {
                this.scanToFileCountUnitFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime scanToFileCountDate {
            get {
                return this.scanToFileCountDateField;
            }
            set {
                this.scanToFileCountDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool scanToFileCountDateSpecified {
            get {
                return this.scanToFileCountDateFieldSpecified;
            }
            set {
                this.scanToFileCountDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public long scanToEmailCount {
            get {
                return this.scanToEmailCountField;
            }
            set {
                this.scanToEmailCountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool scanToEmailCountSpecified {
            get {
                return this.scanToEmailCountFieldSpecified;
            }
            set {
                this.scanToEmailCountFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public CounterUnitEnum scanToEmailCountUnit {
            get {
                return this.scanToEmailCountUnitField;
            }
            set {
                this.scanToEmailCountUnitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool scanToEmailCountUnitSpecified {
            get {
                return this.scanToEmailCountUnitFieldSpecified;
            }
            set {
                this.scanToEmailCountUnitFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime scanToEmailCountDate {
            get {
                return this.scanToEmailCountDateField;
            }
            set {
                this.scanToEmailCountDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool scanToEmailCountDateSpecified {
            get {
                return this.scanToEmailCountDateFieldSpecified;
            }
            set {
                this.scanToEmailCountDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public long scanToFaxCount {
            get {
                return this.scanToFaxCountField;
            }
            set {
                this.scanToFaxCountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool scanToFaxCountSpecified {
            get {
                return this.scanToFaxCountFieldSpecified;
            }
            set {
                this.scanToFaxCountFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public CounterUnitEnum scanToFaxCountUnit {
            get {
                return this.scanToFaxCountUnitField;
            }
            set {
                this.scanToFaxCountUnitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool scanToFaxCountUnitSpecified {
            get {
                return this.scanToFaxCountUnitFieldSpecified;
            }
            set {
                this.scanToFaxCountUnitFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime scanToFaxCountDate {
            get {
                return this.scanToFaxCountDateField;
            }
            set {
                this.scanToFaxCountDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool scanToFaxCountDateSpecified {
            get {
                return this.scanToFaxCountDateFieldSpecified;
            }
            set {
                this.scanToFaxCountDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public long scanToIFaxCount {
            get {
                return this.scanToIFaxCountField;
            }
            set {
                this.scanToIFaxCountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool scanToIFaxCountSpecified {
            get {
                return this.scanToIFaxCountFieldSpecified;
            }
            set {
                this.scanToIFaxCountFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public CounterUnitEnum scanToIFaxCountUnit {
            get {
                return this.scanToIFaxCountUnitField;
            }
            set {
                this.scanToIFaxCountUnitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool scanToIFaxCountUnitSpecified {
            get {
                return this.scanToIFaxCountUnitFieldSpecified;
            }
            set {
                this.scanToIFaxCountUnitFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime scanToIFaxCountDate {
            get {
                return this.scanToIFaxCountDateField;
            }
            set {
                this.scanToIFaxCountDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool scanToIFaxCountDateSpecified {
            get {
                return this.scanToIFaxCountDateFieldSpecified;
            }
            set {
                this.scanToIFaxCountDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public long faxCount {
            get {
                return this.faxCountField;
            }
            set {
                this.faxCountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool faxCountSpecified {
            get {
                return this.faxCountFieldSpecified;
            }
            set {
                this.faxCountFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public CounterUnitEnum faxCountUnit {
            get {
                return this.faxCountUnitField;
            }
            set {
                this.faxCountUnitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool faxCountUnitSpecified {
            get {
                return this.faxCountUnitFieldSpecified;
            }
            set {
                this.faxCountUnitFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime faxCountDate {
            get {
                return this.faxCountDateField;
            }
            set {
                this.faxCountDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool faxCountDateSpecified {
            get {
                return this.faxCountDateFieldSpecified;
            }
            set {
                this.faxCountDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public long faxSentCount {
            get {
                return this.faxSentCountField;
            }
            set {
                this.faxSentCountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool faxSentCountSpecified {
            get {
                return this.faxSentCountFieldSpecified;
            }
            set {
                this.faxSentCountFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public CounterUnitEnum faxSentCountUnit {
            get {
                return this.faxSentCountUnitField;
            }
            set {
                this.faxSentCountUnitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool faxSentCountUnitSpecified {
            get {
                return this.faxSentCountUnitFieldSpecified;
            }
            set {
                this.faxSentCountUnitFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime faxSentCountDate {
            get {
                return this.faxSentCountDateField;
            }
            set {
                this.faxSentCountDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool faxSentCountDateSpecified {
            get {
                return this.faxSentCountDateFieldSpecified;
            }
            set {
                this.faxSentCountDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public long faxRecvCount {
            get {
                return this.faxRecvCountField;
            }
            set {
                this.faxRecvCountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool faxRecvCountSpecified {
            get {
                return this.faxRecvCountFieldSpecified;
            }
            set {
                this.faxRecvCountFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public CounterUnitEnum faxRecvCountUnit {
            get {
                return this.faxRecvCountUnitField;
            }
            set {
                this.faxRecvCountUnitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool faxRecvCountUnitSpecified {
            get {
                return this.faxRecvCountUnitFieldSpecified;
            }
            set {
                this.faxRecvCountUnitFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime faxRecvCountDate {
            get {
                return this.faxRecvCountDateField;
            }
            set {
                this.faxRecvCountDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool faxRecvCountDateSpecified {
            get {
                return this.faxRecvCountDateFieldSpecified;
            }
            set {
                this.faxRecvCountDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public long printCountDuplex {
            get {
                return this.printCountDuplexField;
            }
            set {
                this.printCountDuplexField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool printCountDuplexSpecified {
            get {
                return this.printCountDuplexFieldSpecified;
            }
            set {
                this.printCountDuplexFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public CounterUnitEnum printCountDuplexUnit {
            get {
                return this.printCountDuplexUnitField;
            }
            set {
                this.printCountDuplexUnitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool printCountDuplexUnitSpecified {
            get {
                return this.printCountDuplexUnitFieldSpecified;
            }
            set {
                this.printCountDuplexUnitFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime printCountDuplexDate {
            get {
                return this.printCountDuplexDateField;
            }
            set {
                this.printCountDuplexDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool printCountDuplexDateSpecified {
            get {
                return this.printCountDuplexDateFieldSpecified;
            }
            set {
                this.printCountDuplexDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public long copyCountDuplex {
            get {
                return this.copyCountDuplexField;
            }
            set {
                this.copyCountDuplexField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool copyCountDuplexSpecified {
            get {
                return this.copyCountDuplexFieldSpecified;
            }
            set {
                this.copyCountDuplexFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public CounterUnitEnum copyCountDuplexUnit {
            get {
                return this.copyCountDuplexUnitField;
            }
            set {
                this.copyCountDuplexUnitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool copyCountDuplexUnitSpecified {
            get {
                return this.copyCountDuplexUnitFieldSpecified;
            }
            set {
                this.copyCountDuplexUnitFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime copyCountDuplexDate {
            get {
                return this.copyCountDuplexDateField;
            }
            set {
                this.copyCountDuplexDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool copyCountDuplexDateSpecified {
            get {
                return this.copyCountDuplexDateFieldSpecified;
            }
            set {
                this.copyCountDuplexDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public long largeCopyCountMono {
            get {
                return this.largeCopyCountMonoField;
            }
            set {
                this.largeCopyCountMonoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool largeCopyCountMonoSpecified {
            get {
                return this.largeCopyCountMonoFieldSpecified;
            }
            set {
                this.largeCopyCountMonoFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public CounterUnitEnum largeCopyCountMonoUnit {
            get {
                return this.largeCopyCountMonoUnitField;
            }
            set {
                this.largeCopyCountMonoUnitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool largeCopyCountMonoUnitSpecified {
            get {
                return this.largeCopyCountMonoUnitFieldSpecified;
            }
            set {
                this.largeCopyCountMonoUnitFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime largeCopyCountMonoDate {
            get {
                return this.largeCopyCountMonoDateField;
            }
            set {
                this.largeCopyCountMonoDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool largeCopyCountMonoDateSpecified {
            get {
                return this.largeCopyCountMonoDateFieldSpecified;
            }
            set {
                this.largeCopyCountMonoDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public long largeCopyCountColor {
            get {
                return this.largeCopyCountColorField;
            }
            set {
                this.largeCopyCountColorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool largeCopyCountColorSpecified {
            get {
                return this.largeCopyCountColorFieldSpecified;
            }
            set {
                this.largeCopyCountColorFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public CounterUnitEnum largeCopyCountColorUnit {
            get {
                return this.largeCopyCountColorUnitField;
            }
            set {
                this.largeCopyCountColorUnitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool largeCopyCountColorUnitSpecified {
            get {
                return this.largeCopyCountColorUnitFieldSpecified;
            }
            set {
                this.largeCopyCountColorUnitFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime largeCopyCountColorDate {
            get {
                return this.largeCopyCountColorDateField;
            }
            set {
                this.largeCopyCountColorDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool largeCopyCountColorDateSpecified {
            get {
                return this.largeCopyCountColorDateFieldSpecified;
            }
            set {
                this.largeCopyCountColorDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public long largePrintCountMono {
            get {
                return this.largePrintCountMonoField;
            }
            set {
                this.largePrintCountMonoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool largePrintCountMonoSpecified {
            get {
                return this.largePrintCountMonoFieldSpecified;
            }
            set {
                this.largePrintCountMonoFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public CounterUnitEnum largePrintCountMonoUnit {
            get {
                return this.largePrintCountMonoUnitField;
            }
            set {
                this.largePrintCountMonoUnitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool largePrintCountMonoUnitSpecified {
            get {
                return this.largePrintCountMonoUnitFieldSpecified;
            }
            set {
                this.largePrintCountMonoUnitFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime largePrintCountMonoDate {
            get {
                return this.largePrintCountMonoDateField;
            }
            set {
                this.largePrintCountMonoDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool largePrintCountMonoDateSpecified {
            get {
                return this.largePrintCountMonoDateFieldSpecified;
            }
            set {
                this.largePrintCountMonoDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public long largePrintCountColor {
            get {
                return this.largePrintCountColorField;
            }
            set {
                this.largePrintCountColorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool largePrintCountColorSpecified {
            get {
                return this.largePrintCountColorFieldSpecified;
            }
            set {
                this.largePrintCountColorFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public CounterUnitEnum largePrintCountColorUnit {
            get {
                return this.largePrintCountColorUnitField;
            }
            set {
                this.largePrintCountColorUnitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool largePrintCountColorUnitSpecified {
            get {
                return this.largePrintCountColorUnitFieldSpecified;
            }
            set {
                this.largePrintCountColorUnitFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime largePrintCountColorDate {
            get {
                return this.largePrintCountColorDateField;
            }
            set {
                this.largePrintCountColorDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool largePrintCountColorDateSpecified {
            get {
                return this.largePrintCountColorDateFieldSpecified;
            }
            set {
                this.largePrintCountColorDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public long largeAnalogFaxCount {
            get {
                return this.largeAnalogFaxCountField;
            }
            set {
                this.largeAnalogFaxCountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool largeAnalogFaxCountSpecified {
            get {
                return this.largeAnalogFaxCountFieldSpecified;
            }
            set {
                this.largeAnalogFaxCountFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public CounterUnitEnum largeAnalogFaxCountUnit {
            get {
                return this.largeAnalogFaxCountUnitField;
            }
            set {
                this.largeAnalogFaxCountUnitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool largeAnalogFaxCountUnitSpecified {
            get {
                return this.largeAnalogFaxCountUnitFieldSpecified;
            }
            set {
                this.largeAnalogFaxCountUnitFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime largeAnalogFaxCountDate {
            get {
                return this.largeAnalogFaxCountDateField;
            }
            set {
                this.largeAnalogFaxCountDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool largeAnalogFaxCountDateSpecified {
            get {
                return this.largeAnalogFaxCountDateFieldSpecified;
            }
            set {
                this.largeAnalogFaxCountDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public long inkStickCyanCount {
            get {
                return this.inkStickCyanCountField;
            }
            set {
                this.inkStickCyanCountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool inkStickCyanCountSpecified {
            get {
                return this.inkStickCyanCountFieldSpecified;
            }
            set {
                this.inkStickCyanCountFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public CounterUnitEnum inkStickCyanCountUnit {
            get {
                return this.inkStickCyanCountUnitField;
            }
            set {
                this.inkStickCyanCountUnitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool inkStickCyanCountUnitSpecified {
            get {
                return this.inkStickCyanCountUnitFieldSpecified;
            }
            set {
                this.inkStickCyanCountUnitFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime inkStickCyanCountDate {
            get {
                return this.inkStickCyanCountDateField;
            }
            set {
                this.inkStickCyanCountDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool inkStickCyanCountDateSpecified {
            get {
                return this.inkStickCyanCountDateFieldSpecified;
            }
            set {
                this.inkStickCyanCountDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public long inkStickMagentaCount {
            get {
                return this.inkStickMagentaCountField;
            }
            set {
                this.inkStickMagentaCountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool inkStickMagentaCountSpecified {
            get {
                return this.inkStickMagentaCountFieldSpecified;
            }
            set {
                this.inkStickMagentaCountFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public CounterUnitEnum inkStickMagentaCountUnit {
            get {
                return this.inkStickMagentaCountUnitField;
            }
            set {
                this.inkStickMagentaCountUnitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool inkStickMagentaCountUnitSpecified {
            get {
                return this.inkStickMagentaCountUnitFieldSpecified;
            }
            set {
                this.inkStickMagentaCountUnitFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime inkStickMagentaCountDate {
            get {
                return this.inkStickMagentaCountDateField;
            }
            set {
                this.inkStickMagentaCountDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool inkStickMagentaCountDateSpecified {
            get {
                return this.inkStickMagentaCountDateFieldSpecified;
            }
            set {
                this.inkStickMagentaCountDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public long inkStickYellowCount {
            get {
                return this.inkStickYellowCountField;
            }
            set {
                this.inkStickYellowCountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool inkStickYellowCountSpecified {
            get {
                return this.inkStickYellowCountFieldSpecified;
            }
            set {
                this.inkStickYellowCountFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public CounterUnitEnum inkStickYellowCountUnit {
            get {
                return this.inkStickYellowCountUnitField;
            }
            set {
                this.inkStickYellowCountUnitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool inkStickYellowCountUnitSpecified {
            get {
                return this.inkStickYellowCountUnitFieldSpecified;
            }
            set {
                this.inkStickYellowCountUnitFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime inkStickYellowCountDate {
            get {
                return this.inkStickYellowCountDateField;
            }
            set {
                this.inkStickYellowCountDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool inkStickYellowCountDateSpecified {
            get {
                return this.inkStickYellowCountDateFieldSpecified;
            }
            set {
                this.inkStickYellowCountDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public long inkStickBlackCount {
            get {
                return this.inkStickBlackCountField;
            }
            set {
                this.inkStickBlackCountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool inkStickBlackCountSpecified {
            get {
                return this.inkStickBlackCountFieldSpecified;
            }
            set {
                this.inkStickBlackCountFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public CounterUnitEnum inkStickBlackCountUnit {
            get {
                return this.inkStickBlackCountUnitField;
            }
            set {
                this.inkStickBlackCountUnitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool inkStickBlackCountUnitSpecified {
            get {
                return this.inkStickBlackCountUnitFieldSpecified;
            }
            set {
                this.inkStickBlackCountUnitFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime inkStickBlackCountDate {
            get {
                return this.inkStickBlackCountDateField;
            }
            set {
                this.inkStickBlackCountDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool inkStickBlackCountDateSpecified {
            get {
                return this.inkStickBlackCountDateFieldSpecified;
            }
            set {
                this.inkStickBlackCountDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public long colorLevel2Impressions {
            get {
                return this.colorLevel2ImpressionsField;
            }
            set {
                this.colorLevel2ImpressionsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool colorLevel2ImpressionsSpecified {
            get {
                return this.colorLevel2ImpressionsFieldSpecified;
            }
            set {
                this.colorLevel2ImpressionsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public CounterUnitEnum colorLevel2ImpressionsUnit {
            get {
                return this.colorLevel2ImpressionsUnitField;
            }
            set {
                this.colorLevel2ImpressionsUnitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool colorLevel2ImpressionsUnitSpecified {
            get {
                return this.colorLevel2ImpressionsUnitFieldSpecified;
            }
            set {
                this.colorLevel2ImpressionsUnitFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime colorLevel2ImpressionsDate {
            get {
                return this.colorLevel2ImpressionsDateField;
            }
            set {
                this.colorLevel2ImpressionsDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool colorLevel2ImpressionsDateSpecified {
            get {
                return this.colorLevel2ImpressionsDateFieldSpecified;
            }
            set {
                this.colorLevel2ImpressionsDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public long colorLevel3Impressions {
            get {
                return this.colorLevel3ImpressionsField;
            }
            set {
                this.colorLevel3ImpressionsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool colorLevel3ImpressionsSpecified {
            get {
                return this.colorLevel3ImpressionsFieldSpecified;
            }
            set {
                this.colorLevel3ImpressionsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public CounterUnitEnum colorLevel3ImpressionsUnit {
            get {
                return this.colorLevel3ImpressionsUnitField;
            }
            set {
                this.colorLevel3ImpressionsUnitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool colorLevel3ImpressionsUnitSpecified {
            get {
                return this.colorLevel3ImpressionsUnitFieldSpecified;
            }
            set {
                this.colorLevel3ImpressionsUnitFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime colorLevel3ImpressionsDate {
            get {
                return this.colorLevel3ImpressionsDateField;
            }
            set {
                this.colorLevel3ImpressionsDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool colorLevel3ImpressionsDateSpecified {
            get {
                return this.colorLevel3ImpressionsDateFieldSpecified;
            }
            set {
                this.colorLevel3ImpressionsDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public long level1Impressions {
            get {
                return this.level1ImpressionsField;
            }
            set {
                this.level1ImpressionsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool level1ImpressionsSpecified {
            get {
                return this.level1ImpressionsFieldSpecified;
            }
            set {
                this.level1ImpressionsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public CounterUnitEnum level1ImpressionsUnit {
            get {
                return this.level1ImpressionsUnitField;
            }
            set {
                this.level1ImpressionsUnitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool level1ImpressionsUnitSpecified {
            get {
                return this.level1ImpressionsUnitFieldSpecified;
            }
            set {
                this.level1ImpressionsUnitFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime level1ImpressionsDate {
            get {
                return this.level1ImpressionsDateField;
            }
            set {
                this.level1ImpressionsDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool level1ImpressionsDateSpecified {
            get {
                return this.level1ImpressionsDateFieldSpecified;
            }
            set {
                this.level1ImpressionsDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public long level2Impressions {
            get {
                return this.level2ImpressionsField;
            }
            set {
                this.level2ImpressionsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool level2ImpressionsSpecified {
            get {
                return this.level2ImpressionsFieldSpecified;
            }
            set {
                this.level2ImpressionsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public CounterUnitEnum level2ImpressionsUnit {
            get {
                return this.level2ImpressionsUnitField;
            }
            set {
                this.level2ImpressionsUnitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool level2ImpressionsUnitSpecified {
            get {
                return this.level2ImpressionsUnitFieldSpecified;
            }
            set {
                this.level2ImpressionsUnitFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime level2ImpressionsDate {
            get {
                return this.level2ImpressionsDateField;
            }
            set {
                this.level2ImpressionsDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool level2ImpressionsDateSpecified {
            get {
                return this.level2ImpressionsDateFieldSpecified;
            }
            set {
                this.level2ImpressionsDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public long level3Impressions {
            get {
                return this.level3ImpressionsField;
            }
            set {
                this.level3ImpressionsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool level3ImpressionsSpecified {
            get {
                return this.level3ImpressionsFieldSpecified;
            }
            set {
                this.level3ImpressionsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public CounterUnitEnum level3ImpressionsUnit {
            get {
                return this.level3ImpressionsUnitField;
            }
            set {
                this.level3ImpressionsUnitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool level3ImpressionsUnitSpecified {
            get {
                return this.level3ImpressionsUnitFieldSpecified;
            }
            set {
                this.level3ImpressionsUnitFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime level3ImpressionsDate {
            get {
                return this.level3ImpressionsDateField;
            }
            set {
                this.level3ImpressionsDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool level3ImpressionsDateSpecified {
            get {
                return this.level3ImpressionsDateFieldSpecified;
            }
            set {
                this.level3ImpressionsDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public long blackPlusColorLevel1Impressions {
            get {
                return this.blackPlusColorLevel1ImpressionsField;
            }
            set {
                this.blackPlusColorLevel1ImpressionsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool blackPlusColorLevel1ImpressionsSpecified {
            get {
                return this.blackPlusColorLevel1ImpressionsFieldSpecified;
            }
            set {
                this.blackPlusColorLevel1ImpressionsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public CounterUnitEnum blackPlusColorLevel1ImpressionsUnit {
            get {
                return this.blackPlusColorLevel1ImpressionsUnitField;
            }
            set {
                this.blackPlusColorLevel1ImpressionsUnitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool blackPlusColorLevel1ImpressionsUnitSpecified {
            get {
                return this.blackPlusColorLevel1ImpressionsUnitFieldSpecified;
            }
            set {
                this.blackPlusColorLevel1ImpressionsUnitFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime blackPlusColorLevel1ImpressionsDate {
            get {
                return this.blackPlusColorLevel1ImpressionsDateField;
            }
            set {
                this.blackPlusColorLevel1ImpressionsDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool blackPlusColorLevel1ImpressionsDateSpecified {
            get {
                return this.blackPlusColorLevel1ImpressionsDateFieldSpecified;
            }
            set {
                this.blackPlusColorLevel1ImpressionsDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public long customCount1 {
            get {
                return this.customCount1Field;
            }
            set {
                this.customCount1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool customCount1Specified {
            get {
                return this.customCount1FieldSpecified;
            }
            set {
                this.customCount1FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public CounterUnitEnum customCount1Unit {
            get {
                return this.customCount1UnitField;
            }
            set {
                this.customCount1UnitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool customCount1UnitSpecified {
            get {
                return this.customCount1UnitFieldSpecified;
            }
            set {
                this.customCount1UnitFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime customCount1Date {
            get {
                return this.customCount1DateField;
            }
            set {
                this.customCount1DateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool customCount1DateSpecified {
            get {
                return this.customCount1DateFieldSpecified;
            }
            set {
                this.customCount1DateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public long customCount2 {
            get {
                return this.customCount2Field;
            }
            set {
                this.customCount2Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool customCount2Specified {
            get {
                return this.customCount2FieldSpecified;
            }
            set {
                this.customCount2FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public CounterUnitEnum customCount2Unit {
            get {
                return this.customCount2UnitField;
            }
            set {
                this.customCount2UnitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool customCount2UnitSpecified {
            get {
                return this.customCount2UnitFieldSpecified;
            }
            set {
                this.customCount2UnitFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime customCount2Date {
            get {
                return this.customCount2DateField;
            }
            set {
                this.customCount2DateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool customCount2DateSpecified {
            get {
                return this.customCount2DateFieldSpecified;
            }
            set {
                this.customCount2DateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public long customCount3 {
            get {
                return this.customCount3Field;
            }
            set {
                this.customCount3Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool customCount3Specified {
            get {
                return this.customCount3FieldSpecified;
            }
            set {
                this.customCount3FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public CounterUnitEnum customCount3Unit {
            get {
                return this.customCount3UnitField;
            }
            set {
                this.customCount3UnitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool customCount3UnitSpecified {
            get {
                return this.customCount3UnitFieldSpecified;
            }
            set {
                this.customCount3UnitFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime customCount3Date {
            get {
                return this.customCount3DateField;
            }
            set {
                this.customCount3DateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool customCount3DateSpecified {
            get {
                return this.customCount3DateFieldSpecified;
            }
            set {
                this.customCount3DateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public long customCount4 {
            get {
                return this.customCount4Field;
            }
            set {
                this.customCount4Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool customCount4Specified {
            get {
                return this.customCount4FieldSpecified;
            }
            set {
                this.customCount4FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public CounterUnitEnum customCount4Unit {
            get {
                return this.customCount4UnitField;
            }
            set {
                this.customCount4UnitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool customCount4UnitSpecified {
            get {
                return this.customCount4UnitFieldSpecified;
            }
            set {
                this.customCount4UnitFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime customCount4Date {
            get {
                return this.customCount4DateField;
            }
            set {
                this.customCount4DateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool customCount4DateSpecified {
            get {
                return this.customCount4DateFieldSpecified;
            }
            set {
                this.customCount4DateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public decimal blackCoverage {
            get {
                return this.blackCoverageField;
            }
            set {
                this.blackCoverageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool blackCoverageSpecified {
            get {
                return this.blackCoverageFieldSpecified;
            }
            set {
                this.blackCoverageFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public decimal cyanCoverage {
            get {
                return this.cyanCoverageField;
            }
            set {
                this.cyanCoverageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool cyanCoverageSpecified {
            get {
                return this.cyanCoverageFieldSpecified;
            }
            set {
                this.cyanCoverageFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public decimal magentaCoverage {
            get {
                return this.magentaCoverageField;
            }
            set {
                this.magentaCoverageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool magentaCoverageSpecified {
            get {
                return this.magentaCoverageFieldSpecified;
            }
            set {
                this.magentaCoverageFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public decimal yellowCoverage {
            get {
                return this.yellowCoverageField;
            }
            set {
                this.yellowCoverageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool yellowCoverageSpecified {
            get {
                return this.yellowCoverageFieldSpecified;
            }
            set {
                this.yellowCoverageFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public long CopyCountDuplexMono {
            get {
                return this.copyCountDuplexMonoField;
            }
            set {
                this.copyCountDuplexMonoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CopyCountDuplexMonoSpecified {
            get {
                return this.copyCountDuplexMonoFieldSpecified;
            }
            set {
                this.copyCountDuplexMonoFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public CounterUnitEnum CopyCountDuplexMonoUnit {
            get {
                return this.copyCountDuplexMonoUnitField;
            }
            set {
                this.copyCountDuplexMonoUnitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CopyCountDuplexMonoUnitSpecified {
            get {
                return this.copyCountDuplexMonoUnitFieldSpecified;
            }
            set {
                this.copyCountDuplexMonoUnitFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime CopyCountDuplexMonoDate {
            get {
                return this.copyCountDuplexMonoDateField;
            }
            set {
                this.copyCountDuplexMonoDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CopyCountDuplexMonoDateSpecified {
            get {
                return this.copyCountDuplexMonoDateFieldSpecified;
            }
            set {
                this.copyCountDuplexMonoDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public long CopyCountDuplexColor {
            get {
                return this.copyCountDuplexColorField;
            }
            set {
                this.copyCountDuplexColorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CopyCountDuplexColorSpecified {
            get {
                return this.copyCountDuplexColorFieldSpecified;
            }
            set {
                this.copyCountDuplexColorFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public CounterUnitEnum CopyCountDuplexColorUnit {
            get {
                return this.copyCountDuplexColorUnitField;
            }
            set {
                this.copyCountDuplexColorUnitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CopyCountDuplexColorUnitSpecified {
            get {
                return this.copyCountDuplexColorUnitFieldSpecified;
            }
            set {
                this.copyCountDuplexColorUnitFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime CopyCountDuplexColorDate {
            get {
                return this.copyCountDuplexColorDateField;
            }
            set {
                this.copyCountDuplexColorDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CopyCountDuplexColorDateSpecified {
            get {
                return this.copyCountDuplexColorDateFieldSpecified;
            }
            set {
                this.copyCountDuplexColorDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public long PrintCountDuplexMono {
            get {
                return this.printCountDuplexMonoField;
            }
            set {
                this.printCountDuplexMonoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PrintCountDuplexMonoSpecified {
            get {
                return this.printCountDuplexMonoFieldSpecified;
            }
            set {
                this.printCountDuplexMonoFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public CounterUnitEnum PrintCountDuplexMonoUnit {
            get {
                return this.printCountDuplexMonoUnitField;
            }
            set {
                this.printCountDuplexMonoUnitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PrintCountDuplexMonoUnitSpecified {
            get {
                return this.printCountDuplexMonoUnitFieldSpecified;
            }
            set {
                this.printCountDuplexMonoUnitFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime PrintCountDuplexMonoDate {
            get {
                return this.printCountDuplexMonoDateField;
            }
            set {
                this.printCountDuplexMonoDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PrintCountDuplexMonoDateSpecified {
            get {
                return this.printCountDuplexMonoDateFieldSpecified;
            }
            set {
                this.printCountDuplexMonoDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public long PrintCountDuplexColor {
            get {
                return this.printCountDuplexColorField;
            }
            set {
                this.printCountDuplexColorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PrintCountDuplexColorSpecified {
            get {
                return this.printCountDuplexColorFieldSpecified;
            }
            set {
                this.printCountDuplexColorFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public CounterUnitEnum PrintCountDuplexColorUnit {
            get {
                return this.printCountDuplexColorUnitField;
            }
            set {
                this.printCountDuplexColorUnitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PrintCountDuplexColorUnitSpecified {
            get {
                return this.printCountDuplexColorUnitFieldSpecified;
            }
            set {
                this.printCountDuplexColorUnitFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime PrintCountDuplexColorDate {
            get {
                return this.printCountDuplexColorDateField;
            }
            set {
                this.printCountDuplexColorDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PrintCountDuplexColorDateSpecified {
            get {
                return this.printCountDuplexColorDateFieldSpecified;
            }
            set {
                this.printCountDuplexColorDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public long FaxCountDuplex {
            get {
                return this.faxCountDuplexField;
            }
            set {
                this.faxCountDuplexField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FaxCountDuplexSpecified {
            get {
                return this.faxCountDuplexFieldSpecified;
            }
            set {
                this.faxCountDuplexFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public CounterUnitEnum FaxCountDuplexUnit {
            get {
                return this.faxCountDuplexUnitField;
            }
            set {
                this.faxCountDuplexUnitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FaxCountDuplexUnitSpecified {
            get {
                return this.faxCountDuplexUnitFieldSpecified;
            }
            set {
                this.faxCountDuplexUnitFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime FaxCountDuplexDate {
            get {
                return this.faxCountDuplexDateField;
            }
            set {
                this.faxCountDuplexDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FaxCountDuplexDateSpecified {
            get {
                return this.faxCountDuplexDateFieldSpecified;
            }
            set {
                this.faxCountDuplexDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public long BlackSmallImpressions {
            get {
                return this.blackSmallImpressionsField;
            }
            set {
                this.blackSmallImpressionsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BlackSmallImpressionsSpecified {
            get {
                return this.blackSmallImpressionsFieldSpecified;
            }
            set {
                this.blackSmallImpressionsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public CounterUnitEnum BlackSmallImpressionsUnit {
            get {
                return this.blackSmallImpressionsUnitField;
            }
            set {
                this.blackSmallImpressionsUnitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BlackSmallImpressionsUnitSpecified {
            get {
                return this.blackSmallImpressionsUnitFieldSpecified;
            }
            set {
                this.blackSmallImpressionsUnitFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime BlackSmallImpressionsDate {
            get {
                return this.blackSmallImpressionsDateField;
            }
            set {
                this.blackSmallImpressionsDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BlackSmallImpressionsDateSpecified {
            get {
                return this.blackSmallImpressionsDateFieldSpecified;
            }
            set {
                this.blackSmallImpressionsDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public long ColorSmallImpressions {
            get {
                return this.colorSmallImpressionsField;
            }
            set {
                this.colorSmallImpressionsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ColorSmallImpressionsSpecified {
            get {
                return this.colorSmallImpressionsFieldSpecified;
            }
            set {
                this.colorSmallImpressionsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public CounterUnitEnum ColorSmallImpressionsUnit {
            get {
                return this.colorSmallImpressionsUnitField;
            }
            set {
                this.colorSmallImpressionsUnitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ColorSmallImpressionsUnitSpecified {
            get {
                return this.colorSmallImpressionsUnitFieldSpecified;
            }
            set {
                this.colorSmallImpressionsUnitFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime ColorSmallImpressionsDate {
            get {
                return this.colorSmallImpressionsDateField;
            }
            set {
                this.colorSmallImpressionsDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ColorSmallImpressionsDateSpecified {
            get {
                return this.colorSmallImpressionsDateFieldSpecified;
            }
            set {
                this.colorSmallImpressionsDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public long ColorImpressions2 {
            get {
                return this.colorImpressions2Field;
            }
            set {
                this.colorImpressions2Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ColorImpressions2Specified {
            get {
                return this.colorImpressions2FieldSpecified;
            }
            set {
                this.colorImpressions2FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public CounterUnitEnum ColorImpressions2Unit {
            get {
                return this.colorImpressions2UnitField;
            }
            set {
                this.colorImpressions2UnitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ColorImpressions2UnitSpecified {
            get {
                return this.colorImpressions2UnitFieldSpecified;
            }
            set {
                this.colorImpressions2UnitFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime ColorImpressions2Date {
            get {
                return this.colorImpressions2DateField;
            }
            set {
                this.colorImpressions2DateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ColorImpressions2DateSpecified {
            get {
                return this.colorImpressions2DateFieldSpecified;
            }
            set {
                this.colorImpressions2DateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public long BlackImpressions2 {
            get {
                return this.blackImpressions2Field;
            }
            set {
                this.blackImpressions2Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BlackImpressions2Specified {
            get {
                return this.blackImpressions2FieldSpecified;
            }
            set {
                this.blackImpressions2FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public CounterUnitEnum BlackImpressions2Unit {
            get {
                return this.blackImpressions2UnitField;
            }
            set {
                this.blackImpressions2UnitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BlackImpressions2UnitSpecified {
            get {
                return this.blackImpressions2UnitFieldSpecified;
            }
            set {
                this.blackImpressions2UnitFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime BlackImpressions2Date {
            get {
                return this.blackImpressions2DateField;
            }
            set {
                this.blackImpressions2DateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BlackImpressions2DateSpecified {
            get {
                return this.blackImpressions2DateFieldSpecified;
            }
            set {
                this.blackImpressions2DateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public long TotalImpressions2 {
            get {
                return this.totalImpressions2Field;
            }
            set {
                this.totalImpressions2Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TotalImpressions2Specified {
            get {
                return this.totalImpressions2FieldSpecified;
            }
            set {
                this.totalImpressions2FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public CounterUnitEnum TotalImpressions2Unit {
            get {
                return this.totalImpressions2UnitField;
            }
            set {
                this.totalImpressions2UnitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TotalImpressions2UnitSpecified {
            get {
                return this.totalImpressions2UnitFieldSpecified;
            }
            set {
                this.totalImpressions2UnitFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime TotalImpressions2Date {
            get {
                return this.totalImpressions2DateField;
            }
            set {
                this.totalImpressions2DateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TotalImpressions2DateSpecified {
            get {
                return this.totalImpressions2DateFieldSpecified;
            }
            set {
                this.totalImpressions2DateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public long ExtraLongImpressions {
            get {
                return this.extraLongImpressionsField;
            }
            set {
                this.extraLongImpressionsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ExtraLongImpressionsSpecified {
            get {
                return this.extraLongImpressionsFieldSpecified;
            }
            set {
                this.extraLongImpressionsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public CounterUnitEnum ExtraLongImpressionsUnit {
            get {
                return this.extraLongImpressionsUnitField;
            }
            set {
                this.extraLongImpressionsUnitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ExtraLongImpressionsUnitSpecified {
            get {
                return this.extraLongImpressionsUnitFieldSpecified;
            }
            set {
                this.extraLongImpressionsUnitFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime ExtraLongImpressionsDate {
            get {
                return this.extraLongImpressionsDateField;
            }
            set {
                this.extraLongImpressionsDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ExtraLongImpressionsDateSpecified {
            get {
                return this.extraLongImpressionsDateFieldSpecified;
            }
            set {
                this.extraLongImpressionsDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public long ColorExtraLongImpressions {
            get {
                return this.colorExtraLongImpressionsField;
            }
            set {
                this.colorExtraLongImpressionsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ColorExtraLongImpressionsSpecified {
            get {
                return this.colorExtraLongImpressionsFieldSpecified;
            }
            set {
                this.colorExtraLongImpressionsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public CounterUnitEnum ColorExtraLongImpressionsUnit {
            get {
                return this.colorExtraLongImpressionsUnitField;
            }
            set {
                this.colorExtraLongImpressionsUnitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ColorExtraLongImpressionsUnitSpecified {
            get {
                return this.colorExtraLongImpressionsUnitFieldSpecified;
            }
            set {
                this.colorExtraLongImpressionsUnitFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime ColorExtraLongImpressionsDate {
            get {
                return this.colorExtraLongImpressionsDateField;
            }
            set {
                this.colorExtraLongImpressionsDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ColorExtraLongImpressionsDateSpecified {
            get {
                return this.colorExtraLongImpressionsDateFieldSpecified;
            }
            set {
                this.colorExtraLongImpressionsDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public long BlackExtraLongImpressions {
            get {
                return this.blackExtraLongImpressionsField;
            }
            set {
                this.blackExtraLongImpressionsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BlackExtraLongImpressionsSpecified {
            get {
                return this.blackExtraLongImpressionsFieldSpecified;
            }
            set {
                this.blackExtraLongImpressionsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public CounterUnitEnum BlackExtraLongImpressionsUnit {
            get {
                return this.blackExtraLongImpressionsUnitField;
            }
            set {
                this.blackExtraLongImpressionsUnitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BlackExtraLongImpressionsUnitSpecified {
            get {
                return this.blackExtraLongImpressionsUnitFieldSpecified;
            }
            set {
                this.blackExtraLongImpressionsUnitFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime BlackExtraLongImpressionsDate {
            get {
                return this.blackExtraLongImpressionsDateField;
            }
            set {
                this.blackExtraLongImpressionsDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BlackExtraLongImpressionsDateSpecified {
            get {
                return this.blackExtraLongImpressionsDateFieldSpecified;
            }
            set {
                this.blackExtraLongImpressionsDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public long ExtraLongSheets {
            get {
                return this.extraLongSheetsField;
            }
            set {
                this.extraLongSheetsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ExtraLongSheetsSpecified {
            get {
                return this.extraLongSheetsFieldSpecified;
            }
            set {
                this.extraLongSheetsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public CounterUnitEnum ExtraLongSheetsUnit {
            get {
                return this.extraLongSheetsUnitField;
            }
            set {
                this.extraLongSheetsUnitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ExtraLongSheetsUnitSpecified {
            get {
                return this.extraLongSheetsUnitFieldSpecified;
            }
            set {
                this.extraLongSheetsUnitFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime ExtraLongSheetsDate {
            get {
                return this.extraLongSheetsDateField;
            }
            set {
                this.extraLongSheetsDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ExtraLongSheetsDateSpecified {
            get {
                return this.extraLongSheetsDateFieldSpecified;
            }
            set {
                this.extraLongSheetsDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public long BlackExtraLongSheets {
            get {
                return this.blackExtraLongSheetsField;
            }
            set {
                this.blackExtraLongSheetsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BlackExtraLongSheetsSpecified {
            get {
                return this.blackExtraLongSheetsFieldSpecified;
            }
            set {
                this.blackExtraLongSheetsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public CounterUnitEnum BlackExtraLongSheetsUnit {
            get {
                return this.blackExtraLongSheetsUnitField;
            }
            set {
                this.blackExtraLongSheetsUnitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BlackExtraLongSheetsUnitSpecified {
            get {
                return this.blackExtraLongSheetsUnitFieldSpecified;
            }
            set {
                this.blackExtraLongSheetsUnitFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime BlackExtraLongSheetsDate {
            get {
                return this.blackExtraLongSheetsDateField;
            }
            set {
                this.blackExtraLongSheetsDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BlackExtraLongSheetsDateSpecified {
            get {
                return this.blackExtraLongSheetsDateFieldSpecified;
            }
            set {
                this.blackExtraLongSheetsDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public long ColorExtraLongSheets {
            get {
                return this.colorExtraLongSheetsField;
            }
            set {
                this.colorExtraLongSheetsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ColorExtraLongSheetsSpecified {
            get {
                return this.colorExtraLongSheetsFieldSpecified;
            }
            set {
                this.colorExtraLongSheetsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public CounterUnitEnum ColorExtraLongSheetsUnit {
            get {
                return this.colorExtraLongSheetsUnitField;
            }
            set {
                this.colorExtraLongSheetsUnitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ColorExtraLongSheetsUnitSpecified {
            get {
                return this.colorExtraLongSheetsUnitFieldSpecified;
            }
            set {
                this.colorExtraLongSheetsUnitFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime ColorExtraLongSheetsDate {
            get {
                return this.colorExtraLongSheetsDateField;
            }
            set {
                this.colorExtraLongSheetsDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ColorExtraLongSheetsDateSpecified {
            get {
                return this.colorExtraLongSheetsDateFieldSpecified;
            }
            set {
                this.colorExtraLongSheetsDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public long BlackPrintedExtraLongSheets {
            get {
                return this.blackPrintedExtraLongSheetsField;
            }
            set {
                this.blackPrintedExtraLongSheetsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BlackPrintedExtraLongSheetsSpecified {
            get {
                return this.blackPrintedExtraLongSheetsFieldSpecified;
            }
            set {
                this.blackPrintedExtraLongSheetsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public CounterUnitEnum BlackPrintedExtraLongSheetsUnit {
            get {
                return this.blackPrintedExtraLongSheetsUnitField;
            }
            set {
                this.blackPrintedExtraLongSheetsUnitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BlackPrintedExtraLongSheetsUnitSpecified {
            get {
                return this.blackPrintedExtraLongSheetsUnitFieldSpecified;
            }
            set {
                this.blackPrintedExtraLongSheetsUnitFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime BlackPrintedExtraLongSheetsDate {
            get {
                return this.blackPrintedExtraLongSheetsDateField;
            }
            set {
                this.blackPrintedExtraLongSheetsDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BlackPrintedExtraLongSheetsDateSpecified {
            get {
                return this.blackPrintedExtraLongSheetsDateFieldSpecified;
            }
            set {
                this.blackPrintedExtraLongSheetsDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public long ColorPrintedExtraLongSheets {
            get {
                return this.colorPrintedExtraLongSheetsField;
            }
            set {
                this.colorPrintedExtraLongSheetsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ColorPrintedExtraLongSheetsSpecified {
            get {
                return this.colorPrintedExtraLongSheetsFieldSpecified;
            }
            set {
                this.colorPrintedExtraLongSheetsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public CounterUnitEnum ColorPrintedExtraLongSheetsUnit {
            get {
                return this.colorPrintedExtraLongSheetsUnitField;
            }
            set {
                this.colorPrintedExtraLongSheetsUnitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ColorPrintedExtraLongSheetsUnitSpecified {
            get {
                return this.colorPrintedExtraLongSheetsUnitFieldSpecified;
            }
            set {
                this.colorPrintedExtraLongSheetsUnitFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime ColorPrintedExtraLongSheetsDate {
            get {
                return this.colorPrintedExtraLongSheetsDateField;
            }
            set {
                this.colorPrintedExtraLongSheetsDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ColorPrintedExtraLongSheetsDateSpecified {
            get {
                return this.colorPrintedExtraLongSheetsDateFieldSpecified;
            }
            set {
                this.colorPrintedExtraLongSheetsDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public long Item3xA4LongImpressions {
            get {
                return this.item3xA4LongImpressionsField;
            }
            set {
                this.item3xA4LongImpressionsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Item3xA4LongImpressionsSpecified {
            get {
                return this.item3xA4LongImpressionsFieldSpecified;
            }
            set {
                this.item3xA4LongImpressionsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public CounterUnitEnum Item3xA4LongImpressionsUnit {
            get {
                return this.item3xA4LongImpressionsUnitField;
            }
            set {
                this.item3xA4LongImpressionsUnitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Item3xA4LongImpressionsUnitSpecified {
            get {
                return this.item3xA4LongImpressionsUnitFieldSpecified;
            }
            set {
                this.item3xA4LongImpressionsUnitFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime Item3xA4LongImpressionsDate {
            get {
                return this.item3xA4LongImpressionsDateField;
            }
            set {
                this.item3xA4LongImpressionsDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Item3xA4LongImpressionsDateSpecified {
            get {
                return this.item3xA4LongImpressionsDateFieldSpecified;
            }
            set {
                this.item3xA4LongImpressionsDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public long Black3xA4LongImpressions {
            get {
                return this.black3xA4LongImpressionsField;
            }
            set {
                this.black3xA4LongImpressionsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Black3xA4LongImpressionsSpecified {
            get {
                return this.black3xA4LongImpressionsFieldSpecified;
            }
            set {
                this.black3xA4LongImpressionsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public CounterUnitEnum Black3xA4LongImpressionsUnit {
            get {
                return this.black3xA4LongImpressionsUnitField;
            }
            set {
                this.black3xA4LongImpressionsUnitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Black3xA4LongImpressionsUnitSpecified {
            get {
                return this.black3xA4LongImpressionsUnitFieldSpecified;
            }
            set {
                this.black3xA4LongImpressionsUnitFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime Black3xA4LongImpressionsDate {
            get {
                return this.black3xA4LongImpressionsDateField;
            }
            set {
                this.black3xA4LongImpressionsDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Black3xA4LongImpressionsDateSpecified {
            get {
                return this.black3xA4LongImpressionsDateFieldSpecified;
            }
            set {
                this.black3xA4LongImpressionsDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public long Color3xA4LongImpressions {
            get {
                return this.color3xA4LongImpressionsField;
            }
            set {
                this.color3xA4LongImpressionsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Color3xA4LongImpressionsSpecified {
            get {
                return this.color3xA4LongImpressionsFieldSpecified;
            }
            set {
                this.color3xA4LongImpressionsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public CounterUnitEnum Color3xA4LongImpressionsUnit {
            get {
                return this.color3xA4LongImpressionsUnitField;
            }
            set {
                this.color3xA4LongImpressionsUnitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Color3xA4LongImpressionsUnitSpecified {
            get {
                return this.color3xA4LongImpressionsUnitFieldSpecified;
            }
            set {
                this.color3xA4LongImpressionsUnitFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime Color3xA4LongImpressionsDate {
            get {
                return this.color3xA4LongImpressionsDateField;
            }
            set {
                this.color3xA4LongImpressionsDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Color3xA4LongImpressionsDateSpecified {
            get {
                return this.color3xA4LongImpressionsDateFieldSpecified;
            }
            set {
                this.color3xA4LongImpressionsDateFieldSpecified = value;
            }
        }
    }
}
