namespace CaldaNex.Process.DDFF
{
    
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34283")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class SystemNetworkConfiguration : EntityBase<SystemNetworkConfiguration>
    {
        
        private string subnetAddressField;
        
        private string dnsNameField;
        
        private string ipxServerNameField;
        
        private string lastIPAddressField;
        
        private string ipv6GatewayField;
        
        private bool ipAddressChangedField;

        private bool ipAddressChangedFieldSpecified;

        private bool inScopeField;

        private bool inScopeFieldSpecified;

        private string ipAddressField;
        
        private uint ipAddressTypeField;
        
        private bool ipAddressTypeFieldSpecified;
        
        private string ipxNetworkField;
        
        private string lastIPv6AddressField;
        
        private string ipxAddressField;
        
        private string subnetMaskField;
        
        private string ipGatewayField;
        
        private string ipv6AddressField;
        
        private string ipv4AddressField;
        
        private bool ipv6AddressChangedField;
        
        private bool ipv6AddressChangedFieldSpecified;
        
        private uint ipv6PrefixLengthField;
        
        private bool ipv6PrefixLengthFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string SubnetAddress
        {
            get
            {
                return this.subnetAddressField;
            }
            set
            {
                this.subnetAddressField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string DnsName
        {
            get
            {
                return this.dnsNameField;
            }
            set
            {
                this.dnsNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string IpxServerName
        {
            get
            {
                return this.ipxServerNameField;
            }
            set
            {
                this.ipxServerNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string LastIPAddress
        {
            get
            {
                return this.lastIPAddressField;
            }
            set
            {
                this.lastIPAddressField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string Ipv6Gateway
        {
            get
            {
                return this.ipv6GatewayField;
            }
            set
            {
                this.ipv6GatewayField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public bool IpAddressChanged
        {
            get
            {
                return this.ipAddressChangedField;
            }
            set
            {
                this.ipAddressChangedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IpAddressChangedSpecified
        {
            get
            {
                return this.ipAddressChangedFieldSpecified;
            }
            set
            {
                this.ipAddressChangedFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public bool InScope
        {
            get
            {
                return this.inScopeField;
            }
            set
            {
                this.inScopeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool InScopeSpecified
        {
            get
            {
                return this.inScopeFieldSpecified;
            }
            set
            {
                this.inScopeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string IpAddress
        {
            get
            {
                return this.ipAddressField;
            }
            set
            {
                this.ipAddressField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public uint IpAddressType
        {
            get
            {
                return this.ipAddressTypeField;
            }
            set
            {
                this.ipAddressTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IpAddressTypeSpecified
        {
            get
            {
                return this.ipAddressTypeFieldSpecified;
            }
            set
            {
                this.ipAddressTypeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string IpxNetwork
        {
            get
            {
                return this.ipxNetworkField;
            }
            set
            {
                this.ipxNetworkField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string LastIPv6Address
        {
            get
            {
                return this.lastIPv6AddressField;
            }
            set
            {
                this.lastIPv6AddressField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public string IpxAddress
        {
            get
            {
                return this.ipxAddressField;
            }
            set
            {
                this.ipxAddressField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public string SubnetMask
        {
            get
            {
                return this.subnetMaskField;
            }
            set
            {
                this.subnetMaskField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public string IpGateway
        {
            get
            {
                return this.ipGatewayField;
            }
            set
            {
                this.ipGatewayField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public string Ipv6Address
        {
            get
            {
                return this.ipv6AddressField;
            }
            set
            {
                this.ipv6AddressField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public string Ipv4Address
        {
            get
            {
                return this.ipv4AddressField;
            }
            set
            {
                this.ipv4AddressField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public bool Ipv6AddressChanged
        {
            get
            {
                return this.ipv6AddressChangedField;
            }
            set
            {
                this.ipv6AddressChangedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Ipv6AddressChangedSpecified
        {
            get
            {
                return this.ipv6AddressChangedFieldSpecified;
            }
            set
            {
                this.ipv6AddressChangedFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public uint Ipv6PrefixLength
        {
            get
            {
                return this.ipv6PrefixLengthField;
            }
            set
            {
                this.ipv6PrefixLengthField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Ipv6PrefixLengthSpecified
        {
            get
            {
                return this.ipv6PrefixLengthFieldSpecified;
            }
            set
            {
                this.ipv6PrefixLengthFieldSpecified = value;
            }
        }
    }

}
