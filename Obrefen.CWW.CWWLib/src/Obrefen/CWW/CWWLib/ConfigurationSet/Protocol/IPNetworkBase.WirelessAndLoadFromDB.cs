#pragma warning disable 1591

namespace Obrefen.CWW.CWWLib.ConfigurationSet.Protocol
{

	[System.Xml.Serialization.XmlRootAttribute("IPNetworkBase")]
	[System.Runtime.Serialization.DataContractAttribute(Name = "_DataIPNetworkBase")]
	[System.Serializable()]
	public partial class IPNetworkBase : ConfigSetBase, IIPNetworkBase
	{
		#region WPSNameValue

		/// <summary>
		/// Each property carries both a DataMember and an XmlAttribute, so the same value goes out
		/// through the data contract and as an XML attribute. Renaming a property changes both wire
		/// names.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute]
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public virtual System.String WPSNameValue
		{
			get {
				return _WPSNameValue;
			}
			set {
				// Setters follow one rule. _Changed only ever becomes true here; a setter never
				// clears it, so one real change stays recorded even if the old value is set back
				// later. The value must not be null, because Equals is called on it.
				_Changed = _Changed || !value.Equals(_WPSNameValue);
				_WPSNameValue = value;
			}
		}

		#endregion


		#region EthernetRatedSpeedEnabled

		[System.Runtime.Serialization.DataMemberAttribute]
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public virtual bool EthernetRatedSpeedEnabled
		{
			get {
				return _EthernetRatedSpeedEnabled;
			}
			set {
				// For value types the Equals call boxes the stored value and compares by value, so
				// setting the same bool again leaves _Changed as it was.
				_Changed = _Changed || !value.Equals(_EthernetRatedSpeedEnabled);
				_EthernetRatedSpeedEnabled = value;
			}
		}

		#endregion

		#region EthernetRatedSpeedValue

		[System.Runtime.Serialization.DataMemberAttribute]
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public virtual int EthernetRatedSpeedValue
		{
			get {
				return _EthernetRatedSpeedValue;
			}
			set {
				// The speed is kept as a plain int. Any value is accepted and only a different
				// number marks the set as changed.
				_Changed = _Changed || !value.Equals(_EthernetRatedSpeedValue);
				_EthernetRatedSpeedValue = value;
			}
		}
		#endregion


		#region WirelessSecurityModeEnabled

		[System.Runtime.Serialization.DataMemberAttribute]
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public virtual bool WirelessSecurityModeEnabled
		{
			get {
				return _WirelessSecurityModeEnabled;
			}
			set {
				_Changed = _Changed || !value.Equals(_WirelessSecurityModeEnabled);
				_WirelessSecurityModeEnabled = value;
			}
		}

		#endregion

		#region WirelessSecurityModeValue

		[System.Runtime.Serialization.DataMemberAttribute]
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public virtual int WirelessSecurityModeValue
		{
			get {
				return _WirelessSecurityModeValue;
			}
			set {
				// The security mode is stored as a raw int code with no range check in this
				// setter.
				_Changed = _Changed || !value.Equals(_WirelessSecurityModeValue);
				_WirelessSecurityModeValue = value;
			}
		}
		#endregion


		#region WEPSettingsEnabled

		[System.Runtime.Serialization.DataMemberAttribute]
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public virtual bool WEPSettingsEnabled
		{
			get {
				return _WEPSettingsEnabled;
			}
			set {
				_Changed = _Changed || !value.Equals(_WEPSettingsEnabled);
				_WEPSettingsEnabled = value;
			}
		}

		#endregion

		#region WEPSettingsValue

		[System.Runtime.Serialization.DataMemberAttribute]
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public virtual int WEPSettingsValue
		{
			get {
				return _WEPSettingsValue;
			}
			set {
				_Changed = _Changed || !value.Equals(_WEPSettingsValue);
				_WEPSettingsValue = value;
			}
		}
		#endregion


		#region WEPStringTypeEnabled

		[System.Runtime.Serialization.DataMemberAttribute]
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public virtual bool WEPStringTypeEnabled
		{
			get {
				return _WEPStringTypeEnabled;
			}
			set {
				_Changed = _Changed || !value.Equals(_WEPStringTypeEnabled);
				_WEPStringTypeEnabled = value;
			}
		}

		#endregion

		#region WEPStringTypeValue

		[System.Runtime.Serialization.DataMemberAttribute]
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public virtual int WEPStringTypeValue
		{
			get {
				return _WEPStringTypeValue;
			}
			set {
				_Changed = _Changed || !value.Equals(_WEPStringTypeValue);
				_WEPStringTypeValue = value;
			}
		}
		#endregion


		#region WEPKeyEnabled

		[System.Runtime.Serialization.DataMemberAttribute]
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public virtual bool WEPKeyEnabled {
			get {
				return _WEPKeyEnabled;
			}
			set {
				_Changed = _Changed || !value.Equals(_WEPKeyEnabled);
				_WEPKeyEnabled = value;
			}
		}
		/// <summary>
		/// Read-only; nothing in this class sets it, and it is not a data member, so it is not
		/// carried by either serializer.
		/// </summary>
		public virtual bool WEPKeySupported {
			get {
				return _WEPKeySupported;
			}
		}

		#endregion


		#region WPAPasscodeSupported
		/// <summary>
		/// Read-only and not serialized, like WEPKeySupported.
		/// </summary>
		public virtual bool WPAPasscodeSupported {
			get {
				return _WPAPasscodeSupported;
			}
		}
		#endregion


		#region WPAWPA2EAPPasswordSupported
		/// <summary>
		/// Read-only and not serialized, like WEPKeySupported.
		/// </summary>
		public virtual bool WPAWPA2EAPPasswordSupported {
			get {
				return _WPAWPA2EAPPasswordSupported;
			}
		}
		#endregion




		#region WEPKeyValue

		[System.Runtime.Serialization.DataMemberAttribute]
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public virtual System.String WEPKeyValue {
			get {
				return _WEPKeyValue;
			}
			set {
				// The WEP key is stored as given, unlike the WPA passcode and the EAP password,
				// which are encrypted on set. A null key is not allowed, because Equals is called
				// on it.
				_Changed = _Changed || !value.Equals(_WEPKeyValue);
				_WEPKeyValue = value;
			}
		}
		#endregion


		#region WPAEncryptionAlgorithmEnabled

		[System.Runtime.Serialization.DataMemberAttribute]
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public virtual bool WPAEncryptionAlgorithmEnabled
		{
			get {
				return _WPAEncryptionAlgorithmEnabled;
			}
			set {
				_Changed = _Changed || !value.Equals(_WPAEncryptionAlgorithmEnabled);
				_WPAEncryptionAlgorithmEnabled = value;
			}
		}

		#endregion

		#region WPAEncryptionAlgorithmValue

		[System.Runtime.Serialization.DataMemberAttribute]
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public virtual int WPAEncryptionAlgorithmValue
		{
			get {
				return _WPAEncryptionAlgorithmValue;
			}
			set {
				_Changed = _Changed || !value.Equals(_WPAEncryptionAlgorithmValue);
				_WPAEncryptionAlgorithmValue = value;
			}
		}
		#endregion


		#region WPAPasscodeEnabled

		[System.Runtime.Serialization.DataMemberAttribute]
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public virtual bool WPAPasscodeEnabled
		{
			get {
				return _WPAPasscodeEnabled;
			}
			set {
				_Changed = _Changed || !value.Equals(_WPAPasscodeEnabled);
				_WPAPasscodeEnabled = value;
			}
		}
		#endregion


		#region WPAPasscodeValue

		[System.Runtime.Serialization.DataMemberAttribute]
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public virtual System.String WPAPasscodeValue
		{
			get {
				// Returns the encrypted form, never the plain passcode, because the setter stores
				// only what encryptString returns.
				return _WPAPasscodeValue;
			}
			set {
				// An empty string or the placeholder leaves the stored passcode as it is, so a
				// form that shows the placeholder and posts it back does not overwrite or mark the
				// secret as changed. Any other value, including whitespace only, is encrypted
				// first and kept only in encrypted form.
				if (value != "" && value != PwPlaceholder) {
					string encrypted = Crypt.encryptString(value);
					// The change check compares ciphertext with ciphertext, since the field never
					// holds the plain passcode. A call with the same passcode counts as a change
					// if encryptString gives different output for equal input.
					_Changed = _Changed || !encrypted.Equals(_WPAPasscodeValue);
					_WPAPasscodeValue = encrypted;
				}
			}
		}
		#endregion




		#region WPAWPA22AuthMethodEnabled

		[System.Runtime.Serialization.DataMemberAttribute]
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public virtual bool WPAWPA22AuthMethodEnabled {
			get {
				return _WPAWPA22AuthMethodEnabled;
			}
			set {
				_Changed = _Changed || !value.Equals(_WPAWPA22AuthMethodEnabled);
				_WPAWPA22AuthMethodEnabled = value;
			}
		}
		#endregion


		#region WPAWPA22AuthMethodValue

		[System.Runtime.Serialization.DataMemberAttribute]
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public virtual int WPAWPA22AuthMethodValue
		{
			get {
				return _WPAWPA22AuthMethodValue;
			}
			set {
				_Changed = _Changed || !value.Equals(_WPAWPA22AuthMethodValue);
				_WPAWPA22AuthMethodValue = value;
			}
		}
		#endregion


		#region WPAWPA2ServerValidationEnabled

		[System.Runtime.Serialization.DataMemberAttribute]
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public virtual bool WPAWPA2ServerValidationEnabled
		{
			get {
				return _WPAWPA2ServerValidationEnabled;
			}
			set {
				_Changed = _Changed || !value.Equals(_WPAWPA2ServerValidationEnabled);
				_WPAWPA2ServerValidationEnabled = value;
			}
		}
		#endregion


		#region WPAWPA2ServerValidationValue

		[System.Runtime.Serialization.DataMemberAttribute]
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public virtual System.String WPAWPA2ServerValidationValue
		{
			get {
				return _WPAWPA2ServerValidationValue;
			}
			set {
				// Stored as given. Setting null throws from the Equals call before the field is
				// changed.
				_Changed = _Changed || !value.Equals(_WPAWPA2ServerValidationValue);
				_WPAWPA2ServerValidationValue = value;
			}
		}
		#endregion


		#region WPAWPA2EAPIdentityEnabled

		[System.Runtime.Serialization.DataMemberAttribute]
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public virtual bool WPAWPA2EAPIdentityEnabled
		{
			get {
				return _WPAWPA2EAPIdentityEnabled;
			}
			set {
				_Changed = _Changed || !value.Equals(_WPAWPA2EAPIdentityEnabled);
				_WPAWPA2EAPIdentityEnabled = value;
			}
		}
		#endregion


		#region WPAWPA2EAPIdentityValue

		[System.Runtime.Serialization.DataMemberAttribute]
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public virtual System.String WPAWPA2EAPIdentityValue
		{
			get {
				return _WPAWPA2EAPIdentityValue;
			}
			set {
				// Stored as given. Null input throws before the field is changed.
				_Changed = _Changed || !value.Equals(_WPAWPA2EAPIdentityValue);
				_WPAWPA2EAPIdentityValue = value;
			}
		}
		#endregion


		#region WPAWPA2EAPLoginNameEnabled

		[System.Runtime.Serialization.DataMemberAttribute]
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public virtual bool WPAWPA2EAPLoginNameEnabled
		{
			get {
				return _WPAWPA2EAPLoginNameEnabled;
			}
			set {
				_Changed = _Changed || !value.Equals(_WPAWPA2EAPLoginNameEnabled);
				_WPAWPA2EAPLoginNameEnabled = value;
			}
		}
		#endregion


		#region WPAWPA2EAPLoginNameValue

		[System.Runtime.Serialization.DataMemberAttribute]
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public virtual System.String WPAWPA2EAPLoginNameValue
		{
			get {
				return _WPAWPA2EAPLoginNameValue;
			}
			set {
				// Stored as given. Null input throws before the field is changed.
				_Changed = _Changed || !value.Equals(_WPAWPA2EAPLoginNameValue);
				_WPAWPA2EAPLoginNameValue = value;
			}
		}
		#endregion


		#region WPAWPA2EAPPasswordEnabled

		[System.Runtime.Serialization.DataMemberAttribute]
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public virtual bool WPAWPA2EAPPasswordEnabled
		{
			get {
				return _WPAWPA2EAPPasswordEnabled;
			}
			set {
				_Changed = _Changed || !value.Equals(_WPAWPA2EAPPasswordEnabled);
				_WPAWPA2EAPPasswordEnabled = value;
			}
		}	
		#endregion


		#region WPAWPA2EAPPasswordValue

		[System.Runtime.Serialization.DataMemberAttribute]
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public virtual System.String WPAWPA2EAPMagicWordValue
		{
			get {
				// Returns the encrypted form that the setter stored.
				return _WPAWPA2EAPMagicWordValue;
			}
			set {
				// Unlike the WPA passcode setter, this one also skips null and whitespace-only
				// input, so a blank form field or the placeholder keeps the stored password. Only
				// other values are encrypted and stored.
				if (!string.IsNullOrWhiteSpace(value) && value != PwPlaceholder)
				{
					string encrypted = Crypt.encryptString(value);
					// Compares the new ciphertext with the stored ciphertext, since the plain
					// password is never kept.
					_Changed = _Changed || !encrypted.Equals(_WPAWPA2EAPMagicWordValue);
					_WPAWPA2EAPMagicWordValue = encrypted;
				}
			}
		}
		#endregion


		#region WPAWPA2EnterpriseDeviceCertificateEnabled

		[System.Runtime.Serialization.DataMemberAttribute]
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public virtual bool WPAWPA2EnterpriseDeviceCertificateEnabled
		{
			get {
				return _WPAWPA2EnterpriseDeviceCertificateEnabled;
			}
			set {
				_Changed = _Changed || !value.Equals(_WPAWPA2EnterpriseDeviceCertificateEnabled);
				_WPAWPA2EnterpriseDeviceCertificateEnabled = value;
			}
		}	
		#endregion


		#region WPAWPA2EnterpriseDeviceCertificateValue

		[System.Runtime.Serialization.DataMemberAttribute]
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public virtual System.String WPAWPA2EnterpriseDeviceCertificateValue
		{
			get {
				return _WPAWPA2EnterpriseDeviceCertificateValue;
			}
			set {
				// Stored as given. Null input throws before the field is changed.
				_Changed = _Changed || !value.Equals(_WPAWPA2EnterpriseDeviceCertificateValue);
				_WPAWPA2EnterpriseDeviceCertificateValue = value;
			}
		}
		#endregion

		/// <summary>
		/// Reloads every field from the stored policy by writing the backing fields directly. This
		/// skips the setters, so no change is flagged and stored secrets are copied as they are
		/// instead of being encrypted again. Writing through the properties would encrypt the
		/// stored ciphertext a second time and set _Changed.
		/// </summary>
		protected virtual void LoadFromDB()
		{
			IPNetworkBase d = null;
			// A positive PolicyID takes precedence, and the lookup falls back to _IPNetworkID only
			// when PolicyID is zero or negative.
			if ( PolicyID > 0 )
				d = GetByIdentity(PolicyID);
			else
				d = GetByIdentity(_IPNetworkID);

		// IsNew and IPNetworkID are copied as well, so after the load this object refers to the
		// record that was actually found, even when the lookup went by PolicyID.
		_IsNew = d.IsNew;
		_IPNetworkID = d.IPNetworkID;
		_TCPIPEnabled = d.TCPIPEnabled;
		_TCPIPValue = d.TCPIPValue;
		_SourceEnabled = d.SourceEnabled;
		_SourceValue = d.SourceValue;
		_SubnetMaskEnabled = d.SubnetMaskEnabled;
		_SubnetMaskValue = d.SubnetMaskValue;
		_IPDefaultGatewayEnabled = d.IPDefaultGatewayEnabled;
		_IPV4ShowHideEnabled = d.IPV4ShowHideEnabled;
		_IPV4ShowHideValue = d.IPV4ShowHideValue;
		_IPDefaultGatewayValue = d.IPDefaultGatewayValue;
		_DNSDomainNameEnabled = d.DNSDomainNameEnabled;
		_DNSDomainNameValue = d.DNSDomainNameValue;
		_HostNameEnabled = d.HostNameEnabled;
		_HostNameValue = d.HostNameValue;
		_ModifierValue = d.ModifierValue;
		_DNSDynamicRegistrationEnabled = d.DNSDynamicRegistrationEnabled;
		_DNSDynamicRegistrationValue = d.DNSDynamicRegistrationValue;
		_DNSHostNameEnabled = d.DNSHostNameEnabled;
		_DNSHostNameValue = d.DNSHostNameValue;
		_PreferredDNSServerEnabled = d.PreferredDNSServerEnabled;
		_PreferredDNSServerValue = d.PreferredDNSServerValue;
		_AlternateDNSServer1Enabled = d.AlternateDNSServer1Enabled;
		_AlternateDNSServer1Value = d.AlternateDNSServer1Value;
		_AlternateDNSServer2Enabled = d.AlternateDNSServer2Enabled;
		_AlternateDNSServer2Value = d.AlternateDNSServer2Value;
		// These two timeout fields and _KeepAliveTimeValue below are read from the loaded object's
		// backing fields instead of its properties. That is possible because both objects are of
		// the same class.
		_IPV4DNSConnectionTimeoutEnabled = d._IPV4DNSConnectionTimeoutEnabled; 
		_IPV4DNSConnectionTimeoutValue = d._IPV4DNSConnectionTimeoutValue;
		_HttpEnabled = d.HttpEnabled;
		_HttpValue = d.HttpValue;
		_HttpPortEnabled = d.HttpPortEnabled;
		_HttpPortValue = d.HttpPortValue;
		_HttpsPortEnabled = d.HttpsPortEnabled;
		_HttpsPortValue = d.HttpsPortValue;
		_MandateHttpsEnabled = d.MandateHttpsEnabled;
		_MandateHttpsValue = d.MandateHttpsValue;
		_HttpsEncryptionStrengthEnabled = d.HttpsEncryptionStrengthEnabled;
		_HttpsEncryptionStrengthValue = d.HttpsEncryptionStrengthValue;
		_SLPEnabled = d.SLPEnabled;
		_SLPValue = d.SLPValue;
		_DirectoryAgentEnabled = d.DirectoryAgentEnabled;
		_DirectoryAgentValue = d.DirectoryAgentValue;
		_SLPPortEnabled = d.SLPPortEnabled;
		_SLPPortValue = d.SLPPortValue;
		_Scope1Enabled = d.Scope1Enabled;
		_Scope1Value = d.Scope1Value;
		_Scope2Enabled = d.Scope2Enabled;
		_Scope2Value = d.Scope2Value;
		_Scope3Enabled = d.Scope3Enabled;
		_Scope3Value = d.Scope3Value;
		_MulticastEnabled = d.MulticastEnabled;
		_MulticastValue = d.MulticastValue;
		_MulticastRadiusEnabled = d.MulticastRadiusEnabled;
		_MulticastRadiusValue = d.MulticastRadiusValue;
		_MulticastMTUEnabled = d.MulticastMTUEnabled;
		_MulticastMTUValue = d.MulticastMTUValue;
		_UPnPEnabled = d.UPnPEnabled;
		_UPnPValue = d.UPnPValue;
		_CacheControlEnabled = d.CacheControlEnabled;
		_CacheControlValue = d.CacheControlValue;
		_TimeToLiveEnabled = d.TimeToLiveEnabled;
		_TimeToLiveValue = d.TimeToLiveValue;
		_IPv6Enabled = d.IPv6Enabled;
		_IPv6Value = d.IPv6Value;
		_DHCPIPv6PolicyEnabled = d.DHCPIPv6PolicyEnabled;
		_DHCPIPv6PolicyValue = d.DHCPIPv6PolicyValue;
		_ManualAddressEnableEnabled = d.ManualAddressEnableEnabled;
		_ManualAddressEnableValue = d.ManualAddressEnableValue;
		_ManualAddressEnabled = d.ManualAddressEnabled;
		_ManualAddressValue = d.ManualAddressValue;
		_PrefixLengthEnabled = d.PrefixLengthEnabled;
		_PrefixLengthValue = d.PrefixLengthValue;
		_IPv6DomainNameEnabled = d.IPv6DomainNameEnabled;
		_IPv6DomainNameValue = d.IPv6DomainNameValue;
		_IPv6PreferredDNSServerEnabled = d.IPv6PreferredDNSServerEnabled;
		_IPv6PreferredDNSServerValue = d.IPv6PreferredDNSServerValue;
		_IPv6AlternateDNSServer1Enabled = d.IPv6AlternateDNSServer1Enabled;
		_IPv6AlternateDNSServer1Value = d.IPv6AlternateDNSServer1Value;
		_IPv6AlternateDNSServer2Enabled = d.IPv6AlternateDNSServer2Enabled;
		_IPv6AlternateDNSServer2Value = d.IPv6AlternateDNSServer2Value;
		_IPV6DNSConnectionTimeoutEnabled = d._IPV6DNSConnectionTimeoutEnabled; 
		_IPV6DNSConnectionTimeoutValue = d._IPV6DNSConnectionTimeoutValue;
		_mDNSBonjourEnabled = d.mDNSBonjourEnabled;
		_mDNSBonjourValue = d.mDNSBonjourValue;
		_BonjourServiceNameEnabled = d.BonjourServiceNameEnabled;
		_BonjourServiceNameValue = d.BonjourServiceNameValue;
		_TelnetEnabled = d.TelnetEnabled;
		_TelnetValue = d.TelnetValue;
		_FtpEnabled = d.FtpEnabled;
		_FtpValue = d.FtpValue;
		_SelfAssignedAddressEnabled = d.SelfAssignedAddressEnabled;
		_SelfAssignedAddressValue = d.SelfAssignedAddressValue;
		_DHCPDDNSReleaseRegistrationEnabled = d.DHCPDDNSReleaseRegistrationEnabled;
		_DHCPDDNSReleaseRegistrationValue = d.DHCPDDNSReleaseRegistrationValue;
		_AppendDeviceDomainEnabled = d.AppendDeviceDomainEnabled;
		_AppendDeviceDomainValue = d.AppendDeviceDomainValue;
		_AppendParentDomainsEnabled = d.AppendParentDomainsEnabled;
		_AppendParentDomainsValue = d.AppendParentDomainsValue;
		_AdditionalSearchDomainsEnabled = d.AdditionalSearchDomainsEnabled;
		_AdditionalSearchDomainValue1 = d.AdditionalSearchDomainValue1;
		_AdditionalSearchDomainValue2 = d.AdditionalSearchDomainValue2;
		_AdditionalSearchDomainValue3 = d.AdditionalSearchDomainValue3;
		_MulticastDNSEnabled = d.MulticastDNSEnabled;
		_MulticastDNSValue = d.MulticastDNSValue;
		_IPv6AutomaticAddressingEnabled = d.IPv6AutomaticAddressingEnabled;
		_IPv6AutomaticAddressingValue = d.IPv6AutomaticAddressingValue;
		_IPv6DefaultGatewayEnabled = d.IPv6DefaultGatewayEnabled;
		_IPv6DefaultGatewayValue = d.IPv6DefaultGatewayValue;
		_IPv6HostNameEnabled = d.IPv6HostNameEnabled;
		_IPv6HostNameValue = d.IPv6HostNameValue;
		_IPv6ResolutionPreferenceEnabled = d.IPv6ResolutionPreferenceEnabled;
		_IPv6ResolutionPreferenceValue = d.IPv6ResolutionPreferenceValue;
		_HttpSSLEnabled = d.HttpSSLEnabled;
		_HttpSSLValue = d.HttpSSLValue;
		_HttpSSLEncryptStrengthEnabled = d.HttpSSLEncryptStrengthEnabled;
		_HttpSSLEncryptStrengthValue = d.HttpSSLEncryptStrengthValue;
		_KeepAliveTimeEnabled = d.KeepAliveTimeEnabled;
		_KeepAliveTimeValue = d._KeepAliveTimeValue;
		_BroadcastEnabled = d.BroadcastEnabled;
		_BroadcastValue = d.BroadcastValue;
		_WifiDirectEnabled = d.WifiDirectEnabled;
		_WifiDirectValue = d.WifiDirectValue;
		_WiFiDirectIPV4AddPrefixEnabled = d.WiFiDirectIPV4AddPrefixEnabled;
		_WiFiDirectIPV4AddPrefixValue = d.WiFiDirectIPV4AddPrefixValue;
		_WifiDirectDisplayPswdEnabled = d.WifiDirectDisplayPswdEnabled;
		_WifiDirectDisplayPswdValue = d.WifiDirectDisplayPswdValue;
		_WirelessEnabled = d.WirelessEnabled;
		_WirelessValue = d.WirelessValue;
		_WirelessNameSSIDEnabled = d.WirelessNameSSIDEnabled;
		_WirelessNameSSIDValue = d.WirelessNameSSIDValue;
		_WirelessNetworkBandEnabled = d.WirelessNetworkBandEnabled;
		_WirelessNetworkBandValue = d.WirelessNetworkBandValue;
		_WirelessNetworkTypeEnabled = d.WirelessNetworkTypeEnabled;
		_WirelessNetworkTypeValue = d.WirelessNetworkTypeValue;
		_EthernetRatedSpeedEnabled = d.EthernetRatedSpeedEnabled;
		_EthernetRatedSpeedValue = d.EthernetRatedSpeedValue;
		_WirelessSecurityModeEnabled = d.WirelessSecurityModeEnabled;
		_WirelessSecurityModeValue = d.WirelessSecurityModeValue;
		_WEPSettingsEnabled = d.WEPSettingsEnabled;
		_WEPSettingsValue = d.WEPSettingsValue;
		_WEPStringTypeEnabled = d.WEPStringTypeEnabled;
		_WEPStringTypeValue = d.WEPStringTypeValue;
		_WEPKeyEnabled = d.WEPKeyEnabled;
		_WEPKeyValue = d.WEPKeyValue;
		_WPAEncryptionAlgorithmEnabled = d.WPAEncryptionAlgorithmEnabled;
		_WPAEncryptionAlgorithmValue = d.WPAEncryptionAlgorithmValue;
		_WPAPasscodeEnabled = d.WPAPasscodeEnabled;
		// The stored passcode is already encrypted. Assigning the field keeps it as it is, while
		// the property setter would encrypt it again.
		_WPAPasscodeValue = d.WPAPasscodeValue;
		_WPAWPA22AuthMethodEnabled = d.WPAWPA22AuthMethodEnabled;
		_WPAWPA22AuthMethodValue = d.WPAWPA22AuthMethodValue;
		_WPAWPA2ServerValidationEnabled = d.WPAWPA2ServerValidationEnabled;
		_WPAWPA2ServerValidationValue = d.WPAWPA2ServerValidationValue;
		_WPAWPA2EAPIdentityEnabled = d.WPAWPA2EAPIdentityEnabled;
		_WPAWPA2EAPIdentityValue = d.WPAWPA2EAPIdentityValue;
		_WPAWPA2EAPLoginNameEnabled = d.WPAWPA2EAPLoginNameEnabled;
		_WPAWPA2EAPLoginNameValue = d.WPAWPA2EAPLoginNameValue;
		_WPAWPA2EAPPasswordEnabled = d.WPAWPA2EAPPasswordEnabled;
		// Same as the WPA passcode: the value is already encrypted and is copied into the field
		// without passing through the setter.
		_WPAWPA2EAPMagicWordValue = d.WPAWPA2EAPMagicWordValue;
		_WPAWPA2EnterpriseDeviceCertificateEnabled = d.WPAWPA2EnterpriseDeviceCertificateEnabled;
		_WPAWPA2EnterpriseDeviceCertificateValue = d.WPAWPA2EnterpriseDeviceCertificateValue;
		_WPSNameEnabled = d.WPSNameEnabled;
		_WPSNameValue = d.WPSNameValue;
			
		}
	}
}
