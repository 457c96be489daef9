namespace Obrefen.EIP.Registration {
    
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/webservices/office/cuiregistration/1")]
    public enum ApplicationType {
        
        /// <remarks/>
        xeSERVICE,
        
        /// <remarks/>
        xeACCOUNTING,
        
        /// <remarks/>
        xeAUTHORIZATION,
        
        /// <remarks/>
        xeAUTHENTICATION,
    }
}
