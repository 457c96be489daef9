namespace CaldaNex.Process.DDFF {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34283")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public enum PaperTypeType {
        
        unknown,
        
        Letter,
        
        Legal,
        
        Folio,
        
        Statement,
        
        Executive,
        
        Ledger,
        
        Monarch,
        
        A3,
        
        A4,
        
        A5,
        
        A6,
        
        B4_JIS,
        
        B5_JIS,
        
        B6_JIS,
        
        Com10,
        
        C5,
        
        DL,
        
        B5_ISO,
    }
}
