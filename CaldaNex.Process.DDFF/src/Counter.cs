using System.CodeDom.Compiler;
using System.Xml.Serialization;
using System;
using System.ComponentModel;
namespace CaldaNex.Process.DDFF {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34283")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class Counter : EntityBase<Counter> {
        
        private uint coherenceMeterIDField;
        
        private string nameField;
        
        private string programNameField;
        
        private uint valueField;
        
        private CounterUnitsType unitsField;
        
        private uint rolloverValueField;
        
        private bool rolloverValueFieldSpecified;
        
        private CounterCollectionMethodType collectionMethodField;
        
        private bool wasCounterCollectionAutomatedField;
        
        private bool wasCounterCollectionAutomatedFieldSpecified;
        
        private System.DateTime counterValueTimeStampField;
        
        private bool counterValueTimeStampFieldSpecified;
        
        private CoherenceNameType coherenceNameField;
        
        private bool inMarketRegionField;
        
        private bool inMarketRegionFieldSpecified;
        
        private uint breakPointLimitField;
        
        private bool breakPointLimitFieldSpecified;
        
        private System.DateTime breakPointLimitLastModTimestampField;
        
        private bool breakPointLimitLastModTimestampFieldSpecified;
        
        public Counter() {
            this.coherenceMeterIDField = ((uint)(0));
            this.nameField = "unknown";
            this.valueField = ((uint)(0));
            this.unitsField = CounterUnitsType.unknown;
            this.collectionMethodField = CounterCollectionMethodType.unknown;
            this.coherenceNameField = CoherenceNameType.unknown;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public uint CoherenceMeterID {
            get {
                return this.coherenceMeterIDField;
            }
            set {
                this.coherenceMeterIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string ProgramName {
            get {
                return this.programNameField;
            }
            set {
                this.programNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public uint Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public CounterUnitsType Units {
            get {
                return this.unitsField;
            }
            set {
                this.unitsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public uint RolloverValue {
            get {
                return this.rolloverValueField;
            }
            set {
                this.rolloverValueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RolloverValueSpecified {
            get {
                return this.rolloverValueFieldSpecified;
            }
            set {
                this.rolloverValueFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        [System.ComponentModel.DefaultValueAttribute(CounterCollectionMethodType.unknown)]
        public CounterCollectionMethodType CollectionMethod {
            get {
                return this.collectionMethodField;
            }
            set {
                this.collectionMethodField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public bool WasCounterCollectionAutomated {
            get {
                return this.wasCounterCollectionAutomatedField;
            }
            set {
                this.wasCounterCollectionAutomatedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool WasCounterCollectionAutomatedSpecified {
            get {
                return this.wasCounterCollectionAutomatedFieldSpecified;
            }
            set {
                this.wasCounterCollectionAutomatedFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public System.DateTime CounterValueTimeStamp {
            get {
                return this.counterValueTimeStampField;
            }
            set {
                this.counterValueTimeStampField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CounterValueTimeStampSpecified {
            get {
                return this.counterValueTimeStampFieldSpecified;
            }
            set {
                this.counterValueTimeStampFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public CoherenceNameType CoherenceName {
            get {
                return this.coherenceNameField;
            }
            set {
                this.coherenceNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public bool InMarketRegion {
            get {
                return this.inMarketRegionField;
            }
            set {
                this.inMarketRegionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool InMarketRegionSpecified {
            get {
                return this.inMarketRegionFieldSpecified;
            }
            set {
                this.inMarketRegionFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public uint BreakPointLimit {
            get {
                return this.breakPointLimitField;
            }
            set {
                this.breakPointLimitField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BreakPointLimitSpecified {
            get {
                return this.breakPointLimitFieldSpecified;
            }
            set {
                this.breakPointLimitFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public System.DateTime BreakPointLimitLastModTimestamp {
            get {
                return this.breakPointLimitLastModTimestampField;
            }
            set {
                this.breakPointLimitLastModTimestampField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BreakPointLimitLastModTimestampSpecified {
            get {
                return this.breakPointLimitLastModTimestampFieldSpecified;
            }
            set {
                this.breakPointLimitLastModTimestampFieldSpecified = value;
            }
        }
    }
}
