using System;
using Obrefen.CWW.CWWLib.ConfigurationSet;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.Protocol
{
    /// <summary>
    /// The root object of all the ExternalServer primitive classes
    /// </summary>
    [Serializable]
    [System.Xml.Serialization.XmlInclude(typeof(ExternalServer))] 
    public class ExternalServer : ExternalServerBase
    {
        /// <summary>
        /// save the ProtocolService so that the device
        /// does not have to be contacted multiple times
        /// </summary>
        Discovery.ConfigSet.ProtocolService _ProtocolService = null;
        /// <summary>
        /// inhabited instances of the ExternalServerLdap preimitive
        /// </summary>
        ExternalServerLdap _primaryLdap = null;
        ExternalServerLdap _alternate1 = null;
        ExternalServerLdap _alternate2 = null;
        ExternalServerLdap _alternate3 = null;
        ExternalServerLdap _alternate4 = null;
        ExternalServerLdap _alternate5 = null;
        ExternalServerLdap _alternate6 = null;
        ExternalServerLdap _alternate7 = null;
        ExternalServerLdap _alternate8 = null;
        /// <summary>
        /// instance of the ProxyServer primitive
        /// </summary>
        ProxyServer _ethernet1Proxy = null;
        ProxyServer _wifiInfraProxy = null;
        /// <summary>
        /// When true, LDAP getters that have not yet built their slot create copies under new IDs
        /// instead of loading the stored records.
        /// </summary>
        bool _IsCopySet = false;

        /// <summary>
        /// new instance of the ExternalServer
        /// </summary>
        public ExternalServer()
        {
        }
        /// <summary>
        /// new (overloaded) instance of the ExternalServer
        /// </summary>
        /// <param name="printerID">specifies the device</param>
        /// <param name="protocolservice">specifies the protocolservice instance</param>
        /// <param name="comm">specifies the communication instance</param>
        public ExternalServer(
            long printerID,
            Discovery.ConfigSet.ProtocolService protocolservice,
            Discovery.ConfigSet.CommunicationSystem comm)
        {
            // Order matters here. PrinterID and ProtocolService must be set before LoadFromDevice,
            // which reads them. mCommunicationSystem is assigned only afterwards, so
            // LoadFromDevice runs before this constructor has set it.
            PrinterID = printerID;
            ProtocolService = protocolservice;
            LoadFromDevice();
            mCommunicationSystem = comm;
        }
        /// <summary>
        /// new (overloaded) instance of the ExternalServer
        /// </summary>
        /// <param name="externalServerID">specifies the external server id</param>
        /// <param name="comm">specifies the communication instance</param>
        public ExternalServer(
            Guid externalServerID, Discovery.ConfigSet.CommunicationSystem comm) : base(externalServerID)
        {
            // A proxy port of -1 means unset. It defaults to 8000 for stored entries and policies,
            // and is left unchanged otherwise.
            if (_ProxyPortValue == -1) _ProxyPortValue = 8000; // no relationship with policy..
            mCommunicationSystem = comm;
        }
        /// <summary>
        /// new (overloaded) instance of the ExternalServer
        /// </summary>
        /// <param name="comm">specifies the communication instance</param>
        /// <param name="policyID">specifies the policy instance</param>
        public ExternalServer(Discovery.ConfigSet.CommunicationSystem comm, int policyID) : base(policyID)
        {
            // Same default port of 8000 when the inherited value is -1.
            if (_ProxyPortValue == -1) _ProxyPortValue = 8000; // no relationship with policy..
            mCommunicationSystem = comm;
        }
        /// <summary>
        /// strip encryption if necessary overriden from base
        /// </summary>
        public override string ProxyCodewordValue
        {
            get
            {
                return _ProxyCodewordValue;
            }
            set
            {
                // An empty string or PwPlaceholder means the password was not edited. The stored
                // encrypted value is kept and _Changed is not touched. The getter returns the
                // encrypted form, not the plain text.
                if (value != "" && value != PwPlaceholder)
                {
                    string encrypt = Crypt.encryptString(value);
                    // _Changed latches. Once true it stays true. It is only raised when the newly
                    // encrypted text differs from the stored one.
                    _Changed = _Changed ? _Changed : !encrypt.Equals(_ProxyCodewordValue);
                    _ProxyCodewordValue = encrypt;
                }
            }
        }

        /// <summary>
        /// interface to control the copy set
        /// </summary>
        public bool IsCopySet
        {
            get
            {
                return _IsCopySet;
            }
            set
            {
                _IsCopySet = value;
            }
        }

        /// <summary>
        /// instance of the ProxyServer primitive for ethernet1
        /// </summary>
        public ProxyServer Ethernet1ProxyServer
        {
            get
            {
                // The getter builds the proxy on first use and caches it in the field. Save and
                // Copy read the field directly, so a proxy never read through this getter is
                // neither saved nor copied.
                if (_ethernet1Proxy == null)
                {
                    // Stored or policy entries (not a printer) need a proxy record ID before
                    // creation. A new GUID is assigned once and kept, so later calls and saves
                    // refer to the same record.
                    if (!IsPrinter)
                    {
                        if (_ProxyEthernet1ID == Guid.Empty)
                            _ProxyEthernet1ID = Guid.NewGuid();

                        // A positive PolicyID means the proxy belongs to that policy and is keyed
                        // by policy and connection mode. Otherwise it is loaded or created under
                        // _ProxyEthernet1ID.
                        if (PolicyID > 0)
                            _ethernet1Proxy = new ProxyServer(mCommunicationSystem, PolicyID,
                                Discovery.ConfigSet.ProxyConnectionMode.一般用);
                        else
                            _ethernet1Proxy = new ProxyServer(_ProxyEthernet1ID, mCommunicationSystem);
                    }
                    else
                    {
                        // For a printer, the proxy is filled from the cached protocol service,
                        // which is set by LoadFromDevice or SaveToDevice. If nothing is cached
                        // yet, an empty proxy bound only to the communication system is returned
                        // instead, and the device is not contacted.
                        if (_ProtocolService != null)
                            _ethernet1Proxy = new ProxyServer(PrinterID,
                                Discovery.ConfigSet.ProxyConnectionMode.一般用,
                                _ProtocolService.HttpEthernetProxyService, mCommunicationSystem);
                        else
                            _ethernet1Proxy = new ProxyServer(mCommunicationSystem);
                    }
                    // The owning entity ID is stamped on every newly created child, so the child's
                    // Save links it to this external server. While _ExternalServerID is still
                    // empty, the child is left unlinked.
                    if (_ExternalServerID != Guid.Empty)
                        _ethernet1Proxy.EntityID = _ExternalServerID;// so that it gets saved..
                }

                return _ethernet1Proxy;
            }
            set
            {
                _ethernet1Proxy = value;
            }
        }
        /// <summary>
        /// instance of the ProxyServer primitive for wifi Infra
        /// </summary>
        public ProxyServer WifiInfraProxyServer
        {
            get
            {
                // Built on first use and cached, with the same rules as Ethernet1ProxyServer but
                // for the wireless infrastructure connection mode.
                if (_wifiInfraProxy == null)
                {
                    if (!IsPrinter)
                    {
                        if (_ProxyWifiInfraID == Guid.Empty)
                            _ProxyWifiInfraID = Guid.NewGuid();

                        if (PolicyID > 0)
                            _wifiInfraProxy = new ProxyServer(mCommunicationSystem, PolicyID,
                                Discovery.ConfigSet.ProxyConnectionMode.EAP_TLS);
                        else
                            _wifiInfraProxy = new ProxyServer(_ProxyWifiInfraID, mCommunicationSystem);
                    }
                    else
                    {
                        if (_ProtocolService != null)
                            _wifiInfraProxy = new ProxyServer(PrinterID, 
                                Discovery.ConfigSet.ProxyConnectionMode.EAP_TLS,
                                _ProtocolService.HttpWifiInfraProxyService, mCommunicationSystem);
                        else
                            _wifiInfraProxy = new ProxyServer(mCommunicationSystem);
                    }
                    if (_ExternalServerID != Guid.Empty)
                        _wifiInfraProxy.EntityID = _ExternalServerID;// so that it gets saved..
                }

                return _wifiInfraProxy;
            }
            set
            {
                _wifiInfraProxy = value;
            }
        }
        /// <summary>
        /// instance of the primary ldap server
        /// </summary>
        public ExternalServerLdap PrimaryLdapServer
        {
            get
            {
                // Built on first use and cached. There are three sources: a copy of the stored
                // record when IsCopySet is true, the policy record when PolicyID is positive, or
                // the stored record keyed by _LdapPrimaryServerID. A printer always reads through
                // ProtocolService.
                if (_primaryLdap == null)
                {
                    if (!IsPrinter)
                    {
                        if (_LdapPrimaryServerID == Guid.Empty)
                            LdapPrimaryServerID = Guid.NewGuid();

                        ExternalServerLdap copy = null;
                        // In copy mode, the existing record is loaded under the old ID first. A
                        // fresh ID is then assigned, and all fields are copied into a new record
                        // under that ID. The original stored entry is never modified. The order
                        // matters: if the ID were replaced before loading, the source would be an
                        // empty record.
                        if (IsCopySet)
                        {
                            copy = new ExternalServerLdap(_LdapPrimaryServerID, 0, mCommunicationSystem);
                            // The property setter is used here rather than the field, so the new
                            // ID goes through the base class's handling of LdapPrimaryServerID.
                            LdapPrimaryServerID = Guid.NewGuid();
                            _primaryLdap = new ExternalServerLdap(_LdapPrimaryServerID,0, mCommunicationSystem);
                            CopyLdapServer(copy, _primaryLdap);
                        }
                        else
                        {
                            if (PolicyID > 0)
                                _primaryLdap = new ExternalServerLdap(mCommunicationSystem, PolicyID, 0);
                            else
                                _primaryLdap = new ExternalServerLdap(_LdapPrimaryServerID, 0, mCommunicationSystem);
                        }
                    }
                    else
                    {
                        // For a printer, the server index (0 for primary, 1 to 8 for the
                        // alternates) selects which of the device's LDAP slots is read.
                        _primaryLdap = new ExternalServerLdap(PrinterID, 0, ProtocolService,
                            mCommunicationSystem);
                    }
                    if (_ExternalServerID != Guid.Empty)
                        _primaryLdap.EntityID = _ExternalServerID;// so that it gets saved..
                }

                return _primaryLdap;
            }
            set
            {
                _primaryLdap = value;
            }
        }
        public ExternalServerLdap Alternate1LdapServer
        {
            get
            {
                // Built on first use and cached, with the same three-way choice as
                // PrimaryLdapServer, using index 1 and _LdapAlternateServer1ID.
                if (_alternate1 == null)
                {
                    if (!IsPrinter)
                    {
                        if (_LdapAlternateServer1ID == Guid.Empty)
                            LdapAlternateServer1ID = Guid.NewGuid();

                        ExternalServerLdap copy = null;
                        // Copy mode loads under the old ID, then moves to a new ID and copies, so
                        // the source record stays intact.
                        if (IsCopySet)
                        {
                            copy = new ExternalServerLdap(_LdapAlternateServer1ID,1, mCommunicationSystem);
                            LdapAlternateServer1ID = Guid.NewGuid();
                            _alternate1 = new ExternalServerLdap(_LdapAlternateServer1ID, 1, mCommunicationSystem);
                            CopyLdapServer(copy, _alternate1);
                        }
                        else
                        {
                            if (PolicyID > 0)
                                _alternate1 = new ExternalServerLdap(mCommunicationSystem, PolicyID, 1);
                            else
                                _alternate1 = new ExternalServerLdap(_LdapAlternateServer1ID, 1, mCommunicationSystem);
                        }
                    }
                    else
                    {
                        _alternate1 = new ExternalServerLdap(PrinterID, 1, ProtocolService,
                            mCommunicationSystem);
                    }
                    if (_ExternalServerID != Guid.Empty)
                        _alternate1.EntityID = _ExternalServerID;// so that it gets saved..
                }

                return _alternate1;
            }
            set
            {
                _alternate1 = value;
            }
        }
        public ExternalServerLdap Alternate2LdapServer
        {
            get
            {
                // Same lazy creation as the other LDAP slots, index 2.
                if (_alternate2 == null)
                {
                    if (!IsPrinter)
                    {
                        if (_LdapAlternateServer2ID == Guid.Empty)
                            LdapAlternateServer2ID = Guid.NewGuid();

                        ExternalServerLdap copy = null;
                        if (IsCopySet)
                        {
                            copy = new ExternalServerLdap(_LdapAlternateServer2ID, 2, mCommunicationSystem);
                            LdapAlternateServer2ID = Guid.NewGuid();
                            _alternate2 = new ExternalServerLdap(_LdapAlternateServer2ID, 2, mCommunicationSystem);
                            CopyLdapServer(copy, _alternate2);
                        }
                        else
                        {
                            if (PolicyID > 0)
                                _alternate2 = new ExternalServerLdap(mCommunicationSystem, PolicyID, 2);
                            else
                                _alternate2 = new ExternalServerLdap(_LdapAlternateServer2ID, 2, mCommunicationSystem);
                        }
                    }
                    else
                    {
                        _alternate2 = new ExternalServerLdap(PrinterID, 2, ProtocolService,
                            mCommunicationSystem);
                    }
                    if (_ExternalServerID != Guid.Empty)
                        _alternate2.EntityID = _ExternalServerID;// so that it gets saved..
                }

                return _alternate2;
            }
            set
            {
                _alternate2 = value;
            }
        }
        public ExternalServerLdap Alternate3LdapServer
        {
            get
            {
                // Same lazy creation as the other LDAP slots, index 3.
                if (_alternate3 == null)
                {
                    if (!IsPrinter)
                    {
                        if (_LdapAlternateServer3ID == Guid.Empty)
                            LdapAlternateServer3ID = Guid.NewGuid();

                        ExternalServerLdap copy = null;
                        if (IsCopySet)
                        {
                            copy = new ExternalServerLdap(_LdapAlternateServer3ID, 3, mCommunicationSystem);
                            LdapAlternateServer3ID = Guid.NewGuid();
                            _alternate3 = new ExternalServerLdap(_LdapAlternateServer3ID, 3, mCommunicationSystem);
                            CopyLdapServer(copy, _alternate3);
                        }
                        else
                        {
                            if (PolicyID > 0)
                                _alternate3 = new ExternalServerLdap(mCommunicationSystem, PolicyID, 3);
                            else
                                _alternate3 = new ExternalServerLdap(_LdapAlternateServer3ID, 3, mCommunicationSystem);
                        }
                    }
                    else
                    {
                        _alternate3 = new ExternalServerLdap(PrinterID, 3, ProtocolService,
                            mCommunicationSystem);
                    }
                    if (_ExternalServerID != Guid.Empty)
                        _alternate3.EntityID = _ExternalServerID;// so that it gets saved..
                }

                return _alternate3;
            }
            set
            {
                _alternate3 = value;
            }
        }
        public ExternalServerLdap Alternate4LdapServer
        {
            get
            {
                // Same lazy creation as the other LDAP slots, index 4.
                if (_alternate4 == null)
                {
                    if (!IsPrinter)
                    {
                        if (_LdapAlternateServer4ID == Guid.Empty)
                            LdapAlternateServer4ID = Guid.NewGuid();

                        ExternalServerLdap copy = null;
                        if (IsCopySet)
                        {
                            copy = new ExternalServerLdap(_LdapAlternateServer4ID, 4, mCommunicationSystem);
                            LdapAlternateServer4ID = Guid.NewGuid();
                            _alternate4 = new ExternalServerLdap(_LdapAlternateServer4ID, 4, mCommunicationSystem);
                            CopyLdapServer(copy, _alternate4);
                        }
                        else
                        {
                            if (PolicyID > 0)
                                _alternate4 = new ExternalServerLdap(mCommunicationSystem, PolicyID, 4);
                            else
                                _alternate4 = new ExternalServerLdap(_LdapAlternateServer4ID, 4, mCommunicationSystem);
                        }
                    }
                    else
                    {
                        _alternate4 = new ExternalServerLdap(PrinterID, 4, ProtocolService,
                            mCommunicationSystem);
                    }
                    if (_ExternalServerID != Guid.Empty)
                        _alternate4.EntityID = _ExternalServerID;// so that it gets saved..
                }

                return _alternate4;
            }
            set
            {
                _alternate4 = value;
            }
        }
        public ExternalServerLdap Alternate5LdapServer
        {
            get
            {
                // Same lazy creation as the other LDAP slots, index 5.
                if (_alternate5 == null)
                {
                    if (!IsPrinter)
                    {
                        if (_LdapAlternateServer5ID == Guid.Empty)
                            LdapAlternateServer5ID = Guid.NewGuid();

                        ExternalServerLdap copy = null;
                        if (IsCopySet)
                        {
                            copy = new ExternalServerLdap(_LdapAlternateServer5ID, 5, mCommunicationSystem);
                            LdapAlternateServer5ID = Guid.NewGuid();
                            _alternate5 = new ExternalServerLdap(_LdapAlternateServer5ID, 5, mCommunicationSystem);
                            CopyLdapServer(copy, _alternate5);
                        }
                        else
                        {
                            if (PolicyID > 0)
                                _alternate5 = new ExternalServerLdap(mCommunicationSystem, PolicyID, 5);
                            else
                                _alternate5 = new ExternalServerLdap(_LdapAlternateServer5ID, 5, mCommunicationSystem);
                        }
                    }
                    else
                    {
                        _alternate5 = new ExternalServerLdap(PrinterID, 5, ProtocolService,
                            mCommunicationSystem);
                    }
                    if (_ExternalServerID != Guid.Empty)
                        _alternate5.EntityID = _ExternalServerID;// so that it gets saved..
                }

                return _alternate5;
            }
            set
            {
                _alternate5 = value;
            }
        }
        public ExternalServerLdap Alternate6LdapServer
        {
            get
            {
                // Same lazy creation as the other LDAP slots, index 6.
                if (_alternate6 == null)
                {
                    if (!IsPrinter)
                    {
                        if (_LdapAlternateServer6ID == Guid.Empty)
                            LdapAlternateServer6ID = Guid.NewGuid();

                        ExternalServerLdap copy = null;
                        if (IsCopySet)
                        {
                            copy = new ExternalServerLdap(_LdapAlternateServer6ID, 6, mCommunicationSystem);
                            LdapAlternateServer6ID = Guid.NewGuid();
                            _alternate6 = new ExternalServerLdap(_LdapAlternateServer6ID, 6, mCommunicationSystem);
                            CopyLdapServer(copy, _alternate6);
                        }
                        else
                        {
                            if (PolicyID > 0)
                                _alternate6 = new ExternalServerLdap(mCommunicationSystem, PolicyID, 6);
                            else
                                _alternate6 = new ExternalServerLdap(_LdapAlternateServer6ID, 6, mCommunicationSystem);
                        }
                    }
                    else
                    {
                        _alternate6 = new ExternalServerLdap(PrinterID, 6, ProtocolService,
                            mCommunicationSystem);
                    }
                    if (_ExternalServerID != Guid.Empty)
                        _alternate6.EntityID = _ExternalServerID;// so that it gets saved..
                }

                return _alternate6;
            }
            set
            {
                _alternate6 = value;
            }
        }
        public ExternalServerLdap Alternate7LdapServer
        {
            get
            {
                // Same lazy creation as the other LDAP slots, index 7.
                if (_alternate7 == null)
                {
                    if (!IsPrinter)
                    {
                        if (_LdapAlternateServer7ID == Guid.Empty)
                            LdapAlternateServer7ID = Guid.NewGuid();

                        ExternalServerLdap copy = null;
                        if (IsCopySet)
                        {
                            copy = new ExternalServerLdap(_LdapAlternateServer7ID, 7, mCommunicationSystem);
                            LdapAlternateServer7ID = Guid.NewGuid();
                            _alternate7 = new ExternalServerLdap(_LdapAlternateServer7ID, 7, mCommunicationSystem);
                            CopyLdapServer(copy, _alternate7);
                        }
                        else
                        {
                            if (PolicyID > 0)
                                _alternate7 = new ExternalServerLdap(mCommunicationSystem, PolicyID, 7);
                            else
                                _alternate7 = new ExternalServerLdap(_LdapAlternateServer7ID, 7, mCommunicationSystem);
                        }
                    }
                    else
                    {
                        _alternate7 = new ExternalServerLdap(PrinterID, 7, ProtocolService,
                            mCommunicationSystem);
                    }
                    if (_ExternalServerID != Guid.Empty)
                        _alternate7.EntityID = _ExternalServerID;// so that it gets saved..
                }

                return _alternate7;
            }
            set
            {
                _alternate7 = value;
            }
        }
        public ExternalServerLdap Alternate8LdapServer
        {
            get
            {
                // Same lazy creation as the other LDAP slots, index 8. This is the last slot;
                // LoadFromDevice fixes the count at eight.
                if (_alternate8 == null)
                {
                    if (!IsPrinter)
                    {
                        if (_LdapAlternateServer8ID == Guid.Empty)
                            LdapAlternateServer8ID = Guid.NewGuid();

                        ExternalServerLdap copy = null;
                        if (IsCopySet)
                        {
                            copy = new ExternalServerLdap(_LdapAlternateServer8ID, 8, mCommunicationSystem);
                            LdapAlternateServer8ID = Guid.NewGuid();
                            _alternate8 = new ExternalServerLdap(_LdapAlternateServer8ID, 8, mCommunicationSystem);
                            CopyLdapServer(copy, _alternate8);
                        }
                        else
                        {
                            if (PolicyID > 0)
                                _alternate8 = new ExternalServerLdap(mCommunicationSystem, PolicyID, 8);
                            else
                                _alternate8 = new ExternalServerLdap(_LdapAlternateServer8ID, 8, mCommunicationSystem);
                        }
                    }
                    else
                    {
                        _alternate8 = new ExternalServerLdap(PrinterID, 8, ProtocolService,
                            mCommunicationSystem);
                    }
                    if (_ExternalServerID != Guid.Empty)
                        _alternate8.EntityID = _ExternalServerID;// so that it gets saved..
                }

                return _alternate8;
            }
            set
            {
                _alternate8 = value;
            }
        }
        /// <summary>
        /// Copies every setting from source to dest, including LdapServerIndex, and marks dest as new. The
        /// record ID is not copied, so dest keeps the new ID its caller gave it. A field added to
        /// ExternalServerLdap must also be added here, or copied sets will silently drop it.
        /// </summary>
        protected void CopyLdapServer(ExternalServerLdap source, ExternalServerLdap dest)
        {
            // dest lives under a fresh ID with no stored record yet, so it must be inserted
            // when saved.
            dest.IsNew = true;
            dest.LdapServerIndex = source.LdapServerIndex;
            // copy the fields into the dest server..
            dest.DNSNameEnabled = source.DNSNameEnabled;
            dest.DNSNameValue = source.DNSNameValue;
            dest.PortEnabled = source.PortEnabled;
            dest.PortValue = source.PortValue;
            dest.DNSName2Enabled = source.DNSName2Enabled;
            dest.DNSName2Value = source.DNSName2Value;
            dest.Port2Enabled = source.Port2Enabled;
            dest.Port2Value = source.Port2Value;
            dest.SearchDirectoryRootEnabled = source.SearchDirectoryRootEnabled;
            dest.SearchDirectoryRootValue = source.SearchDirectoryRootValue;
            dest.ServerLoginCredentialsEnabled = source.ServerLoginCredentialsEnabled;
            dest.ServerLoginCredentialsValue = source.ServerLoginCredentialsValue;
            dest.LoginNameEnabled = source.LoginNameEnabled;
            dest.LoginNameValue = source.LoginNameValue;
            dest.CodewordEnabled = source.CodewordEnabled;
            dest.CodewordValue = source.CodewordValue;
            dest.EnableSSLEnabled = source.EnableSSLEnabled;
            dest.EnableSSLValue = source.EnableSSLValue;
            dest.ValidateSSLCertificateEnabled = source.ValidateSSLCertificateEnabled;
            dest.ValidateSSLCertificateValue = source.ValidateSSLCertificateValue;
            dest.MaxNumberOfSearchEnabled = source.MaxNumberOfSearchEnabled;
            dest.MaxNumberOfSearchValue = source.MaxNumberOfSearchValue;
            dest.SearchTimeoutEnabled = source.SearchTimeoutEnabled;
            dest.SearchTimeoutValue = source.SearchTimeoutValue;
            dest.NameOrderEnabled = source.NameOrderEnabled;
            dest.NameOrderValue = source.NameOrderValue;
            dest.ServerTypeEnabled = source.ServerTypeEnabled;
            dest.ServerTypeValue = source.ServerTypeValue;
            dest.MappingsLoginNameEnabled = source.MappingsLoginNameEnabled;
            dest.MappingsLoginNameValue = source.MappingsLoginNameValue;
            dest.MappingsNameEnabled = source.MappingsNameEnabled;
            dest.MappingsNameValue = source.MappingsNameValue;
            dest.MappingsEmailAddressEnabled = source.MappingsEmailAddressEnabled;
            dest.MappingsEmailAddressValue = source.MappingsEmailAddressValue;
            dest.MappingsBusinessPhoneEnabled = source.MappingsBusinessPhoneEnabled;
            dest.MappingsBusinessPhoneValue = source.MappingsBusinessPhoneValue;
            dest.MappingsBusinessAddressEnabled = source.MappingsBusinessAddressEnabled;
            dest.MappingsBusinessAddressValue = source.MappingsBusinessAddressValue;
            dest.MappingsOfficeEnabled = source.MappingsOfficeEnabled;
            dest.MappingsOfficeValue = source.MappingsOfficeValue;
            dest.MappingsCityEnabled = source.MappingsCityEnabled;
            dest.MappingsCityValue = source.MappingsCityValue;
            dest.MappingsStateEnabled = source.MappingsStateEnabled;
            dest.MappingsStateValue = source.MappingsStateValue;
            dest.MappingsZipCodeEnabled = source.MappingsZipCodeEnabled;
            dest.MappingsZipCodeValue = source.MappingsZipCodeValue;
            dest.MappingsCountryEnabled = source.MappingsCountryEnabled;
            dest.MappingsCountryValue = source.MappingsCountryValue;
            dest.MappingsHomeEnabled = source.MappingsHomeEnabled;
            dest.MappingsHomeValue = source.MappingsHomeValue;
            dest.MappingsInternetFaxEnabled = source.MappingsInternetFaxEnabled;
            dest.MappingsInternetFaxValue = source.MappingsInternetFaxValue;
            dest.MappingsFaxPhoneNumberEnabled = source.MappingsFaxPhoneNumberEnabled;
            dest.MappingsFaxPhoneNumberValue = source.MappingsFaxPhoneNumberValue;
            dest.PrependEnableDomainNameEnabled = source.PrependEnableDomainNameEnabled;
            dest.PrependEnableDomainNameValue = source.PrependEnableDomainNameValue;
            dest.PrependDomainNameFilterEnabled = source.PrependDomainNameFilterEnabled;
            dest.PrependDomainNameFilterValue = source.PrependDomainNameFilterValue;
            dest.EmailEnableCustomFilterEnabled = source.EmailEnableCustomFilterEnabled;
            dest.EmailEnableCustomFilterValue = source.EmailEnableCustomFilterValue;
            dest.EmailCustomFilterQueryValue = source.EmailCustomFilterQueryValue;
            dest.UserIDEnableCustomFilterEnabled = source.UserIDEnableCustomFilterEnabled;
            dest.UserIDEnableCustomFilterValue = source.UserIDEnableCustomFilterValue;
            dest.UserIDCustomFilterQueryValue = source.UserIDCustomFilterQueryValue;
            dest.EmailCustomFilterQueryEnabled = source.EmailCustomFilterQueryEnabled;
            dest.MappingsMembershipValue = source.MappingsMembershipValue;
            dest.MappingsMembershipEnabled = source.MappingsMembershipEnabled;
            dest.DescriptionEnabled = source.DescriptionEnabled;
            dest.DescriptionValue = source.DescriptionValue;
            dest.FriendlyNameValue = source.FriendlyNameValue;
            dest.FriendlyNameEnabled = source.FriendlyNameEnabled;

            dest.EnableLDAPReferralsEnabled = source.EnableLDAPReferralsEnabled;
            dest.EnableLDAPReferralsValue = source.EnableLDAPReferralsValue;
        }
        /// <summary>
        /// Gives this set and every child a new identity. The new ExternalServerID is assigned
        /// first, so any child created by the getters below is stamped with the new ID as its
        /// EntityID. Reading each getter forces all ten children to exist, so all of them are
        /// copied even if they were never opened.
        /// </summary>
        public override void Copy()
        {
            // make a copy of all elements recursively.
            ExternalServerID = Guid.NewGuid();
            Ethernet1ProxyServer.Copy();
            // After the child's Copy, its ID may have changed. The ID is re-read so this set
            // points at the copied record rather than the original. The field is read directly
            // because the getter call above has already filled it.
            _ProxyEthernet1ID = _ethernet1Proxy.ProxyServerID;
            WifiInfraProxyServer.Copy();
            _ProxyWifiInfraID = _wifiInfraProxy.ProxyServerID;
            PrimaryLdapServer.Copy();
            // The same re-read is done for each LDAP slot so the stored ID and the child stay in
            // step.
            _LdapPrimaryServerID = _primaryLdap.LdapID;
            Alternate1LdapServer.Copy();
            _LdapAlternateServer1ID = _alternate1.LdapID;
            Alternate2LdapServer.Copy();
            _LdapAlternateServer2ID = _alternate2.LdapID;
            Alternate3LdapServer.Copy();
            _LdapAlternateServer3ID = _alternate3.LdapID;
            Alternate4LdapServer.Copy();
            _LdapAlternateServer4ID = _alternate4.LdapID;
            Alternate5LdapServer.Copy();
            _LdapAlternateServer5ID = _alternate5.LdapID;
            Alternate6LdapServer.Copy();
            _LdapAlternateServer6ID = _alternate6.LdapID;
            Alternate7LdapServer.Copy();
            _LdapAlternateServer7ID = _alternate7.LdapID;
            Alternate8LdapServer.Copy();
            _LdapAlternateServer8ID = _alternate8.LdapID;

            // The base copy runs last, after all child IDs have been updated, so whatever it
            // persists or resets sees the new references.
            base.Copy();
        }
        /// <summary>
        /// implementation for this derived class for loading from the device.
        /// </summary>
        protected override void LoadFromDevice()
        {
            // The protocol service is fetched once and cached, so later proxy and LDAP creation
            // reuse it without contacting the device again.
            if (_ProtocolService == null)
                _ProtocolService = ProtocolService;
            // With no protocol service, the method returns early. The SASL settings and _ServerCnt
            // then keep their earlier values.
            if (_ProtocolService == null) return;
            // note that the rest of the parameters are loaded by the protocol manager,
            // we dont need to do that here as we already have a save protocolservice object
            // we ned to do those parameters that are outside the regular ldap and externalserver.
            _EnableSASLBindstoLDAPEnabled = _ProtocolService.LdapDirectoryServices.EnableSASLBindstoLDAPIsSupported;
            // The value is only read when the device reports support. Otherwise
            // _EnableSASLBindstoLDAPValue is left as it was.
            if (_EnableSASLBindstoLDAPEnabled)
                _EnableSASLBindstoLDAPValue =
                    _ProtocolService.LdapDirectoryServices.EnableSASLBindstoLDAP == Discovery.ConfigSet.TRiState2.有効 ? true : false;
            //
            // we always have a max of 8  ldap servers
            //
            _ServerCnt = 8;
        }
        /// <summary>
        /// The base settings are saved first. Each LDAP slot that has been created is then saved
        /// and decides for itself whether anything changed. Slots never read through their getters
        /// are skipped.
        /// </summary>
        public override void Save()
        {
            base.Save();

            if (_primaryLdap != null)
                _primaryLdap.Save();
            if (_alternate1 != null)
                _alternate1.Save();
            if (_alternate2 != null)
                _alternate2.Save();
            if (_alternate3 != null)
                _alternate3.Save();
            if (_alternate4 != null)
                _alternate4.Save();
            if (_alternate5 != null)
                _alternate5.Save();
            if (_alternate6 != null)
                _alternate6.Save();
            if (_alternate7 != null)
                _alternate7.Save();
            if (_alternate8 != null)
                _alternate8.Save();

            // The non-short-circuit OR folds the proxy change flags into _Changed. Proxies are
            // written only when this set or one of them changed, and then both existing proxies
            // are saved together.
            _Changed = _Changed | (_ethernet1Proxy != null && _ethernet1Proxy.IsChanged) |
                (_wifiInfraProxy != null && _wifiInfraProxy.IsChanged);
            if (_Changed)
            {
                if (_ethernet1Proxy != null)
                    _ethernet1Proxy.Save();
                if (_wifiInfraProxy != null)
                    _wifiInfraProxy.Save();
            }
        }
        /// <summary>
        /// The cached service is passed by ref, so the protocol manager may replace it. The updated
        /// object is then kept for later device calls.
        /// </summary>
        protected override void SaveToDevice()
        {
            if (_ProtocolService == null)
                _ProtocolService = ProtocolService;
            // Both false arguments are passed as they stand. The whole external server, including
            // its children, is handed to the protocol manager in one update.
            ProtocolManager.ExternalServerProtocolUpdateDevice(this, ref _ProtocolService, false, false);
        }
    }
}
