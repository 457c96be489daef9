namespace CaldaNex.Process.DDFF {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34283")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public enum ProductivityCounterNameType {
        
        unknown,
        
        Collated,
        
        PowerOnCount,
        
        SoftPowerOffs,
        
        TotalNumberOfSimplex,
        
        [System.Xml.Serialization.XmlEnumAttribute("Output-Stacking-FaceUp")]
        OutputStackingFaceUp,
        
        TotalFailures,
        
        Uncollated,
        
        TotalIOTJams,
        
        TotalOutputJam,
        
        TotalNumberOfDuplex,
        
        NumberOfJobs,
        
        [System.Xml.Serialization.XmlEnumAttribute("Output-Stacking-FaceDown")]
        OutputStackingFaceDown,
        
        UtilizationRate,
        
        TargetVolume,
        
        DuplexPct,
        
        CyanCoverage,
        
        MagentaCoverage,
        
        YellowCoverage,
        
        BlackCoverage,
    }
}
