namespace Obrefen.CWW.CWWLib.ConfigurationSet.Protocol
{
    using System;

    /// <summary>
    /// Proxy and directory server links. The LDAP entries are held as Guid references, not as
    /// inline server data.
    /// </summary>
    public interface IExternalServerBase
    {
        /// <summary>The ExternalServerID of the ExternalServer value</summary>
        Guid ExternalServerID
        {
            get;
            set;
        }

        /// <summary>
        /// TRUE if the ProxyServerValue is configurable. FALSE otherwise
        /// </summary>
        bool ProxyServerEnabled
        {
            get;
            set;
        }

        /// <summary>
        /// True indicates that the device uses a proxy server to connect to external servers.
        /// Values mapping to Obrefen SNMP Value
        /// false 0
        /// true 1
        /// false 2 -- "Auto Detect" is on
        /// </summary>
        bool ProxyServerValue
        {
            // A bool cannot hold SNMP value 2. When "Auto Detect" is on, this reads false and the
            // state is carried by ProxyAutoDetectValue instead.
            get;
            set;
        }

        /// <summary>
        /// TRUE if the ProxyAutoDetectValue is configurable. FALSE otherwise
        /// </summary>
        bool ProxyAutoDetectEnabled
        {
            get;
            set;
        }

        /// <summary>
        /// True indicates if ProxyServerValue is 
        /// True and auto detect is enaled on the machine.
        /// Values mapping to Obrefen SNMP Value
        /// false 0
        /// true 1
        /// </summary>
        bool ProxyAutoDetectValue
        {
            // Meaningful only together with ProxyServerValue. SNMP 0 and 1 map directly to false
            // and true.
            get;
            set;
        }

        /// <summary>
        /// TRUE if the ProxyDNSNameValue is configurable. FALSE otherwise
        /// </summary>
        bool ProxyDNSNameEnabled
        {
            get;
            set;
        }

        /// <summary>
        /// The DNS name of the proxy server used to access the external servers.
        /// This number must not exceed 127 characters in length. The default setting is an empty NULL string.
        /// </summary>
        string ProxyDNSNameValue
        {
            get;
            set;
        }

        /// <summary>
        /// TRUE if the ProxyPortEnabled is configurable. FALSE otherwise
        /// </summary>
        bool ProxyPortEnabled
        {
            get;
            set;
        }

        /// <summary>
        /// The Port Number used for Http.		
        /// The value ranges from 1 to 65535. We suggest that port value not be from the following 
        /// SOCKS port numbers: 389, 636, 1812, 3268, 3269, or 88. The default value is 0.			
        /// </summary>
        int ProxyPortValue
        {
            // The documented default is 0, which lies outside the valid 1 to 65535 range. Treat 0
            // as "not set".
            get;
            set;
        }

        /// <summary>
        /// TRUE if the ProxyLoginNameValue is configurable. FALSE otherwise
        /// </summary>
        bool ProxyLoginNameEnabled
        {
            get;
            set;
        }

        /// <summary>
        /// This is the login name for the machine that will be used when accessing the Proxy server
        /// This number must not exceed 127 characters in length. The default setting is an empty NULL string.			
        /// </summary>
        string ProxyLoginNameValue
        {
            get;
            set;
        }

        /// <summary>
        /// TRUE if the ProxyCodewordValue is configurable. FALSE otherwise
        /// </summary>
        bool ProxyCodewordEnabled
        {
            get;
            set;
        }

        /// <summary>
        /// This is the password to be used when accessing the proxy server.
        /// This number must not exceed 127 characters in length. The default setting is an empty NULL string.	
        /// </summary>
        string ProxyCodewordValue
        {
            get;
            set;
        }

        int ServerCnt
        {
            get;
            set;
        }

        /// <summary>
        /// Primary LDAP Server GUID
        /// </summary>
        Guid LdapPrimaryServerID
        {
            // The primary server plus eight alternates gives up to nine LDAP references. Each one
            // is a separate Guid, not a list.
            get;
            set;
        }

        /// <summary>
        /// Alternate LDAP Server GUID
        /// </summary>
        Guid LdapAlternateServer1ID
        {
            get;
            set;
        }

        /// <summary>
        /// Alternate LDAP Server GUID
        /// </summary>
        Guid LdapAlternateServer2ID
        {
            get;
            set;
        }

        /// <summary>
        /// Alternate LDAP Server GUID
        /// </summary>
        Guid LdapAlternateServer3ID
        {
            get;
            set;
        }

        /// <summary>
        /// Alternate LDAP Server GUID, added to support for 7.5
        /// </summary>
        Guid LdapAlternateServer4ID
        {
            get;
            set;
        }

        /// <summary>
        /// Alternate LDAP Server GUID, added to support for 7.5
        /// </summary>
        Guid LdapAlternateServer5ID
        {
            get;
            set;
        }

        /// <summary>
        /// Alternate LDAP Server GUID, added to support for 7.5
        /// </summary>
        Guid LdapAlternateServer6ID
        {
            get;
            set;
        }

        /// <summary>
        /// Alternate LDAP Server GUID, added to support for 7.5
        /// </summary>
        Guid LdapAlternateServer7ID
        {
            get;
            set;
        }

        /// <summary>
        /// Alternate LDAP Server GUID, added to support for 7.5
        /// </summary>
        Guid LdapAlternateServer8ID
        {
            get;
            set;
        }

        /// <summary>
        /// Certificate for ethernet 1 connection
        /// </summary>
        Guid ProxyEthernet1ID
        {
            // A Guid reference per network interface, with one for Ethernet 1 and one for Wi-Fi
            // infrastructure.
            get;
            set;
        }

        /// <summary>
        /// Certificate for Wifi Infra connection
        /// </summary>
        Guid ProxyWifiInfraID
        {
            get;
            set;
        }

        /// <summary>
        /// Is EnableSASLBindstoLDAPValue
        /// </summary>
        bool EnableSASLBindstoLDAPEnabled
        {
            get;
            set;
        }

        /// <summary>
        /// Whether Kerbos enabled or not
        /// </summary>
        bool EnableSASLBindstoLDAPValue
        {
            // EnableSASLBindstoLDAPEnabled gates this value.
            get;
            set;
        }
    }
}
