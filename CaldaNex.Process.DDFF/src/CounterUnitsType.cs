namespace CaldaNex.Process.DDFF {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34283")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public enum CounterUnitsType {
        
        Impressions,
        
        HundredsOfFeetOfWebImaged,
        
        Images,
        
        Sheets,
        
        Job,
        
        Characters,
        
        Documents,
        
        Words,
        
        unknown,
        
        TenThousandsOfInches,
        
        Micrometers,
        
        Lines,
        
        DotRow,
        
        Hours,
        
        ThousandthsOfOunces,
        
        TenthsofGrams,
        
        HundredthsOfFuildOunces,
        
        TenthsOfMilliLiters,
        
        Feet,
        
        Meters,
        
        Items,
        
        Percent,
        
        InkSticks,
    }
}
