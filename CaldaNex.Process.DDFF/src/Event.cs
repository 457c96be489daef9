using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Xml.Serialization;
using System;

namespace CaldaNex.Process.DDFF {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34283")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class Event : EntityBase<Event> {
        private Fault[] faultCollectionField;
        private Alert[] alertCollectionField;
        private MachineEvent[] machineEventCollectionField;
        private LockOut[] lockOutCollectionField;
        private PrintDefects printDefectsField;

        private PowerFluctuation[] powerFluctuationCollectionField;

        public Event() {
        }

        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Fault", IsNullable=false)]
        public Fault[] FaultCollection {
            get {
                return this.faultCollectionField;
            }
            set {
                this.faultCollectionField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayAttribute(Order=1)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Alert", IsNullable=false)]
        public Alert[] AlertCollection {
            get {
                return this.alertCollectionField;
            }
            set {
                this.alertCollectionField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayAttribute(Order=2)]
        [System.Xml.Serialization.XmlArrayItemAttribute("MachineEvent", IsNullable=false)]
        public MachineEvent[] MachineEventCollection {
            get {
                return this.machineEventCollectionField;
            }
            set {
                this.machineEventCollectionField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayAttribute(Order=3)]
        [System.Xml.Serialization.XmlArrayItemAttribute("LockOut", IsNullable=false)]
        public LockOut[] LockOutCollection {
            get {
                return this.lockOutCollectionField;
            }
            set {
                this.lockOutCollectionField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public PrintDefects PrintDefects {
            get {
                return this.printDefectsField;
            }
            set {
                this.printDefectsField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayAttribute(Order=5)]
        [System.Xml.Serialization.XmlArrayItemAttribute("PowerFluctuation", IsNullable=false)]
        public PowerFluctuation[] PowerFluctuationCollection {
            get {
                return this.powerFluctuationCollectionField;
            }
            set {
                this.powerFluctuationCollectionField = value;
            }
        }
    }
}
