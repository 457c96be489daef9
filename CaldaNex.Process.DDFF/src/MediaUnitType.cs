namespace CaldaNex.Process.DDFF {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34283")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public enum MediaUnitType {
        
        unknown,
        
        Inches,
        
        Millimeter,
    }
}
