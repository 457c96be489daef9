namespace CaldaNex.Process.DDFF {
    using System.Xml.Serialization;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34283")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public enum ServiceStateServiceStatusType {
        
        /// <remarks/>
        unknown,
        
        /// <remarks/>
        Other,
        
        /// <remarks/>
        Installed,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Not Installed")]
        NotInstalled,
        
        /// <remarks/>
        Configured,
        
        /// <remarks/>
        Running,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Installed - Disabled")]
        InstalledDisabled,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Installed - Enabled")]
        InstalledEnabled,
    }
}
