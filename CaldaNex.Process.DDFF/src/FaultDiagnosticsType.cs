namespace CaldaNex.Process.DDFF {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34283")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public enum FaultDiagnosticsType {
        
        UNKNOWN,
        
        [System.Xml.Serialization.XmlEnumAttribute("CUSTOMER-MODE")]
        CUSTOMERMODE,
        
        [System.Xml.Serialization.XmlEnumAttribute("CUSTOMERMODE")]
        CUSTOMERMODE1,
        
        [System.Xml.Serialization.XmlEnumAttribute("NON-INTRUSIVE")]
        NONINTRUSIVE,
        
        [System.Xml.Serialization.XmlEnumAttribute("NONINTRUSIVE")]
        NONINTRUSIVE1,
        
        INTRUSIVE,
    }
}
