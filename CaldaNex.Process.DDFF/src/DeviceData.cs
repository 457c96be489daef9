namespace CaldaNex.Process.DDFF
{
    using System.CodeDom.Compiler;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [GeneratedCodeAttribute("System.Xml", "4.0.30319.34283")]
    public class DeviceData : EntityBase<DeviceData>, System.IDisposable
    {
        
        private PublicationData publicationDataField;
        
        private Usage usageField;
        
        private State stateField;
        
        private Event eventField;
        
        private Configuration configurationField;
        
        private Capability capabilityField;
        
        private Job jobField;
        
        private Log logField;
        
        private Environment environmentField;
        
        /// <remarks/>
        [XmlElementAttribute(Order=0)]
        public PublicationData PublicationData {
            get {
                return this.publicationDataField;
            }
            set {
                this.publicationDataField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=1)]
        public Usage Usage {
            get {
                return this.usageField;
            }
            set {
                this.usageField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=2)]
        public State State {
            get {
                return this.stateField;
            }
            set {
                this.stateField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=3)]
        public Event Event {
            get {
                return this.eventField;
            }
            set {
                this.eventField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=4)]
        public Configuration Configuration {
            get {
                return this.configurationField;
            }
            set {
                this.configurationField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=5)]
        public Capability Capability {
            get {
                return this.capabilityField;
            }
            set {
                this.capabilityField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=6)]
        public Job Job {
            get {
                return this.jobField;
            }
            set {
                this.jobField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=7)]
        public Log Log {
            get {
                return this.logField;
            }
            set {
                this.logField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=8)]
        public Environment Environment {
            get {
                return this.environmentField;
            }
            set {
                this.environmentField = value;
            }
        }


        void System.IDisposable.Dispose()
        {
            this.publicationDataField = null;
            this.usageField = null;
            this.stateField = null;
            this.eventField = null;
            this.configurationField = null;
            this.capabilityField = null;
            this.jobField = null;
            this.logField = null;
            this.environmentField = null;
        }
    }
}
