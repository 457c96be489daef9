namespace CaldaNex.Process.DDFF {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34283")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public enum PrintHeadNameType {
        
        [System.Xml.Serialization.XmlEnumAttribute("Print Head 1")]
        PrintHead1,
        
        [System.Xml.Serialization.XmlEnumAttribute("Print Head 2")]
        PrintHead2,
        
        [System.Xml.Serialization.XmlEnumAttribute("Print Head 3")]
        PrintHead3,
        
        [System.Xml.Serialization.XmlEnumAttribute("Print Head 4")]
        PrintHead4,
    }
}
