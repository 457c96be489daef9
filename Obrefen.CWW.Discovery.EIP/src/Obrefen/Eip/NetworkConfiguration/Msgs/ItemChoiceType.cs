namespace Obrefen.EIP.NetworkConfiguration.Msgs {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/enterprise/XConfig-Network/1", IncludeInSchema=false)]
    public enum ItemChoiceType {
        
        /// <remarks/>
        Manual,
        
        /// <remarks/>
        PAC,
        
        /// <remarks/>
        WPAD,
    }
}
