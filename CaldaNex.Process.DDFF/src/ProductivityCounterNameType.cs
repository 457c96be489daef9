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
        [System.Xml.Serialization.XmlIgnore]
        utilizationRate = UtilizationRate,
        [System.Xml.Serialization.XmlIgnore]
        targetVolume = TargetVolume,
        [System.Xml.Serialization.XmlIgnore]
        duplexPrint = DuplexPct,
        [System.Xml.Serialization.XmlIgnore]
        cyanCoverage = CyanCoverage,
        [System.Xml.Serialization.XmlIgnore]
        magentaCoverage = MagentaCoverage,
        [System.Xml.Serialization.XmlIgnore]
        yellowCoverage = YellowCoverage,
        [System.Xml.Serialization.XmlIgnore]
        blackCoverage = BlackCoverage,
        intervalPowerOnCount = 20
    }
}
