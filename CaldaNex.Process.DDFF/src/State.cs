using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.CodeDom.Compiler;

namespace CaldaNex.Process.DDFF {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34283")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class State : EntityBase<State> {
        private ActiveModuleStatus[] activeModuleStatusCollectionField;
        
        private ModuleStatusHistory[] moduleStatusHistoryCollectionField;
        
        private PrinterState[] printerStateCollectionField;
        
        private SubsystemState[] subsystemStateCollectionField;
        
        private NVM[] nVMCollectionField;
        
        private FeatureState[] featureStateCollectionField;
        
        private FaultHistogram[] faultHistogramCollectionField;

        private DeviceLocation[] deviceLocationCollectionField;

        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("ActiveModuleStatus", IsNullable=false)]
        public ActiveModuleStatus[] ActiveModuleStatusCollection {
            get {
                return this.activeModuleStatusCollectionField;
            }
            set {
                this.activeModuleStatusCollectionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=1)]
        [System.Xml.Serialization.XmlArrayItemAttribute("ModuleStatusHistory", IsNullable=false)]
        public ModuleStatusHistory[] ModuleStatusHistoryCollection {
            get {
                return this.moduleStatusHistoryCollectionField;
            }
            set {
                this.moduleStatusHistoryCollectionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=2)]
        [System.Xml.Serialization.XmlArrayItemAttribute("PrinterState", IsNullable=false)]
        public PrinterState[] PrinterStateCollection {
            get {
                return this.printerStateCollectionField;
            }
            set {
                this.printerStateCollectionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=3)]
        [System.Xml.Serialization.XmlArrayItemAttribute("SubsystemState", IsNullable=false)]
        public SubsystemState[] SubsystemStateCollection {
            get {
                return this.subsystemStateCollectionField;
            }
            set {
                this.subsystemStateCollectionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=4)]
        [System.Xml.Serialization.XmlArrayItemAttribute("NVM", IsNullable=false)]
        public NVM[] NVMCollection {
            get {
                return this.nVMCollectionField;
            }
            set {
                this.nVMCollectionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=5)]
        [System.Xml.Serialization.XmlArrayItemAttribute("FeatureState", IsNullable=false)]
        public FeatureState[] FeatureStateCollection {
            get {
                return this.featureStateCollectionField;
            }
            set {
                this.featureStateCollectionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=6)]
        [System.Xml.Serialization.XmlArrayItemAttribute("FaultHistogram", IsNullable=false)]
        public FaultHistogram[] FaultHistogramCollection {
            get {
                return this.faultHistogramCollectionField;
            }
            set {
                this.faultHistogramCollectionField = value;
            }
        }
        [System.Xml.Serialization.XmlArrayAttribute(Order=7)]
        [System.Xml.Serialization.XmlArrayItemAttribute("DeviceLocation", IsNullable=false)]
        public DeviceLocation[] DeviceLocationCollection {
            get {
                return this.deviceLocationCollectionField;
            }
            set {
                this.deviceLocationCollectionField = value;
            }
        }
    }
}
