namespace CaldaNex.Process.DDFF {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34283")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public enum MarkerSupplyColorType {
        
        magenta,
        
        [System.Xml.Serialization.XmlEnumAttribute("lightfast magenta")]
        lightfastmagenta,
        
        yellow,
        
        cyan,
        
        black,
        
        clear,
        
        overcoat,
        
        orange,
        
        violet,
        
        NA,
        
        other,
        
        unknown,
        
        blue,
        
        green,
        
        red,
        
        white,
        
        gold,
        
        silver,
    }
}
