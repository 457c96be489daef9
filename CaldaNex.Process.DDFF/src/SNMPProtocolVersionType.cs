namespace CaldaNex.Process.DDFF {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34283")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public enum SNMPProtocolVersionType {
        
        unknown,
        
        [System.Xml.Serialization.XmlEnumAttribute("SNMPv1/v2")]
        SNMPv1v2,
        
        SNMPv3,
        [System.Xml.Serialization.XmlIgnore]
        Item1 = SNMPv1v2
    }
}
