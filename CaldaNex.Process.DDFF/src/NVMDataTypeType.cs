namespace CaldaNex.Process.DDFF {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34283")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public enum NVMDataTypeType {
        
        boolean,
        
        @string,
        
        int8,
        
        int16,
        
        int32,
        
        card8,
        
        card16,
        
        card32,
        
        @float,
        
        @double,
        
        time,
    }
}
