namespace CaldaNex.Process.DDFF {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34283")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public enum DiscoveryTypeType {
        
        BROADCAST,
        
        PINGSWEEP,
        
        IPX_SERVER,
        
        IPX_ADDRESS,
        
        IPX_NETSCAN,
        
        IP_ARP,
        
        IP_SUBNET,
        
        SWP_REFRESH,
        
        COMPUTER,
        
        EASY_SUBNET,
        
        QUEUE_ENUM,
        
        MANUALLY,
        
        COMPUTER_DOMAIN_DISCOVERY,
        
        UNDEFINED,
        
        ADD_DEVICES,
        
        ADD_COMPUTERS_ASYNC_JTA_WEB_SERVICE,
        
        ADD_PRINTER_SYNC_JTA_WEB_SERVICE,
        
        UPGRADE_SNMP,
        
        PRINTER_REDISCOVERY,
    }
}
