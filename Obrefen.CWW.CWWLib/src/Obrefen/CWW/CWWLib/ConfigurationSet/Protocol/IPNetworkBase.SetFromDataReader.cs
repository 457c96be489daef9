namespace Obrefen.CWW.CWWLib.ConfigurationSet.Protocol
{
    using System;
    using System.Data;
    using System.Runtime.Serialization;
    public partial class IPNetworkBase : ConfigSetBase, IIPNetworkBase
    {
        /// <summary>
        /// Builds one IPNetworkBase from the reader's current row. The caller must have positioned
        /// the reader with Read() before calling, and is still responsible for closing it. Every
        /// named column must exist in the result set: the string indexer throws
        /// IndexOutOfRangeException for an unknown name, so removing a column from the query breaks
        /// this method even if the field no longer matters. A column that holds DBNull is skipped,
        /// and its field keeps whatever the constructor gave it.
        /// </summary>
        protected internal static IPNetworkBase SetFromDataReader(IDataReader dr)
        {
            {
                // The result starts from the parameterless constructor. Its defaults stand in for
                // every NULL column, so any change to those defaults changes how empty database
                // values come back.
                IPNetworkBase dataCollectResult = new IPNetworkBase();
                // Each setting is stored as a pair: an ...Enabled flag and a ...Value. The two are
                // read independently, so a row can carry a value with a NULL flag or the reverse.
                // Each direct cast such as (Guid), (Boolean) or (Int32) needs the provider to
                // return exactly that CLR type. A bit column gives Boolean and an int column gives
                // Int32, but a smallint, tinyint or bigint column would throw InvalidCastException
                // here.
                if (dr["IPNetworkID"] != DBNull.Value) dataCollectResult._IPNetworkID = (Guid)dr["IPNetworkID"];
                if (dr["TCPIPEnabled"] != DBNull.Value) dataCollectResult._TCPIPEnabled = (Boolean)dr["TCPIPEnabled"];
                if (dr["TCPIPValue"] != DBNull.Value) dataCollectResult._TCPIPValue = (Boolean)dr["TCPIPValue"];
                if (dr["SourceEnabled"] != DBNull.Value) dataCollectResult._SourceEnabled = (Boolean)dr["SourceEnabled"];
                // The (Int32) cast unboxes, so it converts nothing. A column changed to a decimal
                // or a smaller integer type would fail at runtime, not at compile time.
                if (dr["SourceValue"] != DBNull.Value) dataCollectResult._SourceValue = (Int32)dr["SourceValue"];
                if (dr["SubnetMaskEnabled"] != DBNull.Value) dataCollectResult._SubnetMaskEnabled = (Boolean)dr["SubnetMaskEnabled"];
                // Once DBNull has been excluded, ToString() cannot hit a null. Whatever the column
                // type, it is stored as text in the form the provider's value type produces.
                if (dr["SubnetMaskValue"] != DBNull.Value) dataCollectResult._SubnetMaskValue = dr["SubnetMaskValue"].ToString();
                if (dr["IPDefaultGatewayEnabled"] != DBNull.Value) dataCollectResult._IPDefaultGatewayEnabled = (Boolean)dr["IPDefaultGatewayEnabled"];
                if (dr["IPDefaultGatewayValue"] != DBNull.Value) dataCollectResult._IPDefaultGatewayValue = dr["IPDefaultGatewayValue"].ToString();
                if (dr["DNSDomainNameEnabled"] != DBNull.Value) dataCollectResult._DNSDomainNameEnabled = (Boolean)dr["DNSDomainNameEnabled"];
                if (dr["DNSDomainNameValue"] != DBNull.Value) dataCollectResult._DNSDomainNameValue = dr["DNSDomainNameValue"].ToString();
                if (dr["HostNameEnabled"] != DBNull.Value) dataCollectResult._HostNameEnabled = (Boolean)dr["HostNameEnabled"];
                // The host name setting is read as an integer column, not text, so the column must
                // stay int for this cast to succeed.
                if (dr["HostNameValue"] != DBNull.Value) dataCollectResult._HostNameValue = (Int32)dr["HostNameValue"];
                if (dr["ModifierValue"] != DBNull.Value) dataCollectResult._ModifierValue = dr["ModifierValue"].ToString();
                if (dr["DNSDynamicRegistrationEnabled"] != DBNull.Value) dataCollectResult._DNSDynamicRegistrationEnabled = (Boolean)dr["DNSDynamicRegistrationEnabled"];
                if (dr["DNSDynamicRegistrationValue"] != DBNull.Value) dataCollectResult._DNSDynamicRegistrationValue = (Boolean)dr["DNSDynamicRegistrationValue"];
                if (dr["DNSHostNameEnabled"] != DBNull.Value) dataCollectResult._DNSHostNameEnabled = (Boolean)dr["DNSHostNameEnabled"];
                if (dr["DNSHostNameValue"] != DBNull.Value) dataCollectResult._DNSHostNameValue = dr["DNSHostNameValue"].ToString();
                if (dr["IPV4ShowHideEnabled"] != DBNull.Value) dataCollectResult._IPV4ShowHideEnabled = (Boolean)dr["IPV4ShowHideEnabled"];
                if (dr["IPV4ShowHideValue"] != DBNull.Value) dataCollectResult._IPV4ShowHideValue = (Boolean)dr["IPV4ShowHideValue"];
                if (dr["PreferredDNSServerEnabled"] != DBNull.Value) dataCollectResult._PreferredDNSServerEnabled = (Boolean)dr["PreferredDNSServerEnabled"];
                if (dr["PreferredDNSServerValue"] != DBNull.Value) dataCollectResult._PreferredDNSServerValue = dr["PreferredDNSServerValue"].ToString();
                if (dr["AlternateDNSServer1Enabled"] != DBNull.Value) dataCollectResult._AlternateDNSServer1Enabled = (Boolean)dr["AlternateDNSServer1Enabled"];
                if (dr["AlternateDNSServer1Value"] != DBNull.Value) dataCollectResult._AlternateDNSServer1Value = dr["AlternateDNSServer1Value"].ToString();
                if (dr["AlternateDNSServer2Enabled"] != DBNull.Value) dataCollectResult._AlternateDNSServer2Enabled = (Boolean)dr["AlternateDNSServer2Enabled"];
                if (dr["AlternateDNSServer2Value"] != DBNull.Value) dataCollectResult._AlternateDNSServer2Value = dr["AlternateDNSServer2Value"].ToString();
                if (dr["IPV4DNSConnectionTimeoutEnabled"] != DBNull.Value) dataCollectResult._IPV4DNSConnectionTimeoutEnabled = (Boolean)dr["IPV4DNSConnectionTimeoutEnabled"];
                if (dr["IPV4DNSConnectionTimeoutValue"] != DBNull.Value) dataCollectResult._IPV4DNSConnectionTimeoutValue = (Int32)dr["IPV4DNSConnectionTimeoutValue"];
                if (dr["HttpEnabled"] != DBNull.Value) dataCollectResult._HttpEnabled = (Boolean)dr["HttpEnabled"];
                if (dr["HttpValue"] != DBNull.Value) dataCollectResult._HttpValue = (Boolean)dr["HttpValue"];
                if (dr["HttpPortEnabled"] != DBNull.Value) dataCollectResult._HttpPortEnabled = (Boolean)dr["HttpPortEnabled"];
                if (dr["HttpPortValue"] != DBNull.Value) dataCollectResult._HttpPortValue = (Int32)dr["HttpPortValue"];
                if (dr["HttpsPortEnabled"] != DBNull.Value) dataCollectResult._HttpsPortEnabled = (Boolean)dr["HttpsPortEnabled"];
                if (dr["HttpsPortValue"] != DBNull.Value) dataCollectResult._HttpsPortValue = (Int32)dr["HttpsPortValue"];
                if (dr["MandateHttpsEnabled"] != DBNull.Value) dataCollectResult._MandateHttpsEnabled = (Boolean)dr["MandateHttpsEnabled"];
                if (dr["MandateHttpsValue"] != DBNull.Value) dataCollectResult._MandateHttpsValue = (Int32)dr["MandateHttpsValue"];
                if (dr["HttpsEncryptionStrengthEnabled"] != DBNull.Value) dataCollectResult._HttpsEncryptionStrengthEnabled = (Boolean)dr["HttpsEncryptionStrengthEnabled"];
                if (dr["HttpsEncryptionStrengthValue"] != DBNull.Value) dataCollectResult._HttpsEncryptionStrengthValue = (Int32)dr["HttpsEncryptionStrengthValue"];
                if (dr["SLPEnabled"] != DBNull.Value) dataCollectResult._SLPEnabled = (Boolean)dr["SLPEnabled"];
                if (dr["SLPValue"] != DBNull.Value) dataCollectResult._SLPValue = (Boolean)dr["SLPValue"];
                if (dr["DirectoryAgentEnabled"] != DBNull.Value) dataCollectResult._DirectoryAgentEnabled = (Boolean)dr["DirectoryAgentEnabled"];
                if (dr["DirectoryAgentValue"] != DBNull.Value) dataCollectResult._DirectoryAgentValue = dr["DirectoryAgentValue"].ToString();
                if (dr["SLPPortEnabled"] != DBNull.Value) dataCollectResult._SLPPortEnabled = (Boolean)dr["SLPPortEnabled"];
                if (dr["SLPPortValue"] != DBNull.Value) dataCollectResult._SLPPortValue = (Int32)dr["SLPPortValue"];
                if (dr["Scope1Enabled"] != DBNull.Value) dataCollectResult._Scope1Enabled = (Boolean)dr["Scope1Enabled"];
                if (dr["Scope1Value"] != DBNull.Value) dataCollectResult._Scope1Value = dr["Scope1Value"].ToString();
                if (dr["Scope2Enabled"] != DBNull.Value) dataCollectResult._Scope2Enabled = (Boolean)dr["Scope2Enabled"];
                if (dr["Scope2Value"] != DBNull.Value) dataCollectResult._Scope2Value = dr["Scope2Value"].ToString();
                if (dr["Scope3Enabled"] != DBNull.Value) dataCollectResult._Scope3Enabled = (Boolean)dr["Scope3Enabled"];
                if (dr["Scope3Value"] != DBNull.Value) dataCollectResult._Scope3Value = dr["Scope3Value"].ToString();
                if (dr["MulticastEnabled"] != DBNull.Value) dataCollectResult._MulticastEnabled = (Boolean)dr["MulticastEnabled"];
                if (dr["MulticastValue"] != DBNull.Value) dataCollectResult._MulticastValue = (Boolean)dr["MulticastValue"];
                if (dr["MulticastRadiusEnabled"] != DBNull.Value) dataCollectResult._MulticastRadiusEnabled = (Boolean)dr["MulticastRadiusEnabled"];
                if (dr["MulticastRadiusValue"] != DBNull.Value) dataCollectResult._MulticastRadiusValue = (Int32)dr["MulticastRadiusValue"];
                if (dr["MulticastMTUEnabled"] != DBNull.Value) dataCollectResult._MulticastMTUEnabled = (Boolean)dr["MulticastMTUEnabled"];
                if (dr["MulticastMTUValue"] != DBNull.Value) dataCollectResult._MulticastMTUValue = (Int32)dr["MulticastMTUValue"];
                if (dr["UPnPEnabled"] != DBNull.Value) dataCollectResult._UPnPEnabled = (Boolean)dr["UPnPEnabled"];
                if (dr["UPnPValue"] != DBNull.Value) dataCollectResult._UPnPValue = (Boolean)dr["UPnPValue"];
                if (dr["CacheControlEnabled"] != DBNull.Value) dataCollectResult._CacheControlEnabled = (Boolean)dr["CacheControlEnabled"];
                if (dr["CacheControlValue"] != DBNull.Value) dataCollectResult._CacheControlValue = (Int32)dr["CacheControlValue"];
                if (dr["TimeToLiveEnabled"] != DBNull.Value) dataCollectResult._TimeToLiveEnabled = (Boolean)dr["TimeToLiveEnabled"];
                if (dr["TimeToLiveValue"] != DBNull.Value) dataCollectResult._TimeToLiveValue = (Int32)dr["TimeToLiveValue"];
                if (dr["IPv6Enabled"] != DBNull.Value) dataCollectResult._IPv6Enabled = (Boolean)dr["IPv6Enabled"];
                if (dr["IPv6Value"] != DBNull.Value) dataCollectResult._IPv6Value = (Boolean)dr["IPv6Value"];
                if (dr["DHCPIPv6PolicyEnabled"] != DBNull.Value) dataCollectResult._DHCPIPv6PolicyEnabled = (Boolean)dr["DHCPIPv6PolicyEnabled"];
                if (dr["DHCPIPv6PolicyValue"] != DBNull.Value) dataCollectResult._DHCPIPv6PolicyValue = (Int32)dr["DHCPIPv6PolicyValue"];
                if (dr["ManualAddressEnableEnabled"] != DBNull.Value) dataCollectResult._ManualAddressEnableEnabled = (Boolean)dr["ManualAddressEnableEnabled"];
                if (dr["ManualAddressEnableValue"] != DBNull.Value) dataCollectResult._ManualAddressEnableValue = (Boolean)dr["ManualAddressEnableValue"];
                if (dr["ManualAddressEnabled"] != DBNull.Value) dataCollectResult._ManualAddressEnabled = (Boolean)dr["ManualAddressEnabled"];
                if (dr["ManualAddressValue"] != DBNull.Value) dataCollectResult._ManualAddressValue = dr["ManualAddressValue"].ToString();
                if (dr["PrefixLengthEnabled"] != DBNull.Value) dataCollectResult._PrefixLengthEnabled = (Boolean)dr["PrefixLengthEnabled"];
                if (dr["PrefixLengthValue"] != DBNull.Value) dataCollectResult._PrefixLengthValue = (Int32)dr["PrefixLengthValue"];
                if (dr["IPv6DomainNameEnabled"] != DBNull.Value) dataCollectResult._IPv6DomainNameEnabled = (Boolean)dr["IPv6DomainNameEnabled"];
                if (dr["IPv6DomainNameValue"] != DBNull.Value) dataCollectResult._IPv6DomainNameValue = dr["IPv6DomainNameValue"].ToString();
                if (dr["IPv6PreferredDNSServerEnabled"] != DBNull.Value) dataCollectResult._IPv6PreferredDNSServerEnabled = (Boolean)dr["IPv6PreferredDNSServerEnabled"];
                if (dr["IPv6PreferredDNSServerValue"] != DBNull.Value) dataCollectResult._IPv6PreferredDNSServerValue = dr["IPv6PreferredDNSServerValue"].ToString();
                if (dr["IPv6AlternateDNSServer1Enabled"] != DBNull.Value) dataCollectResult._IPv6AlternateDNSServer1Enabled = (Boolean)dr["IPv6AlternateDNSServer1Enabled"];
                if (dr["IPv6AlternateDNSServer1Value"] != DBNull.Value) dataCollectResult._IPv6AlternateDNSServer1Value = dr["IPv6AlternateDNSServer1Value"].ToString();
                if (dr["IPv6AlternateDNSServer2Enabled"] != DBNull.Value) dataCollectResult._IPv6AlternateDNSServer2Enabled = (Boolean)dr["IPv6AlternateDNSServer2Enabled"];
                if (dr["IPv6AlternateDNSServer2Value"] != DBNull.Value) dataCollectResult._IPv6AlternateDNSServer2Value = dr["IPv6AlternateDNSServer2Value"].ToString();
                if (dr["IPV6DNSConnectionTimeoutEnabled"] != DBNull.Value) dataCollectResult._IPV6DNSConnectionTimeoutEnabled = (Boolean)dr["IPV6DNSConnectionTimeoutEnabled"];
                if (dr["IPV6DNSConnectionTimeoutValue"] != DBNull.Value) dataCollectResult._IPV6DNSConnectionTimeoutValue = (Int32)dr["IPV6DNSConnectionTimeoutValue"];
                if (dr["mDNSBonjourEnabled"] != DBNull.Value) dataCollectResult._mDNSBonjourEnabled = (Boolean)dr["mDNSBonjourEnabled"];
                if (dr["mDNSBonjourValue"] != DBNull.Value) dataCollectResult._mDNSBonjourValue = (Boolean)dr["mDNSBonjourValue"];
                if (dr["BonjourServiceNameEnabled"] != DBNull.Value) dataCollectResult._BonjourServiceNameEnabled = (Boolean)dr["BonjourServiceNameEnabled"];
                if (dr["BonjourServiceNameValue"] != DBNull.Value) dataCollectResult._BonjourServiceNameValue = dr["BonjourServiceNameValue"].ToString();
                if (dr["TelnetEnabled"] != DBNull.Value) dataCollectResult._TelnetEnabled = (Boolean)dr["TelnetEnabled"];
                if (dr["TelnetValue"] != DBNull.Value) dataCollectResult._TelnetValue = (Boolean)dr["TelnetValue"];
                if (dr["FtpEnabled"] != DBNull.Value) dataCollectResult._FtpEnabled = (Boolean)dr["FtpEnabled"];
                if (dr["FtpValue"] != DBNull.Value) dataCollectResult._FtpValue = (Boolean)dr["FtpValue"];
                if (dr["SelfAssignedAddressEnabled"] != DBNull.Value) dataCollectResult._SelfAssignedAddressEnabled = (Boolean)dr["SelfAssignedAddressEnabled"];
                if (dr["SelfAssignedAddressValue"] != DBNull.Value) dataCollectResult._SelfAssignedAddressValue = (Boolean)dr["SelfAssignedAddressValue"];
                if (dr["DHCPDDNSReleaseRegistrationEnabled"] != DBNull.Value) dataCollectResult._DHCPDDNSReleaseRegistrationEnabled = (Boolean)dr["DHCPDDNSReleaseRegistrationEnabled"];
                if (dr["DHCPDDNSReleaseRegistrationValue"] != DBNull.Value) dataCollectResult._DHCPDDNSReleaseRegistrationValue = (Boolean)dr["DHCPDDNSReleaseRegistrationValue"];
                if (dr["AppendDeviceDomainEnabled"] != DBNull.Value) dataCollectResult._AppendDeviceDomainEnabled = (Boolean)dr["AppendDeviceDomainEnabled"];
                // Convert.ToBoolean accepts more than a bit column. It also takes numeric values
                // (zero becomes false, anything else true) and the strings "True" or "False". This
                // column can therefore be stored as a number or as text without breaking the read,
                // unlike the (Boolean) casts around it.
                if (dr["AppendDeviceDomainValue"] != DBNull.Value) dataCollectResult._AppendDeviceDomainValue = Convert.ToBoolean(dr["AppendDeviceDomainValue"]);
                if (dr["AppendParentDomainsEnabled"] != DBNull.Value) dataCollectResult._AppendParentDomainsEnabled = (Boolean)dr["AppendParentDomainsEnabled"];
                // Convert.ToBoolean gives this column the same tolerance of numeric or
                // "True"/"False" storage as the device-domain value above.
                if (dr["AppendParentDomainsValue"] != DBNull.Value) dataCollectResult._AppendParentDomainsValue = Convert.ToBoolean(dr["AppendParentDomainsValue"]);
                if (dr["AdditionalSearchDomainsEnabled"] != DBNull.Value) dataCollectResult._AdditionalSearchDomainsEnabled = (Boolean)dr["AdditionalSearchDomainsEnabled"];
                // The three additional search domains share one Enabled flag, read on the line
                // before. Each of the three values can still be NULL on its own, in which case
                // that field keeps its default.
                if (dr["AdditionalSearchDomainValue1"] != DBNull.Value) dataCollectResult._AdditionalSearchDomainValue1 = Convert.ToString(dr["AdditionalSearchDomainValue1"]);
                if (dr["AdditionalSearchDomainValue2"] != DBNull.Value) dataCollectResult._AdditionalSearchDomainValue2 = Convert.ToString(dr["AdditionalSearchDomainValue2"]);
                if (dr["AdditionalSearchDomainValue3"] != DBNull.Value) dataCollectResult._AdditionalSearchDomainValue3 = Convert.ToString(dr["AdditionalSearchDomainValue3"]);
                if (dr["MulticastDNSEnabled"] != DBNull.Value) dataCollectResult._MulticastDNSEnabled = (Boolean)dr["MulticastDNSEnabled"];
                if (dr["MulticastDNSValue"] != DBNull.Value) dataCollectResult._MulticastDNSValue = (Boolean)dr["MulticastDNSValue"];
                if (dr["IPv6AutomaticAddressingEnabled"] != DBNull.Value) dataCollectResult._IPv6AutomaticAddressingEnabled = (Boolean)dr["IPv6AutomaticAddressingEnabled"];
                if (dr["IPv6AutomaticAddressingValue"] != DBNull.Value) dataCollectResult._IPv6AutomaticAddressingValue = (Boolean)dr["IPv6AutomaticAddressingValue"];
                if (dr["IPv6DefaultGatewayEnabled"] != DBNull.Value) dataCollectResult._IPv6DefaultGatewayEnabled = (Boolean)dr["IPv6DefaultGatewayEnabled"];
                if (dr["IPv6DefaultGatewayValue"] != DBNull.Value) dataCollectResult._IPv6DefaultGatewayValue = dr["IPv6DefaultGatewayValue"].ToString();
                if (dr["IPv6HostNameEnabled"] != DBNull.Value) dataCollectResult._IPv6HostNameEnabled = (Boolean)dr["IPv6HostNameEnabled"];
                if (dr["IPv6HostNameValue"] != DBNull.Value) dataCollectResult._IPv6HostNameValue = dr["IPv6HostNameValue"].ToString();
                if (dr["IPv6ResolutionPreferenceEnabled"] != DBNull.Value) dataCollectResult._IPv6ResolutionPreferenceEnabled = (Boolean)dr["IPv6ResolutionPreferenceEnabled"];
                if (dr["IPv6ResolutionPreferenceValue"] != DBNull.Value) dataCollectResult._IPv6ResolutionPreferenceValue = (Int32)dr["IPv6ResolutionPreferenceValue"];
                if (dr["HttpSSLEnabled"] != DBNull.Value) dataCollectResult._HttpSSLEnabled = (Boolean)dr["HttpSSLEnabled"];
                if (dr["HttpSSLValue"] != DBNull.Value) dataCollectResult._HttpSSLValue = (Boolean)dr["HttpSSLValue"];
                if (dr["HttpSSLEncryptStrengthEnabled"] != DBNull.Value) dataCollectResult._HttpSSLEncryptStrengthEnabled = (Boolean)dr["HttpSSLEncryptStrengthEnabled"];
                if (dr["HttpSSLEncryptStrengthValue"] != DBNull.Value) dataCollectResult._HttpSSLEncryptStrengthValue = (Int32)dr["HttpSSLEncryptStrengthValue"];
                if (dr["KeepAliveTimeEnabled"] != DBNull.Value) dataCollectResult._KeepAliveTimeEnabled = (Boolean)dr["KeepAliveTimeEnabled"];
                if (dr["KeepAliveTimeValue"] != DBNull.Value) dataCollectResult._KeepAliveTimeValue = (Int32)dr["KeepAliveTimeValue"];
                if (dr["BroadcastEnabled"] != DBNull.Value) dataCollectResult._BroadcastEnabled = (Boolean)dr["BroadcastEnabled"];
                if (dr["BroadcastValue"] != DBNull.Value) dataCollectResult._BroadcastValue = (Int32)dr["BroadcastValue"];
                if (dr["WifiDirectEnabled"] != DBNull.Value) dataCollectResult._WifiDirectEnabled = (Boolean)dr["WifiDirectEnabled"];
                if (dr["WifiDirectValue"] != DBNull.Value) dataCollectResult._WifiDirectValue = (Boolean)dr["WifiDirectValue"];
                if (dr["WiFiDirectIPV4AddPrefixEnabled"] != DBNull.Value) dataCollectResult._WiFiDirectIPV4AddPrefixEnabled = (Boolean)dr["WiFiDirectIPV4AddPrefixEnabled"];
                if (dr["WiFiDirectIPV4AddPrefixValue"] != DBNull.Value) dataCollectResult._WiFiDirectIPV4AddPrefixValue = dr["WiFiDirectIPV4AddPrefixValue"].ToString();
                if (dr["WifiDirectDisplayPswdEnabled"] != DBNull.Value) dataCollectResult._WifiDirectDisplayPswdEnabled = (Boolean)dr["WifiDirectDisplayPswdEnabled"];
                if (dr["WifiDirectDisplayPswdValue"] != DBNull.Value) dataCollectResult._WifiDirectDisplayPswdValue = (Boolean)dr["WifiDirectDisplayPswdValue"];
                if (dr["WirelessEnabled"] != DBNull.Value) dataCollectResult._WirelessEnabled = (Boolean)dr["WirelessEnabled"];
                if (dr["WirelessValue"] != DBNull.Value) dataCollectResult._WirelessValue = (Boolean)dr["WirelessValue"];
                if (dr["WirelessNameSSIDEnabled"] != DBNull.Value) dataCollectResult._WirelessNameSSIDEnabled = (Boolean)dr["WirelessNameSSIDEnabled"];
                if (dr["WirelessNameSSIDValue"] != DBNull.Value) dataCollectResult._WirelessNameSSIDValue = Convert.ToString(dr["WirelessNameSSIDValue"]);
                if (dr["WirelessNetworkBandEnabled"] != DBNull.Value) dataCollectResult._WirelessNetworkBandEnabled = (Boolean)dr["WirelessNetworkBandEnabled"];
                if (dr["WirelessNetworkBandValue"] != DBNull.Value) dataCollectResult._WirelessNetworkBandValue = (Int32)dr["WirelessNetworkBandValue"];
                // Here the Value column is read before its Enabled flag. Each assignment stands
                // alone, so the order of these two lines has no effect on the result.
                if (dr["WirelessNetworkTypeValue"] != DBNull.Value) dataCollectResult._WirelessNetworkTypeValue = (Int32)dr["WirelessNetworkTypeValue"];
                if (dr["WirelessNetworkTypeEnabled"] != DBNull.Value) dataCollectResult._WirelessNetworkTypeEnabled = (Boolean)dr["WirelessNetworkTypeEnabled"];
                if (dr["EthernetRatedSpeedEnabled"] != DBNull.Value) dataCollectResult._EthernetRatedSpeedEnabled = (Boolean)dr["EthernetRatedSpeedEnabled"];
                if (dr["EthernetRatedSpeedValue"] != DBNull.Value) dataCollectResult._EthernetRatedSpeedValue = (Int32)dr["EthernetRatedSpeedValue"];
                if (dr["WirelessSecurityModeEnabled"] != DBNull.Value) dataCollectResult._WirelessSecurityModeEnabled = (Boolean)dr["WirelessSecurityModeEnabled"];
                if (dr["WirelessSecurityModeValue"] != DBNull.Value) dataCollectResult._WirelessSecurityModeValue = (Int32)dr["WirelessSecurityModeValue"];
                // These reads repeat the security-mode and WEP columns already read above, with
                // the same columns going into the same fields. They leave the result unchanged,
                // but each still needs the column to be present.
                if (dr["WirelessSecurityModeEnabled"] != DBNull.Value) dataCollectResult._WirelessSecurityModeEnabled = (Boolean)dr["WirelessSecurityModeEnabled"];
                if (dr["WirelessSecurityModeValue"] != DBNull.Value) dataCollectResult._WirelessSecurityModeValue = (Int32)dr["WirelessSecurityModeValue"];
                if (dr["WEPSettingsEnabled"] != DBNull.Value) dataCollectResult._WEPSettingsEnabled = (Boolean)dr["WEPSettingsEnabled"];
                if (dr["WEPSettingsValue"] != DBNull.Value) dataCollectResult._WEPSettingsValue = (Int32)dr["WEPSettingsValue"];
                if (dr["WirelessSecurityModeEnabled"] != DBNull.Value) dataCollectResult._WirelessSecurityModeEnabled = (Boolean)dr["WirelessSecurityModeEnabled"];
                if (dr["WirelessSecurityModeValue"] != DBNull.Value) dataCollectResult._WirelessSecurityModeValue = (Int32)dr["WirelessSecurityModeValue"];
                if (dr["WEPSettingsEnabled"] != DBNull.Value) dataCollectResult._WEPSettingsEnabled = (Boolean)dr["WEPSettingsEnabled"];
                if (dr["WEPSettingsValue"] != DBNull.Value) dataCollectResult._WEPSettingsValue = (Int32)dr["WEPSettingsValue"];
                if (dr["WEPStringTypeEnabled"] != DBNull.Value) dataCollectResult._WEPStringTypeEnabled = (Boolean)dr["WEPStringTypeEnabled"];
                if (dr["WEPStringTypeValue"] != DBNull.Value) dataCollectResult._WEPStringTypeValue = (Int32)dr["WEPStringTypeValue"];
                if (dr["WEPKeyEnabled"] != DBNull.Value) dataCollectResult._WEPKeyEnabled = (Boolean)dr["WEPKeyEnabled"];
                if (dr["WEPKeyValue"] != DBNull.Value) dataCollectResult._WEPKeyValue = dr["WEPKeyValue"].ToString();
                if (dr["WPAEncryptionAlgorithmEnabled"] != DBNull.Value) dataCollectResult._WPAEncryptionAlgorithmEnabled = (Boolean)dr["WPAEncryptionAlgorithmEnabled"];
                if (dr["WPAEncryptionAlgorithmValue"] != DBNull.Value) dataCollectResult._WPAEncryptionAlgorithmValue = (Int32)dr["WPAEncryptionAlgorithmValue"];
                if (dr["WPAPasscodeEnabled"] != DBNull.Value) dataCollectResult._WPAPasscodeEnabled = (Boolean)dr["WPAPasscodeEnabled"];
                if (dr["WPAPasscodeValue"] != DBNull.Value) dataCollectResult._WPAPasscodeValue = dr["WPAPasscodeValue"].ToString();
                if (dr["WPAWPA22AuthMethodEnabled"] != DBNull.Value) dataCollectResult._WPAWPA22AuthMethodEnabled = (Boolean)dr["WPAWPA22AuthMethodEnabled"];
                if (dr["WPAWPA22AuthMethodValue"] != DBNull.Value) dataCollectResult._WPAWPA22AuthMethodValue = (Int32)dr["WPAWPA22AuthMethodValue"];
                // This pair is assigned through properties, not backing fields. Any logic in those
                // setters runs during loading, which the field assignments elsewhere bypass.
                if (dr["WPAWPA2ServerValidationEnabled"] != DBNull.Value) dataCollectResult.WPAWPA2ServerValidationEnabled = (Boolean)dr["WPAWPA2ServerValidationEnabled"];
                if (dr["WPAWPA2ServerValidationValue"] != DBNull.Value) dataCollectResult.WPAWPA2ServerValidationValue = dr["WPAWPA2ServerValidationValue"].ToString();
                if (dr["WPAWPA2EAPIdentityEnabled"] != DBNull.Value) dataCollectResult._WPAWPA2EAPIdentityEnabled = (Boolean)dr["WPAWPA2EAPIdentityEnabled"];
                if (dr["WPAWPA2EAPIdentityValue"] != DBNull.Value) dataCollectResult._WPAWPA2EAPIdentityValue = dr["WPAWPA2EAPIdentityValue"].ToString();
                if (dr["WPAWPA2EAPLoginNameEnabled"] != DBNull.Value) dataCollectResult._WPAWPA2EAPLoginNameEnabled = (Boolean)dr["WPAWPA2EAPLoginNameEnabled"];
                if (dr["WPAWPA2EAPLoginNameValue"] != DBNull.Value) dataCollectResult._WPAWPA2EAPLoginNameValue = dr["WPAWPA2EAPLoginNameValue"].ToString();
                if (dr["WPAWPA2EAPPasswordEnabled"] != DBNull.Value) dataCollectResult._WPAWPA2EAPPasswordEnabled = (Boolean)dr["WPAWPA2EAPPasswordEnabled"];
                // The WPAWPA2EAPPasswordValue column goes into the _WPAWPA2EAPMagicWordValue
                // field. A rename on either side must keep this mapping in step.
                if (dr["WPAWPA2EAPPasswordValue"] != DBNull.Value) dataCollectResult._WPAWPA2EAPMagicWordValue = dr["WPAWPA2EAPPasswordValue"].ToString();
                // The column names use DeviceCertification, while the properties use
                // EnterpriseDeviceCertificate. The values are assigned through property setters,
                // as with the server-validation pair.
                if (dr["WPAWPA2DeviceCertificationEnabled"] != DBNull.Value) dataCollectResult.WPAWPA2EnterpriseDeviceCertificateEnabled = (Boolean)dr["WPAWPA2DeviceCertificationEnabled"];
                if (dr["WPAWPA2DeviceCertificationValue"] != DBNull.Value) dataCollectResult.WPAWPA2EnterpriseDeviceCertificateValue = dr["WPAWPA2DeviceCertificationValue"].ToString();
                // The object is returned even if every column was NULL. In that case it holds only
                // constructor defaults, including a default IPNetworkID when that column is empty.
                return dataCollectResult;
            }
        }
    }
}
