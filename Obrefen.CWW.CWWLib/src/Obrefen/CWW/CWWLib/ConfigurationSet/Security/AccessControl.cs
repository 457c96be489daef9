using System;
using System.Xml.Serialization;
using Obrefen.CWW.Discovery.ConfigSet;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.Security
{
	/// <summary>
	/// AccessControl settings read from a printer's security services and applied back through
	/// SecurityManager.
	/// </summary>
	[Serializable()]
	[System.Xml.Serialization.XmlInclude(typeof(AccessControl))]
	public class AccessControl : AccessControlBase
	{
		private SecurityService _SecurityService;
		private bool _CodewordSupported = false;
		public bool CodewordSupported
		{
			get { return _CodewordSupported; }
			set { _CodewordSupported = value; }
		}
		public override string CodewordValue
		{
			get
			{
				return _CodewordValue;
			}
			set
			{
				// Empty input and the placeholder shown in place of a stored password leave the
				// stored secret untouched, so redisplaying a form does not overwrite it. The field
				// holds ciphertext, and the getter returns that ciphertext.
				if (value != "" && value != PwPlaceholder)
				{
					string temp = Crypt.encryptString(value);
					// Change detection compares ciphertexts, so this marks a change only when the
					// encrypted form differs.
					_Changed = _Changed ? _Changed : !temp.Equals(_CodewordValue);
					_CodewordValue = temp;
				}
			}
		}

		public override string SharedSecretValue
		{
			get
			{
				return _SharedSecretValue;
			}
			set
			{
				if (value != "" && value != PwPlaceholder)
				{
					string temp = Crypt.encryptString(value);
					_Changed = _Changed ? _Changed : !temp.Equals(_SharedSecretValue);
					_SharedSecretValue = temp;
				}
			}
		}

		public AccessControl(CommunicationSystem comm)
		{
			mCommunicationSystem = comm;
		}
		
		public AccessControl(Guid accessControlID, CommunicationSystem comm)
			: base(accessControlID)
		{
			mCommunicationSystem = comm;
		}

		public AccessControl(int policyId, CommunicationSystem comm)
			: base(policyId)
		{
			mCommunicationSystem = comm;
		}

		/// <summary>
		/// Device constructor: the service must be assigned before LoadFromDevice runs, because
		/// loading reads from it.
		/// </summary>
		public AccessControl(long printerID, Obrefen.CWW.Discovery.ConfigSet.SecurityService securityService, CommunicationSystem comm)
		{
			mCommunicationSystem = comm;
			PrinterID = printerID;
			_SecurityService = securityService;
			LoadFromDevice();
		}

		public override void Copy()
		{
			// A copy gets a new ID so that saving it cannot overwrite the source record's row.
			AccessControlID = Guid.NewGuid();
			base.Copy();
		}

		protected override void LoadFromDevice()
		{
			if (SecurityService == null)
				return;

			// Each Enabled flag records whether the device supports that setting, and the value is
			// read only when it does. Unsupported settings keep their previous values.
			if (SecurityService.AuthenticationSrv802_1Service.IsSupported)
			{
				_NetAccessEnabled = SecurityService.AuthenticationSrv802_1Service.EnabledIsSupported;
				if (_NetAccessEnabled)
					_NetAccessValue = SecurityService.AuthenticationSrv802_1Service.Enabled;

				_AuthMethodEnabled = SecurityService.AuthenticationSrv802_1Service.AuthenticationMethodIsSupported; 
				if (_AuthMethodEnabled)
					_AuthMethodValue = (int)SecurityService.AuthenticationSrv802_1Service.AuthenticationMethod;

				_UserNameEnabled = SecurityService.AuthenticationSrv802_1Service.UserNameIsSupported;
				if (_UserNameEnabled)
					_UserNameValue = SecurityService.AuthenticationSrv802_1Service.UserName;

				_CodewordSupported = SecurityService.AuthenticationSrv802_1Service.PasswordIsSupported;
			}

			if (SecurityService.AuthenticationServices.NonAuthServiceAccessService.IsSupported)
			{
				_UserDataEncryptEnabled = SecurityService.AuthenticationServices.NonAuthServiceAccessService.DataEncryptionIsSupported;
				if (_UserDataEncryptEnabled)
					_UserDataEncryptValue = SecurityService.AuthenticationServices.NonAuthServiceAccessService.DataEncryption;
			}

			// Unlike the blocks above, these reads are not guarded by an IsSupported check, and
			// they go through _SecurityService rather than the SecurityService property.
			_FIPS140Enabled = _SecurityService.AuthenticationServices.NonAuthServiceAccessService.FIPS140IsSupported;
			if (_FIPS140Enabled)
				_FIPS140Value = _SecurityService.AuthenticationServices.NonAuthServiceAccessService.FIPS140;

			_IPSecEnabled = _SecurityService.AuthenticationServices.IPsecEnablementService.IPSecEnablementIsSupported;
			if (_IPSecEnabled)
			{
				// Only TRiState1.enable maps to true; every other state maps to false.
				_IPSecValue = (_SecurityService.AuthenticationServices.IPsecEnablementService.IPSecEnablement == TRiState1.enable ? true : false);
			}

			_TLSEncryptionEnabled = _SecurityService.AuthenticationServices.TLSEncryptionService.TLSEncryptionIsSupported;
			if (_TLSEncryptionEnabled)
			{
				_TLSEncryptionValue = Convert.ToInt32(_SecurityService.AuthenticationServices.TLSEncryptionService.TLSEncryption);
			}

			_IncludeTLS13Enabled = _SecurityService.AuthenticationServices.TLSEncryptionService.IncludeTLS13Supported;
			if (_IncludeTLS13Enabled)
			{
				_IncludeTLS13Value = (_SecurityService.AuthenticationServices.TLSEncryptionService.IncludeTLS13 == TRiState1.enable ? true : false);
			}

			_TLSHashAlgorithmEnabled = _SecurityService.AuthenticationServices.TLSEncryptionService.TLSHashAlgorithmSupported;
			if (_TLSHashAlgorithmEnabled)
			{
				_TLSHashAlgorithmValue = Convert.ToInt32(_SecurityService.AuthenticationServices.TLSEncryptionService.TLSHashAlgorithm);
			}
		}

	    protected override void SaveToDevice()
		{
			// Falls back to the property when no service was injected. The call can replace
			// _SecurityService through ref.
			if (_SecurityService == null) _SecurityService = SecurityService;
			ConfigSetApplyResult = SecurityManager.AccessControlUpdateDevice(this, ref _SecurityService, false, false);
		}
	}
}
