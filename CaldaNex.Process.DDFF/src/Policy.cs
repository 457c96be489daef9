namespace CaldaNex.Process.DDFF
{
    
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34283")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class Policy : EntityBase<Policy>
    {
        
        private PayloadContentType payloadContentField;
        
        private string destinationURLField;
        
        private uint controlCheckFrequencyField;
        
        private bool controlCheckFrequencyFieldSpecified;
        
        private uint dataPushFrequencyField;
        
        public Policy() {
            this.payloadContentField = PayloadContentType.Basic;
            this.destinationURLField = "unknown";
            this.dataPushFrequencyField = ((uint)(0));
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public PayloadContentType PayloadContent {
            get {
                return this.payloadContentField;
            }
            set {
                this.payloadContentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string DestinationURL {
            get {
                return this.destinationURLField;
            }
            set {
                this.destinationURLField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public uint ControlCheckFrequency {
            get {
                return this.controlCheckFrequencyField;
            }
            set {
                this.controlCheckFrequencyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ControlCheckFrequencySpecified {
            get {
                return this.controlCheckFrequencyFieldSpecified;
            }
            set {
                this.controlCheckFrequencyFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public uint DataPushFrequency {
            get {
                return this.dataPushFrequencyField;
            }
            set {
                this.dataPushFrequencyField = value;
            }
        }
    }

}
