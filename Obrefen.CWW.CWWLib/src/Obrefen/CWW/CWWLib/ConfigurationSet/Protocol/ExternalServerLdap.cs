/*
 * Holds the settings of one LDAP directory entry of a device as pairs of a support flag and a
 * value, and fills any that are missing with defaults. A constructor either loads the values from
 * the device at once through a protocol service, or only applies the defaults. LoadFromDevice
 * takes one of two paths. When alternates are supported, LdapServerIndex 0 to 8 picks a directory
 * service and the mappings come from its flat mapping service. Otherwise only index 0 loads, from
 * the primary service, and the mapping set is chosen by server type. The load and save methods
 * share the lazily cached _ProtocolService field.
 */
using System;
using System.Collections.Generic;
using Obrefen.CWW.Discovery.ConfigSet;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.Protocol
{
	/// <summary>
	///       ExternalServerLdap holds the settings of one LDAP server
	///       entry of a device.
	/// </summary>
	[System.Serializable(), System.Xml.Serialization.XmlInclude(typeof(ExternalServer))]
	public class ExternalServerLdap : ExternalServerLdapBase
	{
		/// <summary>
		/// This holds a cached copy of ProtocolService; it is filled lazily by the load and save
		/// methods.
		/// </summary>
		private ProtocolService _ProtocolService;

		/// <summary>
		/// This constructor neither loads from the device nor applies defaults, so every value
		/// stays at what the base class sets.
		/// </summary>
		public ExternalServerLdap(CommunicationSystem comm)
		{
			// Only the communication system is stored here. LdapServerIndex, PrinterID and
			// ProtocolService stay as the base class sets them, and no port or mapping defaults
			// are applied.
			mCommunicationSystem = comm;
		}

		/// <summary>
		/// This builds an entry and loads its values from the device immediately.
		/// </summary>
		public ExternalServerLdap(Int64 printerID, int serverIndex, ProtocolService protocolService, CommunicationSystem comm)
		{
			PrinterID = printerID;
			// The index must be set before LoadFromDevice runs. It decides which directory service
			// is read (0 for the primary, 1 to 8 for the alternates). Without alternate support,
			// it also decides whether anything is loaded at all.
			LdapServerIndex = serverIndex;
			ProtocolService = protocolService;
			// LoadFromDevice reads only through the ProtocolService assigned just above, so that
			// assignment has to come first; the communication system is stored after the load.
			LoadFromDevice();
			mCommunicationSystem = comm;
		}

		/// <summary>
		/// This builds a new entry under an existing LDAP id and fills in defaults; it does not
		/// contact the device.
		/// </summary>
		public ExternalServerLdap(Guid ldapServerID, int serverIndex, CommunicationSystem comm) : base(ldapServerID)
		{
			mCommunicationSystem = comm;
			LdapServerIndex = serverIndex;
			// SetDefaultValues runs last, after the base constructor and the index assignment. It
			// therefore fills only what the base class left unset: ports still at -1, a server
			// type at -1 and mapping strings that are empty.
			SetDefaultValues();
		}

		/// <summary>
		/// This builds an entry for a policy and fills in defaults; it does not contact the device.
		/// </summary>
		public ExternalServerLdap(CommunicationSystem comm, int policyID, int serverIndex) : base(policyID, serverIndex)
		{
			// The index goes to the base constructor and is also assigned to LdapServerIndex here.
			// No printer id or protocol service is set, so nothing is read from the device.
			mCommunicationSystem = comm;
			LdapServerIndex = serverIndex;
			SetDefaultValues();
		}

		/// <summary>
		///       Set default values for all mapping properties
		/// </summary>        
		private void SetDefaultValues()
		{
			// A value of -1 marks a port that has not been set. Such a port falls back to 389, the
			// standard LDAP port, while any port already set is kept.
			if (_PortValue == -1)
				_PortValue = 389;

			// The second port follows the same rule on its own. A primary port of 636 with an
			// unset second port ends as 636 and 389.
			if (_Port2Value == -1)
				_Port2Value = 389;

			// Exchange is the default server type when none has been set, and the mapping defaults
			// below are always taken from the Exchange column, whatever the server type.
			if (ServerTypeValue == -1)
				ServerTypeValue = (Int16) LDAPServerType.Exchange;

			// Only an empty string counts as missing. A null value is not replaced, and a value
			// that is already set is kept as it is.
			if (MappingsLoginNameValue == "")
				MappingsLoginNameValue = UserIDDefaults[LDAPServerType.Exchange];

			// Each table getter is called only inside its branch, so a table is built only for a
			// mapping that is still empty. With all fourteen mappings empty, fourteen five-entry
			// dictionaries are built, and only the Exchange entry of each is used.
			if (MappingsNameValue == "")
				MappingsNameValue = CommonNameDefaults[LDAPServerType.Exchange];

			// Example: an empty e-mail mapping becomes "mail", and the empty common name above
			// becomes "cn", both taken from the Exchange column of the tables below.
			if (MappingsEmailAddressValue == "")
				MappingsEmailAddressValue = EmailAddressDefaults[LDAPServerType.Exchange];

			if (MappingsBusinessPhoneValue == "")
				MappingsBusinessPhoneValue = BusinessPhoneDefaults[LDAPServerType.Exchange];

			// An empty business address becomes "postaladdress", and the business phone above
			// becomes "telephonenumber".
			if (MappingsBusinessAddressValue == "")
				MappingsBusinessAddressValue = BusinessAddressDefaults[LDAPServerType.Exchange];

			// Office takes "physicaldeliveryofficename" and city below takes "l". Only the Netware
			// column has these two the other way round, and SetDefaultValues never reads that
			// column.
			if (MappingsOfficeValue == "")
				MappingsOfficeValue = OfficeDefaults[LDAPServerType.Exchange];

			if (MappingsCityValue == "")
				MappingsCityValue = CityDefaults[LDAPServerType.Exchange];

			// An empty state becomes "st" and an empty zip code below becomes "postalcode", the
			// same values for every server type.
			if (MappingsStateValue == "")
				MappingsStateValue = StateDefaults[LDAPServerType.Exchange];

			if (MappingsZipCodeValue == "")
				MappingsZipCodeValue = ZipDefaults[LDAPServerType.Exchange];

			// Country gets the bare "co" from the Exchange column, not the Netware text with the
			// extra note after it.
			if (MappingsCountryValue == "")
				MappingsCountryValue = CountryDefaults[LDAPServerType.Exchange];

			// For home and internet fax, the Exchange default is the placeholder text "Choose
			// Mapping", so that text is what gets stored when no value is present.
			if (MappingsHomeValue == "")
				MappingsHomeValue = HomeDefaults[LDAPServerType.Exchange];

			if (MappingsInternetFaxValue == "")
				MappingsInternetFaxValue = InternetFaxAddressDefaults[LDAPServerType.Exchange];

			// The fax mapping gets the mixed-case "facsimileTelephoneNumber", the form used in the
			// Exchange column.
			if (MappingsFaxPhoneNumberValue == "")
				MappingsFaxPhoneNumberValue = FaxPhoneNumberDefaults[LDAPServerType.Exchange];

			// Membership gets "memberOf", which every server type shares, so the Exchange choice
			// makes no difference for this field.
			if (MappingsMembershipValue == "")
				MappingsMembershipValue = MembershipDefaults[LDAPServerType.Exchange];
		}

		/// <summary>
		/// The id is created only once. Saving an entry again keeps the id it already has.
		/// </summary>
		public override void Save()
		{
			// Guid.Empty is the only value treated as missing. An id that was set earlier survives
			// every later save.
			if (LdapID == Guid.Empty)
				LdapID = Guid.NewGuid();
			// The id is assigned before base.Save runs, so the base save works with the final id
			// of this entry.
			base.Save();
		}

		/// <summary>
		/// A copy always gets a fresh id, so it is stored as a new entry rather than overwriting
		/// its source.
		/// </summary>
		public override void Copy()
		{
			// Unlike Save, no Guid.Empty check is made, so an existing id is replaced on every
			// call. Two calls give two different ids, and the new id is in place before base.Copy
			// runs.
			LdapID = System.Guid.NewGuid();
			base.Copy();
		}

		
		/// <summary>
		/// Enums representing the server types	  
		/// </summary>
		public enum LDAPServerType
		{
			/// <summary>
			/// The members take the implicit values Exchange 0, Domino 1, Netware 2, ADS 3 and
			/// Netscape 4, and these numbers are what ServerTypeValue stores as Int16. Reordering
			/// the members changes how stored numbers are read back. The value -1 lies outside the
			/// enum and stands for an unset type.
			/// </summary>
			Exchange,
			Domino,
			Netware,
			ADS,
			Netscape
		}

		/// <summary>
		/// Enumns representing the sort orders
		/// </summary>
		public enum LDAPSortResultsBy
		{
			/// <summary>
			/// The values start at 1, so 0 names no member of this enum.
			/// </summary>
			Name = 1,
			SurnameAndGivenName = 2,
			DisplayName = 3
		}

		#region PropertiesServerType 

		#region Sample User Id Values
		/// <summary>
		/// Each getter builds a new dictionary on every call, so changing the returned instance has
		/// no effect on later reads. Each server type is added exactly once, because Add throws on
		/// a duplicate key.
		/// </summary>
		public Dictionary<LDAPServerType, String> UserIDDefaults
		{
			// The getter fills all five server types, so a lookup by any LDAPServerType member
			// finds an entry. SetDefaultValues only ever reads the Exchange key.
			get
			{
				Dictionary<LDAPServerType, String> d = new Dictionary<LDAPServerType, String>();

				d.Add(LDAPServerType.ADS,"uid");
				d.Add(LDAPServerType.Netscape, "uid");
				// Domino is the one type whose user-id attribute differs: it maps to "shortname",
				// while the other four map to "uid".
				d.Add(LDAPServerType.Domino, "shortname");
				d.Add(LDAPServerType.Netware, "uid");
				d.Add(LDAPServerType.Exchange, "uid");

				return d;
			}
		}
		#endregion

		#region Sample Common Name Values
		public Dictionary<LDAPServerType, String> CommonNameDefaults
		{
			get
			{
				Dictionary<LDAPServerType, String> d = new Dictionary<LDAPServerType, String>();
				d.Add(LDAPServerType.ADS,"cn");
				// Netscape is the one type mapped to "fullname" for the common name; the other
				// four use "cn".
				d.Add(LDAPServerType.Netscape, "fullname");
				d.Add(LDAPServerType.Domino, "cn");
				d.Add(LDAPServerType.Netware, "cn");
				d.Add(LDAPServerType.Exchange, "cn");
				return d;
			}
		}
		#endregion

		#region Sample E-Mail Values
		public Dictionary<LDAPServerType, String> EmailAddressDefaults
		{
			get
			{
				Dictionary<LDAPServerType, String> d = new Dictionary<LDAPServerType, String>();
				// All five types map e-mail to "mail", so the value is the same whichever type is
				// looked up.
				d.Add(LDAPServerType.ADS,"mail");
				d.Add(LDAPServerType.Netscape, "mail");
				d.Add(LDAPServerType.Domino,	 "mail");
				d.Add(LDAPServerType.Netware, "mail");
				d.Add(LDAPServerType.Exchange, "mail");
				return d;
			}
		}
		#endregion

		#region Sample Business Phone Values
		public Dictionary<LDAPServerType, String> BusinessPhoneDefaults
		{
			get
			{
				Dictionary<LDAPServerType, String> d = new Dictionary<LDAPServerType, String>();
				// All five types share "telephonenumber" for the business phone.
				d.Add(LDAPServerType.ADS,"telephonenumber");
				d.Add(LDAPServerType.Netscape, "telephonenumber");
				d.Add(LDAPServerType.Domino, "telephonenumber");
				d.Add(LDAPServerType.Netware, "telephonenumber");
				d.Add(LDAPServerType.Exchange, "telephonenumber");
				return d;
			}
		}
		#endregion

		#region Sample Business Address Values
		public Dictionary<LDAPServerType, String> BusinessAddressDefaults
		{
			get
			{
				Dictionary<LDAPServerType, String> d = new Dictionary<LDAPServerType, String>();
				// All five types share "postaladdress" for the business address.
				d.Add(LDAPServerType.ADS,"postaladdress");
				d.Add(LDAPServerType.Netscape, "postaladdress");
				d.Add(LDAPServerType.Domino, "postaladdress");
				d.Add(LDAPServerType.Netware, "postaladdress");
				d.Add(LDAPServerType.Exchange, "postaladdress");
				return d;
			}
		}
		#endregion

		#region Sample Office Values
		public Dictionary<LDAPServerType, String> OfficeDefaults
		{
			get
			{
				Dictionary<LDAPServerType, String> d = new Dictionary<LDAPServerType, String>();
				// Netware is the exception here. It maps Office to "l", while CityDefaults maps
				// its City to physicaldeliveryofficename, which is the reverse of the other server
				// types.
				d.Add(LDAPServerType.ADS,"physicaldeliveryofficename");
				d.Add(LDAPServerType.Netscape, "physicaldeliveryofficename");
				d.Add(LDAPServerType.Domino, "physicaldeliveryofficename");
				d.Add(LDAPServerType.Netware, "l");
				d.Add(LDAPServerType.Exchange, "physicaldeliveryofficename");
				return d;
			}
		}
		#endregion

		#region Sample City Values
		public Dictionary<LDAPServerType, String> CityDefaults
		{
			get
			{
				Dictionary<LDAPServerType, String> d = new Dictionary<LDAPServerType, String>();
				d.Add(LDAPServerType.ADS, "l");
				d.Add(LDAPServerType.Netscape, "l");
				d.Add(LDAPServerType.Domino, "l");
				d.Add(LDAPServerType.Netware, "physicaldeliveryofficename");
				d.Add(LDAPServerType.Exchange, "l");
				return d;
			}
		}
		#endregion

		#region Sample State Values
		public Dictionary<LDAPServerType, String> StateDefaults
		{
			get
			{
				Dictionary<LDAPServerType, String> d = new Dictionary<LDAPServerType, String>();
				// All five types share "st" for the state.
				d.Add(LDAPServerType.ADS, "st");
				d.Add(LDAPServerType.Netscape, "st");
				d.Add(LDAPServerType.Domino, "st");
				d.Add(LDAPServerType.Netware, "st");
				d.Add(LDAPServerType.Exchange, "st");
				return d;
			}
		}
		#endregion

		#region Sample ZipCode Values
		public Dictionary<LDAPServerType, String> ZipDefaults
		{
			get
			{
				Dictionary<LDAPServerType, String> d = new Dictionary<LDAPServerType, String>();
				// All five types share "postalcode" for the zip code.
				d.Add(LDAPServerType.ADS,"postalcode");
				d.Add(LDAPServerType.Netscape, "postalcode");
				d.Add(LDAPServerType.Domino, "postalcode");
				d.Add(LDAPServerType.Netware, "postalcode");
				d.Add(LDAPServerType.Exchange, "postalcode");
				return d;
			}
		}
		#endregion

		#region Sample Country Values
		public Dictionary<LDAPServerType, String> CountryDefaults
		{
			get
			{
				Dictionary<LDAPServerType, String> d = new Dictionary<LDAPServerType, String>();
				d.Add(LDAPServerType.ADS,"co");
				d.Add(LDAPServerType.Netscape, "co");
				d.Add(LDAPServerType.Domino, "co");
				// The Netware entry carries extra text after the attribute name, so it is not a
				// bare attribute name.
				d.Add(LDAPServerType.Netware, "co (no entry in client)");
				d.Add(LDAPServerType.Exchange, "co");
				return d;
			}
		}
		#endregion

		#region Sample Home Location Values
		/// <summary>
		/// Every server type has the same placeholder here, so there is no real attribute default
		/// for this mapping.
		/// </summary>
		public Dictionary<LDAPServerType, String> HomeDefaults
		{
			get
			{
				// The placeholder is declared once in this getter and added under every key.
				// Changing it here changes all five entries, but not the copy in
				// InternetFaxAddressDefaults.
				string s = "Choose Mapping";
				Dictionary<LDAPServerType, String> d = new Dictionary<LDAPServerType, String>();
				d.Add(LDAPServerType.ADS, s);
				d.Add(LDAPServerType.Netscape, s);
				d.Add(LDAPServerType.Domino, s);
				d.Add(LDAPServerType.Netware,s);
				d.Add(LDAPServerType.Exchange, s);
				return d;
			}
		}
		#endregion

		#region Sample InternetFax Values
		public Dictionary<LDAPServerType, String> InternetFaxAddressDefaults
		{
			get
			{
				// This placeholder is a separate literal with the same text as the one in
				// HomeDefaults. The two tables stay equal only while both literals match.
				string s = "Choose Mapping";
				Dictionary<LDAPServerType, String> d = new Dictionary<LDAPServerType, String>();
				d.Add(LDAPServerType.ADS, s);
				d.Add(LDAPServerType.Netscape, s);
				d.Add(LDAPServerType.Domino, s);
				d.Add(LDAPServerType.Netware,s);
				d.Add(LDAPServerType.Exchange, s);
				return d;
			}
		}

		#endregion

		#region Sample FaxPhoneNumber Values
		public Dictionary<LDAPServerType, String> FaxPhoneNumberDefaults
		{
			get
			{
				Dictionary<LDAPServerType, String> d = new Dictionary<LDAPServerType, String>();
				// The attribute name is written in mixed case for ADS, Netware and Exchange, and
				// in lower case for Netscape and Domino.
				d.Add(LDAPServerType.ADS,"facsimileTelephoneNumber");
				d.Add(LDAPServerType.Netscape, "facsimiletelephonenumber");
				d.Add(LDAPServerType.Domino, "facsimiletelephonenumber");
				d.Add(LDAPServerType.Netware, "facsimileTelephoneNumber");
				d.Add(LDAPServerType.Exchange, "facsimileTelephoneNumber");
				return d;
			}
		}

		#endregion

		#region Sample Membership Values
		public Dictionary<LDAPServerType, String> MembershipDefaults
		{
			get
			{
				Dictionary<LDAPServerType, String> d = new Dictionary<LDAPServerType, String>();
				// All five types share "memberOf". Unlike most attribute names in these tables, it
				// is written in mixed case.
				d.Add(LDAPServerType.ADS,"memberOf");
				d.Add(LDAPServerType.Netscape, "memberOf");
				d.Add(LDAPServerType.Domino, "memberOf");
				d.Add(LDAPServerType.Netware, "memberOf");
				d.Add(LDAPServerType.Exchange, "memberOf");
				return d;
			}
		}
		#endregion

		#endregion
		
		//
		//       LoadFromDevice implementation
		//
		protected override void LoadFromDevice()
		{
			// The service is cached in the field on first use. If none is available, the method
			// returns and the object keeps its constructed values.
			if (_ProtocolService == null)
				_ProtocolService = ProtocolService;
			if (_ProtocolService == null)
				return;

			// When alternates are supported, each index from 0 to 8 gets its own directory
			// service. Otherwise only index 0 is loaded, from the primary service, and an entry
			// with any other index keeps the values it was constructed with.
			if (this.ProtocolService.LdapDirectoryServices.IsAlternateLdapServersSupported)
				 LoadFromAlternateLdapServers();
			else if (LdapServerIndex == 0)
				LoadFromLdapServer();
		}
		
		/// <summary>
		/// This picks the primary service or one of the eight alternate services by
		/// LdapServerIndex, then loads from it.
		/// </summary>
		protected void LoadFromAlternateLdapServers()
		{
			ILdapDirectoryService directoryService = null;

			// LdapServerIndex must be 0 to 8 here. Any other value leaves directoryService null,
			// and the next call reads members from it without a check.
			switch (LdapServerIndex)
			{
			case 0:
				// Index 0 selects the primary service here too. On this path its mappings come
				// from the flat mapping service, whereas the non-alternate path at index 0 reads
				// the per-type mapping set.
				directoryService = ProtocolService.LdapDirectoryServices.LdapDirectoryPrimaryService;
				break;
			case 1:
				// Indexes 1 to 8 map one to one onto the eight alternate services. Index 3, for
				// example, loads from LdapDirectoryAlternate3Service.
				directoryService = ProtocolService.LdapDirectoryServices.LdapDirectoryAlternate1Service;
				break;
			case 2:
				directoryService = ProtocolService.LdapDirectoryServices.LdapDirectoryAlternate2Service;
				break;
			case 3:
				directoryService =  ProtocolService.LdapDirectoryServices.LdapDirectoryAlternate3Service;
				break;
 			case 4:
				directoryService =  ProtocolService.LdapDirectoryServices.LdapDirectoryAlternate4Service;
				break;
 			case 5:
				directoryService =  ProtocolService.LdapDirectoryServices.LdapDirectoryAlternate5Service;
				break;
 			case 6:
				directoryService =  ProtocolService.LdapDirectoryServices.LdapDirectoryAlternate6Service;
				break;
 			case 7:
				directoryService =  ProtocolService.LdapDirectoryServices.LdapDirectoryAlternate7Service;
				break;
 			case 8:
				directoryService =  ProtocolService.LdapDirectoryServices.LdapDirectoryAlternate8Service;
				break;
			}
			// This calls the overload that takes a directory service. The parameterless
			// LoadFromLdapServer is the single-server path and reads only the primary service.
			LoadFromLdapServer(directoryService);
		}

        /// <summary>
        /// This reads the mappings from the flat LdapMappingsService of the chosen server, not from
        /// the per-type multiple-mappings service that the single-server path uses. Each value is
        /// copied only when the device reports it as supported; an unsupported value keeps whatever
        /// the object held before.
        /// </summary>
        private void LoadFromLdapServer(ILdapDirectoryService directoryService)
		{
			// The first five settings are written through their public properties. Every setting
			// after them is written straight to its backing field.
			FriendlyNameEnabled = directoryService.LdapAttributeService.FriendlyNameIsSupported;
			if (FriendlyNameEnabled)
				FriendlyNameValue = directoryService.LdapAttributeService.FriendlyName;

			// The host name and port of the first address come from LdapPrimaryServerService of
			// the chosen directory service.
			DNSNameEnabled = directoryService.LdapPrimaryServerService.SystemNameOrAddressIsSupported;
			if (DNSNameEnabled)
				DNSNameValue = directoryService.LdapPrimaryServerService.SystemNameOrAddress;

			PortEnabled = directoryService.LdapPrimaryServerService.SystemNameOrAddressPortIsSupported;
			if (PortEnabled)
				PortValue = directoryService.LdapPrimaryServerService.SystemNameOrAddressPort;

			// The second address comes from LdapAlternateServerService of the same directory
			// service. This is unrelated to the numbered alternate directory services that
			// LdapServerIndex selects.
			DNSName2Enabled = directoryService.LdapAlternateServerService.SystemNameOrAddressIsSupported;
			if (DNSName2Enabled)
				DNSName2Value = directoryService.LdapAlternateServerService.SystemNameOrAddress;

			Port2Enabled = directoryService.LdapAlternateServerService.SystemNameOrAddressPortIsSupported;
			if (Port2Enabled)
				Port2Value = directoryService.LdapAlternateServerService.SystemNameOrAddressPort;

			// The server type read here is stored but does not steer the mapping reads below. On
			// this path those reads always come from the flat LdapMappingsService.
			_ServerTypeEnabled = directoryService.LdapAttributeService.ServerTypeIsSupported;
			if (_ServerTypeEnabled)
			{
				// A server type the switch does not list leaves _ServerTypeValue unchanged, so the
				// previous or default type stays in effect.
				switch (directoryService.LdapAttributeService.ServerType)
				{
					// Each device constant maps to the local enum member of the same name. For
					// example, LDAPServerMappingsADS stores 3, the value of LDAPServerType.ADS.
					case LDAPServerMappings.LDAPServerMappingsADS:
						_ServerTypeValue = (Int16) LDAPServerType.ADS;
						break;
					case LDAPServerMappings.LDAPServerMappingsDomino:
						_ServerTypeValue = (Int16) LDAPServerType.Domino;
						break;
					case LDAPServerMappings.LDAPServerMappingsExchange:
						_ServerTypeValue = (Int16) LDAPServerType.Exchange;
						break;
					case LDAPServerMappings.LDAPServerMappingsNetscape:
						_ServerTypeValue = (Int16) LDAPServerType.Netscape;
						break;
					case LDAPServerMappings.LDAPServerMappingsNetware:
						_ServerTypeValue = (Int16) LDAPServerType.Netware;
						break;
				}
			}
			
			_SearchDirectoryRootEnabled = directoryService.LdapAttributeService.RootDirectoryPathIsSupported;
			if (_SearchDirectoryRootEnabled)
				_SearchDirectoryRootValue = directoryService.LdapAttributeService.RootDirectoryPath;

			_ServerLoginCredentialsEnabled = directoryService.LdapAttributeService.LoginCredentialsSourceIsSupported;
			// The credentials source is stored as its underlying integer value, not as the device
			// type.
			if (_ServerLoginCredentialsEnabled)
				_ServerLoginCredentialsValue = (int) directoryService.LdapAttributeService.LoginCredentialsSource;

			_LoginNameEnabled = directoryService.LdapAttributeService.LoginNameIsSupported;
			if (_LoginNameEnabled)
				_LoginNameValue = directoryService.LdapAttributeService.LoginName;
			
			// The password is copied into _CodewordValue exactly as the device reports it.
			_CodewordEnabled = directoryService.LdapAttributeService.PasswordIsSupported;
			if (_CodewordEnabled)
				_CodewordValue = directoryService.LdapAttributeService.Password;
			
			// Only TRiState1.True becomes true, and any other TRiState1 member becomes false.
			// Every TRiState1 comparison below collapses the value to a bool in the same way.
			_EnableSSLEnabled = directoryService.LdapAttributeService.EnableLdapSslIsSupported;
			if (_EnableSSLEnabled)
				_EnableSSLValue = directoryService.LdapAttributeService.EnableLdapSsl == TRiState1.True ? true : false;

			_ValidateSSLCertificateEnabled = directoryService.LdapAttributeService.EnableLdapSslCertIsSupported;
			if (_ValidateSSLCertificateEnabled)
				_ValidateSSLCertificateValue = directoryService.LdapAttributeService.EnableLdapSslCert == TRiState1.True ? true : false;

			// The maximum result count and the search timeout below are copied with no range
			// check, so they hold whatever the device returns.
			_MaxNumberOfSearchEnabled = directoryService.LdapAttributeService.MaxNameAndAddressesToReturnIsSupported;
			if (_MaxNumberOfSearchEnabled)
				_MaxNumberOfSearchValue = directoryService.LdapAttributeService.MaxNameAndAddressesToReturn;

			_SearchTimeoutEnabled = directoryService.LdapAttributeService.SearchTimeOutIsSupported;
			if (_SearchTimeoutEnabled)
				_SearchTimeoutValue = directoryService.LdapAttributeService.SearchTimeOut;

			_EnableLDAPReferralsEnabled = directoryService.LdapAttributeService.EnableLdapReferralsIsSupported;
			if (_EnableLDAPReferralsEnabled)
				_EnableLDAPReferralsValue = directoryService.LdapAttributeService.EnableLdapReferrals == TRiState1.True ? true : false;

			// The name order is copied as is, with no conversion to LDAPSortResultsBy or any other
			// enum.
			_NameOrderEnabled = directoryService.LdapAttributeService.SearchNameOrderIsSupported;
			if (_NameOrderEnabled)
				_NameOrderValue = directoryService.LdapAttributeService.SearchNameOrder;

			// The prepend filter is read only when prepend itself is supported. Otherwise
			// _PrependDomainNameFilterEnabled is not touched at all and keeps its earlier value.
			_PrependEnableDomainNameEnabled = directoryService.LdapAttributeService.EnablePrependDNIsSupported;
			if (_PrependEnableDomainNameEnabled)
			{
				_PrependEnableDomainNameValue = directoryService.LdapAttributeService.EnablePrependDN == TRiState1.True ? true : false;
				_PrependDomainNameFilterEnabled = directoryService.LdapAttributeService.PrependDNFilterIsSupported;
				if (_PrependDomainNameFilterEnabled)
					_PrependDomainNameFilterValue = directoryService.LdapAttributeService.PrependDNFilter;
			}

			// The custom-filter support flag covers both the enable switch and the query text; the
			// device exposes no separate flag for the query.
			_EmailEnableCustomFilterEnabled = directoryService.LdapAttributeService.EmailFilterIsSupported;
			if (_EmailEnableCustomFilterEnabled)
			{
				_EmailEnableCustomFilterValue = directoryService.LdapAttributeService.EnableEmailFilter == TRiState1.True ? true : false;
				_EmailCustomFilterQueryValue = directoryService.LdapAttributeService.EmailFilter;
			}

			// The user-id filter follows the same rule as the e-mail filter: one support flag
			// gates both the switch and the query text.
			_UserIDEnableCustomFilterEnabled = directoryService.LdapAttributeService.UIDFilterIsSupported;
			if (_UserIDEnableCustomFilterEnabled)
			{
				_UserIDEnableCustomFilterValue = directoryService.LdapAttributeService.EnableUIDFilter == TRiState1.True ? true : false;
				_UserIDCustomFilterQueryValue = directoryService.LdapAttributeService.UIDFilter;
			}

			// The three search-by switches are read independently, so each can be supported and
			// set regardless of the other two.
			_SearchMappedNameEnabled = directoryService.LdapAttributeService.EnableMappedNameIsSupported;
			if (_SearchMappedNameEnabled)
				_SearchMappedNameValue = directoryService.LdapAttributeService.EnableMappedName == TRiState1.True ? true : false;

			_SearchSurnameGivenEnabled = directoryService.LdapAttributeService.EnableMappedSurNameIsSupported;
			if (_SearchSurnameGivenEnabled)
				_SearchSurnameGivenValue = directoryService.LdapAttributeService.EnableMappedSurName == TRiState1.True ? true : false;

			_SearchDisplayNameEnabled = directoryService.LdapAttributeService.EnableMappedDisplayNameIsSupported;
			if (_SearchDisplayNameEnabled)
				_SearchDisplayNameValue = directoryService.LdapAttributeService.EnableMappedDisplayName == TRiState1.True ? true : false;

			// The sort setting is stored as an integer. Nothing here checks it against the values
			// 1 to 3 of LDAPSortResultsBy.
			_SortResultsbyMappedFieldEnabled = directoryService.LdapAttributeService.EnableSortResultsbyIsSupported;
			if (_SortResultsbyMappedFieldEnabled)
				_SortResultsbyMappedFieldValue = (int) directoryService.LdapAttributeService.EnableSortResultsby;

			//	Mappings
			_MappingsBusinessAddressEnabled = directoryService.LdapMappingsService.LDAPBusinessAddressIsSupported;
			if (_MappingsBusinessAddressEnabled)
				_MappingsBusinessAddressValue = directoryService.LdapMappingsService.LDAPBusinessAddress;

			_MappingsBusinessPhoneEnabled = directoryService.LdapMappingsService.LDAPBusinessPhoneIsSupported;
			if (_MappingsBusinessPhoneEnabled)
				_MappingsBusinessPhoneValue = directoryService.LdapMappingsService.LDAPBusinessPhone;

			_MappingsCityEnabled = directoryService.LdapMappingsService.LDAPCityIsSupported;
			if (_MappingsCityEnabled)
				_MappingsCityValue = directoryService.LdapMappingsService.LDAPCity;

			_MappingsCountryEnabled = directoryService.LdapMappingsService.LDAPCountryIsSupported;
			if (_MappingsCountryEnabled)
				_MappingsCountryValue = directoryService.LdapMappingsService.LDAPCountry;

			_MappingsEmailAddressEnabled = directoryService.LdapMappingsService.LDAPEMailAddressIsSupported;
			if (_MappingsEmailAddressEnabled)
				_MappingsEmailAddressValue = directoryService.LdapMappingsService.LDAPEMailAddress;

			_MappingsFaxPhoneNumberEnabled = directoryService.LdapMappingsService.LDAPFaxPhoneNumberIsSupported;
			if (_MappingsFaxPhoneNumberEnabled)
				_MappingsFaxPhoneNumberValue = directoryService.LdapMappingsService.LDAPFaxPhoneNumber;

			// The home mapping is read from the device's scan-to-home attribute.
			_MappingsHomeEnabled = directoryService.LdapMappingsService.LDAPScanToHomeIsSupported;
			if (_MappingsHomeEnabled)
				_MappingsHomeValue = directoryService.LdapMappingsService.LDAPScanToHome;

			_MappingsInternetFaxEnabled = directoryService.LdapMappingsService.LDAPInternetFaxAddressIsSupported;
			if (_MappingsInternetFaxEnabled)
				_MappingsInternetFaxValue = directoryService.LdapMappingsService.LDAPInternetFaxAddress;

			// The login-name mapping is read from the device's user-id attribute, and the name
			// mapping below from its common-name attribute.
			_MappingsLoginNameEnabled = directoryService.LdapMappingsService.LDAPUserIDIsSupported;
			if (_MappingsLoginNameEnabled)
				_MappingsLoginNameValue = directoryService.LdapMappingsService.LDAPUserID;

			_MappingsNameEnabled = directoryService.LdapMappingsService.LDAPCommonNameIsSupported;
			if (_MappingsNameEnabled)
				_MappingsNameValue = directoryService.LdapMappingsService.LDAPCommonName;

			_MappingsOfficeEnabled = directoryService.LdapMappingsService.LDAPOfficeIsSupported;
			if (_MappingsOfficeEnabled)
				_MappingsOfficeValue = directoryService.LdapMappingsService.LDAPOffice;

			_MappingsStateEnabled = directoryService.LdapMappingsService.LDAPStateIsSupported;
			if (_MappingsStateEnabled)
				_MappingsStateValue = directoryService.LdapMappingsService.LDAPState;

			_MappingsZipCodeEnabled = directoryService.LdapMappingsService.LDAPZipIsSupported;
			if (_MappingsZipCodeEnabled)
				_MappingsZipCodeValue = directoryService.LdapMappingsService.LDAPZip;

			_MappingsMembershipEnabled = directoryService.LdapMappingsService.LDAPMembershipIsSupported;
			if (_MappingsMembershipEnabled)
				_MappingsMembershipValue = directoryService.LdapMappingsService.LDAPMembership;
		}		

		/// <summary>
		/// This is the single-server path. It reads the attributes of the primary service only,
		/// then hands off to LoadMultipleMappings, which picks the mapping set by server type.
		/// </summary>
		protected void LoadFromLdapServer()
		{
			// This path reads the cached _ProtocolService field, which LoadFromDevice fills before
			// calling it. If the field were still null, this first access would throw
			// NullReferenceException.
			_FriendlyNameEnabled = _ProtocolService.LdapDirectoryServices.LdapDirectoryPrimaryService.LdapAttributeService.FriendlyNameIsSupported;
			if (_FriendlyNameEnabled)
				_FriendlyNameValue = _ProtocolService.LdapDirectoryServices.LdapDirectoryPrimaryService.LdapAttributeService.FriendlyName;

			// Both addresses come from the primary directory service: the first from its
			// LdapPrimaryServerService, the second from its LdapAlternateServerService.
			_DNSNameEnabled = _ProtocolService.LdapDirectoryServices.LdapDirectoryPrimaryService.LdapPrimaryServerService.SystemNameOrAddressIsSupported;
			if (_DNSNameEnabled)
				_DNSNameValue = _ProtocolService.LdapDirectoryServices.LdapDirectoryPrimaryService.LdapPrimaryServerService.SystemNameOrAddress;

			_PortEnabled = _ProtocolService.LdapDirectoryServices.LdapDirectoryPrimaryService.LdapPrimaryServerService.SystemNameOrAddressPortIsSupported;
			if (_PortEnabled)
				_PortValue = _ProtocolService.LdapDirectoryServices.LdapDirectoryPrimaryService.LdapPrimaryServerService.SystemNameOrAddressPort;

			_DNSName2Enabled = _ProtocolService.LdapDirectoryServices.LdapDirectoryPrimaryService.LdapAlternateServerService.SystemNameOrAddressIsSupported;
			if (_DNSName2Enabled)
				_DNSName2Value = _ProtocolService.LdapDirectoryServices.LdapDirectoryPrimaryService.LdapAlternateServerService.SystemNameOrAddress;

			_Port2Enabled = _ProtocolService.LdapDirectoryServices.LdapDirectoryPrimaryService.LdapAlternateServerService.SystemNameOrAddressPortIsSupported;
			if (_Port2Enabled)
				_Port2Value = _ProtocolService.LdapDirectoryServices.LdapDirectoryPrimaryService.LdapAlternateServerService.SystemNameOrAddressPort;

			// Unlike the alternate-server path, the server type is not read in this method.
			// LoadMultipleMappings reads it just before it chooses the mapping set.
			_SearchDirectoryRootEnabled = _ProtocolService.LdapDirectoryServices.LdapDirectoryPrimaryService.LdapAttributeService.RootDirectoryPathIsSupported;
			if (_SearchDirectoryRootEnabled)
				_SearchDirectoryRootValue = _ProtocolService.LdapDirectoryServices.LdapDirectoryPrimaryService.LdapAttributeService.RootDirectoryPath;

			_ServerLoginCredentialsEnabled = _ProtocolService.LdapDirectoryServices.LdapDirectoryPrimaryService.LdapAttributeService.LoginCredentialsSourceIsSupported;
			if (_ServerLoginCredentialsEnabled)
				_ServerLoginCredentialsValue = (int) _ProtocolService.LdapDirectoryServices.LdapDirectoryPrimaryService.LdapAttributeService.LoginCredentialsSource;

			_LoginNameEnabled = _ProtocolService.LdapDirectoryServices.LdapDirectoryPrimaryService.LdapAttributeService.LoginNameIsSupported;
			if (_LoginNameEnabled)
				_LoginNameValue = _ProtocolService.LdapDirectoryServices.LdapDirectoryPrimaryService.LdapAttributeService.LoginName;
			
			// The password is copied into _CodewordValue exactly as reported, and the SSL flags
			// below collapse TRiState1 to a bool in the same way as on the other path.
			_CodewordEnabled = _ProtocolService.LdapDirectoryServices.LdapDirectoryPrimaryService.LdapAttributeService.PasswordIsSupported;
			if (_CodewordEnabled)
				_CodewordValue = _ProtocolService.LdapDirectoryServices.LdapDirectoryPrimaryService.LdapAttributeService.Password;
			
			_EnableSSLEnabled = _ProtocolService.LdapDirectoryServices.LdapDirectoryPrimaryService.LdapAttributeService.EnableLdapSslIsSupported;
			if (_EnableSSLEnabled)
				_EnableSSLValue = _ProtocolService.LdapDirectoryServices.LdapDirectoryPrimaryService.LdapAttributeService.EnableLdapSsl == TRiState1.True ? true : false;

			_ValidateSSLCertificateEnabled = _ProtocolService.LdapDirectoryServices.LdapDirectoryPrimaryService.LdapAttributeService.EnableLdapSslCertIsSupported;
			if (_ValidateSSLCertificateEnabled)
				_ValidateSSLCertificateValue = _ProtocolService.LdapDirectoryServices.LdapDirectoryPrimaryService.LdapAttributeService.EnableLdapSslCert == TRiState1.True ? true : false;

			_MaxNumberOfSearchEnabled = _ProtocolService.LdapDirectoryServices.LdapDirectoryPrimaryService.LdapAttributeService.MaxNameAndAddressesToReturnIsSupported;
			if (_MaxNumberOfSearchEnabled)
				_MaxNumberOfSearchValue = _ProtocolService.LdapDirectoryServices.LdapDirectoryPrimaryService.LdapAttributeService.MaxNameAndAddressesToReturn;

			_SearchTimeoutEnabled = _ProtocolService.LdapDirectoryServices.LdapDirectoryPrimaryService.LdapAttributeService.SearchTimeOutIsSupported;
			if (_SearchTimeoutEnabled)
				_SearchTimeoutValue = _ProtocolService.LdapDirectoryServices.LdapDirectoryPrimaryService.LdapAttributeService.SearchTimeOut;

			_EnableLDAPReferralsEnabled = _ProtocolService.LdapDirectoryServices.LdapDirectoryPrimaryService.LdapAttributeService.EnableLdapReferralsIsSupported;
			if (_EnableLDAPReferralsEnabled)
				_EnableLDAPReferralsValue = _ProtocolService.LdapDirectoryServices.LdapDirectoryPrimaryService.LdapAttributeService.EnableLdapReferrals == TRiState1.True ? true : false;

			_NameOrderEnabled = _ProtocolService.LdapDirectoryServices.LdapDirectoryPrimaryService.LdapAttributeService.SearchNameOrderIsSupported;
			if (_NameOrderEnabled)
				_NameOrderValue = _ProtocolService.LdapDirectoryServices.LdapDirectoryPrimaryService.LdapAttributeService.SearchNameOrder;

			_PrependEnableDomainNameEnabled = _ProtocolService.LdapDirectoryServices.LdapDirectoryPrimaryService.LdapAttributeService.EnablePrependDNIsSupported;

			// Unlike the alternate-server path, the filter support flag is read whether or not
			// prepend is supported. The filter value, however, is still read only inside the
			// prepend block.
			_PrependDomainNameFilterEnabled = _ProtocolService.LdapDirectoryServices.LdapDirectoryPrimaryService.LdapAttributeService.PrependDNFilterIsSupported;
			if (_PrependEnableDomainNameEnabled)
			{
				_PrependEnableDomainNameValue = _ProtocolService.LdapDirectoryServices.LdapDirectoryPrimaryService.LdapAttributeService.EnablePrependDN == TRiState1.True ? true : false;
				if (_PrependDomainNameFilterEnabled)
					_PrependDomainNameFilterValue = _ProtocolService.LdapDirectoryServices.LdapDirectoryPrimaryService.LdapAttributeService.PrependDNFilter;
			}

			_EmailEnableCustomFilterEnabled = _ProtocolService.LdapDirectoryServices.LdapDirectoryPrimaryService.LdapAttributeService.EmailFilterIsSupported;
			if (_EmailEnableCustomFilterEnabled)
			{
				_EmailEnableCustomFilterValue = _ProtocolService.LdapDirectoryServices.LdapDirectoryPrimaryService.LdapAttributeService.EnableEmailFilter == TRiState1.True ? true : false;
				_EmailCustomFilterQueryValue = _ProtocolService.LdapDirectoryServices.LdapDirectoryPrimaryService.LdapAttributeService.EmailFilter;
			}

			// These three reads use the ProtocolService property, while the lines around them use
			// the cached _ProtocolService field.
			_UserIDEnableCustomFilterEnabled = ProtocolService.LdapDirectoryServices.LdapDirectoryPrimaryService.LdapAttributeService.UIDFilterIsSupported;
			if (_UserIDEnableCustomFilterEnabled)
			{
				_UserIDEnableCustomFilterValue =  ProtocolService.LdapDirectoryServices.LdapDirectoryPrimaryService.LdapAttributeService.EnableUIDFilter == TRiState1.True ? true : false;
				_UserIDCustomFilterQueryValue =  ProtocolService.LdapDirectoryServices.LdapDirectoryPrimaryService.LdapAttributeService.UIDFilter;
			}

			_SearchMappedNameEnabled = _ProtocolService.LdapDirectoryServices.LdapDirectoryPrimaryService.LdapAttributeService.EnableMappedNameIsSupported;
			if (_SearchMappedNameEnabled)
				_SearchMappedNameValue = _ProtocolService.LdapDirectoryServices.LdapDirectoryPrimaryService.LdapAttributeService.EnableMappedName == TRiState1.True ? true : false;

			_SearchSurnameGivenEnabled = _ProtocolService.LdapDirectoryServices.LdapDirectoryPrimaryService.LdapAttributeService.EnableMappedSurNameIsSupported;
			if (_SearchSurnameGivenEnabled)
				_SearchSurnameGivenValue = _ProtocolService.LdapDirectoryServices.LdapDirectoryPrimaryService.LdapAttributeService.EnableMappedSurName == TRiState1.True ? true : false;

			_SearchDisplayNameEnabled = _ProtocolService.LdapDirectoryServices.LdapDirectoryPrimaryService.LdapAttributeService.EnableMappedDisplayNameIsSupported;
			if (_SearchDisplayNameEnabled)
				_SearchDisplayNameValue = _ProtocolService.LdapDirectoryServices.LdapDirectoryPrimaryService.LdapAttributeService.EnableMappedDisplayName == TRiState1.True ? true : false;

			// The sort setting is stored as an integer, as on the alternate-server path.
			_SortResultsbyMappedFieldEnabled = _ProtocolService.LdapDirectoryServices.LdapDirectoryPrimaryService.LdapAttributeService.EnableSortResultsbyIsSupported;
			if (_SortResultsbyMappedFieldEnabled)
				_SortResultsbyMappedFieldValue = (int) _ProtocolService.LdapDirectoryServices.LdapDirectoryPrimaryService.LdapAttributeService.EnableSortResultsby;

			// Mappings are loaded last because LoadMultipleMappings sets the server type first and
			// then chooses the per-type mapping set from it.
			LoadMultipleMappings();
		}
		   
		/// <summary>
		/// This loads the server type, then copies the mapping set that belongs to that type. A
		/// mapping the device does not support keeps its earlier value.
		/// </summary>
		protected void LoadMultipleMappings()
		{
			// The cast requires the primary service to be the concrete LdapDirectoryService type;
			// any other implementation of the interface throws InvalidCastException here.
			LdapDirectoryService ldapDirectoryService = (LdapDirectoryService)ProtocolService.LdapDirectoryServices.LdapDirectoryPrimaryService;
			
			// A reported type outside the five cases leaves _ServerTypeValue as it was. If that
			// earlier value is not 0 to 4, none of the blocks below matches and no mapping is
			// loaded.
			_ServerTypeEnabled = ldapDirectoryService.LdapAttributeService.ServerTypeIsSupported;
			if (_ServerTypeEnabled)
			{
				switch (ldapDirectoryService.LdapAttributeService.ServerType)
				{
					case LDAPServerMappings.LDAPServerMappingsADS:
						_ServerTypeValue = (Int16) LDAPServerType.ADS;
						break;
					case LDAPServerMappings.LDAPServerMappingsDomino:
						_ServerTypeValue = (Int16) LDAPServerType.Domino;
						break;
					case LDAPServerMappings.LDAPServerMappingsExchange:
						_ServerTypeValue = (Int16) LDAPServerType.Exchange;
						break;
					case LDAPServerMappings.LDAPServerMappingsNetscape:
						_ServerTypeValue = (Int16) LDAPServerType.Netscape;
						break;
					case LDAPServerMappings.LDAPServerMappingsNetware:
						_ServerTypeValue = (Int16) LDAPServerType.Netware;
						break;
				}
			}
			else
			{
				// When the device does not report a server type, Exchange is forced and overwrites
				// any earlier type. The alternate-server path leaves the type unchanged in that
				// case.
				_ServerTypeValue = (Int16) LDAPServerType.Exchange;
			}
			//
			//	Default
			//
			if (_ServerTypeValue == (Int16) LDAPServerType.Exchange)
			{
				// The five blocks are separate if statements, but none of them changes
				// _ServerTypeValue, so at most one runs. Example: a device reporting
				// LDAPServerMappingsDomino stores 1, and only the Domino block reads its fourteen
				// mappings.
				_MappingsLoginNameEnabled = ldapDirectoryService.LdapMultipleMappingsService.LDAPServerMappingsExchange.LDAPUserIDIsSupported;
				if (_MappingsLoginNameEnabled)
					_MappingsLoginNameValue = ldapDirectoryService.LdapMultipleMappingsService.LDAPServerMappingsExchange.LDAPUserID;

				_MappingsNameEnabled = ldapDirectoryService.LdapMultipleMappingsService.LDAPServerMappingsExchange.LDAPCommonNameIsSupported;
				if (_MappingsNameEnabled)
					_MappingsNameValue = ldapDirectoryService.LdapMultipleMappingsService.LDAPServerMappingsExchange.LDAPCommonName;

				_MappingsBusinessAddressEnabled = ldapDirectoryService.LdapMultipleMappingsService.LDAPServerMappingsExchange.LDAPBusinessAddressIsSupported;
				if (_MappingsBusinessAddressEnabled)
					_MappingsBusinessAddressValue = ldapDirectoryService.LdapMultipleMappingsService.LDAPServerMappingsExchange.LDAPBusinessAddress;

				_MappingsBusinessPhoneEnabled = ldapDirectoryService.LdapMultipleMappingsService.LDAPServerMappingsExchange.LDAPBusinessPhoneIsSupported;
				if (_MappingsBusinessPhoneEnabled)
					_MappingsBusinessPhoneValue = ldapDirectoryService.LdapMultipleMappingsService.LDAPServerMappingsExchange.LDAPBusinessPhone;

				_MappingsOfficeEnabled = ldapDirectoryService.LdapMultipleMappingsService.LDAPServerMappingsExchange.LDAPOfficeIsSupported;
				if (_MappingsOfficeEnabled)
					_MappingsOfficeValue = ldapDirectoryService.LdapMultipleMappingsService.LDAPServerMappingsExchange.LDAPOffice;

				_MappingsCityEnabled = ldapDirectoryService.LdapMultipleMappingsService.LDAPServerMappingsExchange.LDAPCityIsSupported;
				if (_MappingsCityEnabled)
					_MappingsCityValue = ldapDirectoryService.LdapMultipleMappingsService.LDAPServerMappingsExchange.LDAPCity;

				_MappingsStateEnabled = ldapDirectoryService.LdapMultipleMappingsService.LDAPServerMappingsExchange.LDAPStateIsSupported;
				if (_MappingsStateEnabled)
					_MappingsStateValue = ldapDirectoryService.LdapMultipleMappingsService.LDAPServerMappingsExchange.LDAPState;

				_MappingsZipCodeEnabled = ldapDirectoryService.LdapMultipleMappingsService.LDAPServerMappingsExchange.LDAPZipIsSupported;
				if (_MappingsZipCodeEnabled)
					_MappingsZipCodeValue = ldapDirectoryService.LdapMultipleMappingsService.LDAPServerMappingsExchange.LDAPZip;

				_MappingsCountryEnabled = ldapDirectoryService.LdapMultipleMappingsService.LDAPServerMappingsExchange.LDAPCountryIsSupported;
				if (_MappingsCountryEnabled)
					_MappingsCountryValue = ldapDirectoryService.LdapMultipleMappingsService.LDAPServerMappingsExchange.LDAPCountry;

				_MappingsFaxPhoneNumberEnabled = ldapDirectoryService.LdapMultipleMappingsService.LDAPServerMappingsExchange.LDAPFaxPhoneNumberIsSupported;
				if (_MappingsFaxPhoneNumberEnabled)
					_MappingsFaxPhoneNumberValue = ldapDirectoryService.LdapMultipleMappingsService.LDAPServerMappingsExchange.LDAPFaxPhoneNumber;

				// As on the flat path, the home mapping comes from the scan-to-home attribute of
				// the selected set.
				_MappingsHomeEnabled = ldapDirectoryService.LdapMultipleMappingsService.LDAPServerMappingsExchange.LDAPScanToHomeIsSupported;
				if (_MappingsHomeEnabled)
					_MappingsHomeValue = ldapDirectoryService.LdapMultipleMappingsService.LDAPServerMappingsExchange.LDAPScanToHome;

				_MappingsInternetFaxEnabled = ldapDirectoryService.LdapMultipleMappingsService.LDAPServerMappingsExchange.LDAPInternetFaxAddressIsSupported;
				if (_MappingsInternetFaxEnabled)
					_MappingsInternetFaxValue = ldapDirectoryService.LdapMultipleMappingsService.LDAPServerMappingsExchange.LDAPInternetFaxAddress;

				// E-mail is read after fax and home here, unlike the flat path. The order inside a
				// block has no effect, because each flag and value pair is read on its own.
				_MappingsEmailAddressEnabled = ldapDirectoryService.LdapMultipleMappingsService.LDAPServerMappingsExchange.LDAPEMailAddressIsSupported;
				if (_MappingsEmailAddressEnabled)
					_MappingsEmailAddressValue = ldapDirectoryService.LdapMultipleMappingsService.LDAPServerMappingsExchange.LDAPEMailAddress;

				_MappingsMembershipEnabled = ldapDirectoryService.LdapMultipleMappingsService.LDAPServerMappingsExchange.LDAPMembershipIsSupported;
				if (_MappingsMembershipEnabled)
					_MappingsMembershipValue = ldapDirectoryService.LdapMultipleMappingsService.LDAPServerMappingsExchange.LDAPMembership;
			}
			// This block makes the same fourteen reads as the Exchange block, from the Domino set
			// of LdapMultipleMappingsService.
			if (_ServerTypeValue == (Int16) LDAPServerType.Domino)
			{
				_MappingsLoginNameEnabled = ldapDirectoryService.LdapMultipleMappingsService.LDAPServerMappingsDomino.LDAPUserIDIsSupported;
				if (_MappingsLoginNameEnabled)
					_MappingsLoginNameValue = ldapDirectoryService.LdapMultipleMappingsService.LDAPServerMappingsDomino.LDAPUserID;

				_MappingsNameEnabled = ldapDirectoryService.LdapMultipleMappingsService.LDAPServerMappingsDomino.LDAPCommonNameIsSupported;
				if (_MappingsNameEnabled)
					_MappingsNameValue = ldapDirectoryService.LdapMultipleMappingsService.LDAPServerMappingsDomino.LDAPCommonName;

				_MappingsBusinessAddressEnabled = ldapDirectoryService.LdapMultipleMappingsService.LDAPServerMappingsDomino.LDAPBusinessAddressIsSupported;
				if (_MappingsBusinessAddressEnabled)
					_MappingsBusinessAddressValue = ldapDirectoryService.LdapMultipleMappingsService.LDAPServerMappingsDomino.LDAPBusinessAddress;

				_MappingsBusinessPhoneEnabled = ldapDirectoryService.LdapMultipleMappingsService.LDAPServerMappingsDomino.LDAPBusinessPhoneIsSupported;
				if (_MappingsBusinessPhoneEnabled)
					_MappingsBusinessPhoneValue = ldapDirectoryService.LdapMultipleMappingsService.LDAPServerMappingsDomino.LDAPBusinessPhone;

				_MappingsOfficeEnabled = ldapDirectoryService.LdapMultipleMappingsService.LDAPServerMappingsDomino.LDAPOfficeIsSupported;
				if (_MappingsOfficeEnabled)
					_MappingsOfficeValue = ldapDirectoryService.LdapMultipleMappingsService.LDAPServerMappingsDomino.LDAPOffice;

				_MappingsCityEnabled = ldapDirectoryService.LdapMultipleMappingsService.LDAPServerMappingsDomino.LDAPCityIsSupported;
				if (_MappingsCityEnabled)
					_MappingsCityValue = ldapDirectoryService.LdapMultipleMappingsService.LDAPServerMappingsDomino.LDAPCity;

				_MappingsStateEnabled = ldapDirectoryService.LdapMultipleMappingsService.LDAPServerMappingsDomino.LDAPStateIsSupported;
				if (_MappingsStateEnabled)
					_MappingsStateValue = ldapDirectoryService.LdapMultipleMappingsService.LDAPServerMappingsDomino.LDAPState;

				_MappingsZipCodeEnabled = ldapDirectoryService.LdapMultipleMappingsService.LDAPServerMappingsDomino.LDAPZipIsSupported;
				if (_MappingsZipCodeEnabled)
					_MappingsZipCodeValue = ldapDirectoryService.LdapMultipleMappingsService.LDAPServerMappingsDomino.LDAPZip;

				_MappingsCountryEnabled = ldapDirectoryService.LdapMultipleMappingsService.LDAPServerMappingsDomino.LDAPCountryIsSupported;
				if (_MappingsCountryEnabled)
					_MappingsCountryValue = ldapDirectoryService.LdapMultipleMappingsService.LDAPServerMappingsDomino.LDAPCountry;

				_MappingsFaxPhoneNumberEnabled = ldapDirectoryService.LdapMultipleMappingsService.LDAPServerMappingsDomino.LDAPFaxPhoneNumberIsSupported;
				if (_MappingsFaxPhoneNumberEnabled)
					_MappingsFaxPhoneNumberValue = ldapDirectoryService.LdapMultipleMappingsService.LDAPServerMappingsDomino.LDAPFaxPhoneNumber;

				_MappingsHomeEnabled = ldapDirectoryService.LdapMultipleMappingsService.LDAPServerMappingsDomino.LDAPScanToHomeIsSupported;
				if (_MappingsHomeEnabled)
					_MappingsHomeValue = ldapDirectoryService.LdapMultipleMappingsService.LDAPServerMappingsDomino.LDAPScanToHome;

				_MappingsInternetFaxEnabled = ldapDirectoryService.LdapMultipleMappingsService.LDAPServerMappingsDomino.LDAPInternetFaxAddressIsSupported;
				if (_MappingsInternetFaxEnabled)
					_MappingsInternetFaxValue = ldapDirectoryService.LdapMultipleMappingsService.LDAPServerMappingsDomino.LDAPInternetFaxAddress;

				_MappingsEmailAddressEnabled = ldapDirectoryService.LdapMultipleMappingsService.LDAPServerMappingsDomino.LDAPEMailAddressIsSupported;
				if (_MappingsEmailAddressEnabled)
					_MappingsEmailAddressValue = ldapDirectoryService.LdapMultipleMappingsService.LDAPServerMappingsDomino.LDAPEMailAddress;

				_MappingsMembershipEnabled = ldapDirectoryService.LdapMultipleMappingsService.LDAPServerMappingsDomino.LDAPMembershipIsSupported;
				if (_MappingsMembershipEnabled)
					_MappingsMembershipValue = ldapDirectoryService.LdapMultipleMappingsService.LDAPServerMappingsDomino.LDAPMembership;
			}
			// The device's own Netware set is read here. The Netware column of the default tables,
			// with its swapped office and city, plays no part in this load.
			if (_ServerTypeValue == (Int16) LDAPServerType.Netware)
			{
				_MappingsLoginNameEnabled = ldapDirectoryService.LdapMultipleMappingsService.LDAPServerMappingsNetware.LDAPUserIDIsSupported;
				if (_MappingsLoginNameEnabled)
					_MappingsLoginNameValue = ldapDirectoryService.LdapMultipleMappingsService.LDAPServerMappingsNetware.LDAPUserID;

				_MappingsNameEnabled = ldapDirectoryService.LdapMultipleMappingsService.LDAPServerMappingsNetware.LDAPCommonNameIsSupported;
				if (_MappingsNameEnabled)
					_MappingsNameValue = ldapDirectoryService.LdapMultipleMappingsService.LDAPServerMappingsNetware.LDAPCommonName;

				_MappingsBusinessAddressEnabled = ldapDirectoryService.LdapMultipleMappingsService.LDAPServerMappingsNetware.LDAPBusinessAddressIsSupported;
				if (_MappingsBusinessAddressEnabled)
					_MappingsBusinessAddressValue = ldapDirectoryService.LdapMultipleMappingsService.LDAPServerMappingsNetware.LDAPBusinessAddress;

				_MappingsBusinessPhoneEnabled = ldapDirectoryService.LdapMultipleMappingsService.LDAPServerMappingsNetware.LDAPBusinessPhoneIsSupported;
				if (_MappingsBusinessPhoneEnabled)
					_MappingsBusinessPhoneValue = ldapDirectoryService.LdapMultipleMappingsService.LDAPServerMappingsNetware.LDAPBusinessPhone;

				_MappingsOfficeEnabled = ldapDirectoryService.LdapMultipleMappingsService.LDAPServerMappingsNetware.LDAPOfficeIsSupported;
				if (_MappingsOfficeEnabled)
					_MappingsOfficeValue = ldapDirectoryService.LdapMultipleMappingsService.LDAPServerMappingsNetware.LDAPOffice;

				_MappingsCityEnabled = ldapDirectoryService.LdapMultipleMappingsService.LDAPServerMappingsNetware.LDAPCityIsSupported;
				if (_MappingsCityEnabled)
					_MappingsCityValue = ldapDirectoryService.LdapMultipleMappingsService.LDAPServerMappingsNetware.LDAPCity;

				_MappingsStateEnabled = ldapDirectoryService.LdapMultipleMappingsService.LDAPServerMappingsNetware.LDAPStateIsSupported;
				if (_MappingsStateEnabled)
					_MappingsStateValue = ldapDirectoryService.LdapMultipleMappingsService.LDAPServerMappingsNetware.LDAPState;

				_MappingsZipCodeEnabled = ldapDirectoryService.LdapMultipleMappingsService.LDAPServerMappingsNetware.LDAPZipIsSupported;
				if (_MappingsZipCodeEnabled)
					_MappingsZipCodeValue = ldapDirectoryService.LdapMultipleMappingsService.LDAPServerMappingsNetware.LDAPZip;

				_MappingsCountryEnabled = ldapDirectoryService.LdapMultipleMappingsService.LDAPServerMappingsNetware.LDAPCountryIsSupported;
				if (_MappingsCountryEnabled)
					_MappingsCountryValue = ldapDirectoryService.LdapMultipleMappingsService.LDAPServerMappingsNetware.LDAPCountry;

				_MappingsFaxPhoneNumberEnabled = ldapDirectoryService.LdapMultipleMappingsService.LDAPServerMappingsNetware.LDAPFaxPhoneNumberIsSupported;
				if (_MappingsFaxPhoneNumberEnabled)
					_MappingsFaxPhoneNumberValue = ldapDirectoryService.LdapMultipleMappingsService.LDAPServerMappingsNetware.LDAPFaxPhoneNumber;

				_MappingsHomeEnabled = ldapDirectoryService.LdapMultipleMappingsService.LDAPServerMappingsNetware.LDAPScanToHomeIsSupported;
				if (_MappingsHomeEnabled)
					_MappingsHomeValue = ldapDirectoryService.LdapMultipleMappingsService.LDAPServerMappingsNetware.LDAPScanToHome;

				_MappingsInternetFaxEnabled = ldapDirectoryService.LdapMultipleMappingsService.LDAPServerMappingsNetware.LDAPInternetFaxAddressIsSupported;
				if (_MappingsInternetFaxEnabled)
					_MappingsInternetFaxValue = ldapDirectoryService.LdapMultipleMappingsService.LDAPServerMappingsNetware.LDAPInternetFaxAddress;

				_MappingsEmailAddressEnabled = ldapDirectoryService.LdapMultipleMappingsService.LDAPServerMappingsNetware.LDAPEMailAddressIsSupported;
				if (_MappingsEmailAddressEnabled)
					_MappingsEmailAddressValue = ldapDirectoryService.LdapMultipleMappingsService.LDAPServerMappingsNetware.LDAPEMailAddress;

				_MappingsMembershipEnabled = ldapDirectoryService.LdapMultipleMappingsService.LDAPServerMappingsNetware.LDAPMembershipIsSupported;
				if (_MappingsMembershipEnabled)
					_MappingsMembershipValue = ldapDirectoryService.LdapMultipleMappingsService.LDAPServerMappingsNetware.LDAPMembership;
			}
			// The same fourteen reads are made from the ADS set, when the stored type is 3.
			if (_ServerTypeValue == (Int16) LDAPServerType.ADS)
			{
				_MappingsLoginNameEnabled = ldapDirectoryService.LdapMultipleMappingsService.LDAPServerMappingsADS.LDAPUserIDIsSupported;
				if (_MappingsLoginNameEnabled)
					_MappingsLoginNameValue = ldapDirectoryService.LdapMultipleMappingsService.LDAPServerMappingsADS.LDAPUserID;

				_MappingsNameEnabled = ldapDirectoryService.LdapMultipleMappingsService.LDAPServerMappingsADS.LDAPCommonNameIsSupported;
				if (_MappingsNameEnabled)
					_MappingsNameValue = ldapDirectoryService.LdapMultipleMappingsService.LDAPServerMappingsADS.LDAPCommonName;

				_MappingsBusinessAddressEnabled = ldapDirectoryService.LdapMultipleMappingsService.LDAPServerMappingsADS.LDAPBusinessAddressIsSupported;
				if (_MappingsBusinessAddressEnabled)
					_MappingsBusinessAddressValue = ldapDirectoryService.LdapMultipleMappingsService.LDAPServerMappingsADS.LDAPBusinessAddress;

				_MappingsBusinessPhoneEnabled = ldapDirectoryService.LdapMultipleMappingsService.LDAPServerMappingsADS.LDAPBusinessPhoneIsSupported;
				if (_MappingsBusinessPhoneEnabled)
					_MappingsBusinessPhoneValue = ldapDirectoryService.LdapMultipleMappingsService.LDAPServerMappingsADS.LDAPBusinessPhone;

				_MappingsOfficeEnabled = ldapDirectoryService.LdapMultipleMappingsService.LDAPServerMappingsADS.LDAPOfficeIsSupported;
				if (_MappingsOfficeEnabled)
					_MappingsOfficeValue = ldapDirectoryService.LdapMultipleMappingsService.LDAPServerMappingsADS.LDAPOffice;

				_MappingsCityEnabled = ldapDirectoryService.LdapMultipleMappingsService.LDAPServerMappingsADS.LDAPCityIsSupported;
				if (_MappingsCityEnabled)
					_MappingsCityValue = ldapDirectoryService.LdapMultipleMappingsService.LDAPServerMappingsADS.LDAPCity;

				_MappingsStateEnabled = ldapDirectoryService.LdapMultipleMappingsService.LDAPServerMappingsADS.LDAPStateIsSupported;
				if (_MappingsStateEnabled)
					_MappingsStateValue = ldapDirectoryService.LdapMultipleMappingsService.LDAPServerMappingsADS.LDAPState;

				_MappingsZipCodeEnabled = ldapDirectoryService.LdapMultipleMappingsService.LDAPServerMappingsADS.LDAPZipIsSupported;
				if (_MappingsZipCodeEnabled)
					_MappingsZipCodeValue = ldapDirectoryService.LdapMultipleMappingsService.LDAPServerMappingsADS.LDAPZip;

				_MappingsCountryEnabled = ldapDirectoryService.LdapMultipleMappingsService.LDAPServerMappingsADS.LDAPCountryIsSupported;
				if (_MappingsCountryEnabled)
					_MappingsCountryValue = ldapDirectoryService.LdapMultipleMappingsService.LDAPServerMappingsADS.LDAPCountry;

				_MappingsFaxPhoneNumberEnabled = ldapDirectoryService.LdapMultipleMappingsService.LDAPServerMappingsADS.LDAPFaxPhoneNumberIsSupported;
				if (_MappingsFaxPhoneNumberEnabled)
					_MappingsFaxPhoneNumberValue = ldapDirectoryService.LdapMultipleMappingsService.LDAPServerMappingsADS.LDAPFaxPhoneNumber;

				_MappingsHomeEnabled = ldapDirectoryService.LdapMultipleMappingsService.LDAPServerMappingsADS.LDAPScanToHomeIsSupported;
				if (_MappingsHomeEnabled)
					_MappingsHomeValue = ldapDirectoryService.LdapMultipleMappingsService.LDAPServerMappingsADS.LDAPScanToHome;

				_MappingsInternetFaxEnabled = ldapDirectoryService.LdapMultipleMappingsService.LDAPServerMappingsADS.LDAPInternetFaxAddressIsSupported;
				if (_MappingsInternetFaxEnabled)
					_MappingsInternetFaxValue = ldapDirectoryService.LdapMultipleMappingsService.LDAPServerMappingsADS.LDAPInternetFaxAddress;

				_MappingsEmailAddressEnabled = ldapDirectoryService.LdapMultipleMappingsService.LDAPServerMappingsADS.LDAPEMailAddressIsSupported;
				if (_MappingsEmailAddressEnabled)
					_MappingsEmailAddressValue = ldapDirectoryService.LdapMultipleMappingsService.LDAPServerMappingsADS.LDAPEMailAddress;

				_MappingsMembershipEnabled = ldapDirectoryService.LdapMultipleMappingsService.LDAPServerMappingsADS.LDAPMembershipIsSupported;
				if (_MappingsMembershipEnabled)
					_MappingsMembershipValue = ldapDirectoryService.LdapMultipleMappingsService.LDAPServerMappingsADS.LDAPMembership;
			}
			// The Netscape set, type 4, is the last block checked. A type that reached none of the
			// five blocks leaves every mapping unchanged.
			if (_ServerTypeValue == (Int16) LDAPServerType.Netscape)
			{
				_MappingsLoginNameEnabled = ldapDirectoryService.LdapMultipleMappingsService.LDAPServerMappingsNetscape.LDAPUserIDIsSupported;
				if (_MappingsLoginNameEnabled)
					_MappingsLoginNameValue = ldapDirectoryService.LdapMultipleMappingsService.LDAPServerMappingsNetscape.LDAPUserID;

				_MappingsNameEnabled = ldapDirectoryService.LdapMultipleMappingsService.LDAPServerMappingsNetscape.LDAPCommonNameIsSupported;
				if (_MappingsNameEnabled)
					_MappingsNameValue = ldapDirectoryService.LdapMultipleMappingsService.LDAPServerMappingsNetscape.LDAPCommonName;

				_MappingsBusinessAddressEnabled = ldapDirectoryService.LdapMultipleMappingsService.LDAPServerMappingsNetscape.LDAPBusinessAddressIsSupported;
				if (_MappingsBusinessAddressEnabled)
					_MappingsBusinessAddressValue = ldapDirectoryService.LdapMultipleMappingsService.LDAPServerMappingsNetscape.LDAPBusinessAddress;

				_MappingsBusinessPhoneEnabled = ldapDirectoryService.LdapMultipleMappingsService.LDAPServerMappingsNetscape.LDAPBusinessPhoneIsSupported;
				if (_MappingsBusinessPhoneEnabled)
					_MappingsBusinessPhoneValue = ldapDirectoryService.LdapMultipleMappingsService.LDAPServerMappingsNetscape.LDAPBusinessPhone;

				_MappingsOfficeEnabled = ldapDirectoryService.LdapMultipleMappingsService.LDAPServerMappingsNetscape.LDAPOfficeIsSupported;
				if (_MappingsOfficeEnabled)
					_MappingsOfficeValue = ldapDirectoryService.LdapMultipleMappingsService.LDAPServerMappingsNetscape.LDAPOffice;

				_MappingsCityEnabled = ldapDirectoryService.LdapMultipleMappingsService.LDAPServerMappingsNetscape.LDAPCityIsSupported;
				if (_MappingsCityEnabled)
					_MappingsCityValue = ldapDirectoryService.LdapMultipleMappingsService.LDAPServerMappingsNetscape.LDAPCity;

				_MappingsStateEnabled = ldapDirectoryService.LdapMultipleMappingsService.LDAPServerMappingsNetscape.LDAPStateIsSupported;
				if (_MappingsStateEnabled)
					_MappingsStateValue = ldapDirectoryService.LdapMultipleMappingsService.LDAPServerMappingsNetscape.LDAPState;

				_MappingsZipCodeEnabled = ldapDirectoryService.LdapMultipleMappingsService.LDAPServerMappingsNetscape.LDAPZipIsSupported;
				if (_MappingsZipCodeEnabled)
					_MappingsZipCodeValue = ldapDirectoryService.LdapMultipleMappingsService.LDAPServerMappingsNetscape.LDAPZip;

				_MappingsCountryEnabled = ldapDirectoryService.LdapMultipleMappingsService.LDAPServerMappingsNetscape.LDAPCountryIsSupported;
				if (_MappingsCountryEnabled)
					_MappingsCountryValue = ldapDirectoryService.LdapMultipleMappingsService.LDAPServerMappingsNetscape.LDAPCountry;

				_MappingsFaxPhoneNumberEnabled = ldapDirectoryService.LdapMultipleMappingsService.LDAPServerMappingsNetscape.LDAPFaxPhoneNumberIsSupported;
				if (_MappingsFaxPhoneNumberEnabled)
					_MappingsFaxPhoneNumberValue = ldapDirectoryService.LdapMultipleMappingsService.LDAPServerMappingsNetscape.LDAPFaxPhoneNumber;

				_MappingsHomeEnabled = ldapDirectoryService.LdapMultipleMappingsService.LDAPServerMappingsNetscape.LDAPScanToHomeIsSupported;
				if (_MappingsHomeEnabled)
					_MappingsHomeValue = ldapDirectoryService.LdapMultipleMappingsService.LDAPServerMappingsNetscape.LDAPScanToHome;

				_MappingsInternetFaxEnabled = ldapDirectoryService.LdapMultipleMappingsService.LDAPServerMappingsNetscape.LDAPInternetFaxAddressIsSupported;
				if (_MappingsInternetFaxEnabled)
					_MappingsInternetFaxValue = ldapDirectoryService.LdapMultipleMappingsService.LDAPServerMappingsNetscape.LDAPInternetFaxAddress;

				_MappingsEmailAddressEnabled = ldapDirectoryService.LdapMultipleMappingsService.LDAPServerMappingsNetscape.LDAPEMailAddressIsSupported;
				if (_MappingsEmailAddressEnabled)
					_MappingsEmailAddressValue = ldapDirectoryService.LdapMultipleMappingsService.LDAPServerMappingsNetscape.LDAPEMailAddress;

				_MappingsMembershipEnabled = ldapDirectoryService.LdapMultipleMappingsService.LDAPServerMappingsNetscape.LDAPMembershipIsSupported;
				if (_MappingsMembershipEnabled)
					_MappingsMembershipValue = ldapDirectoryService.LdapMultipleMappingsService.LDAPServerMappingsNetscape.LDAPMembership;
			}
		}

		/// <summary>
		/// This writes the current settings of this entry back to the device through the protocol
		/// manager.
		/// </summary>
		protected override void SaveToDevice()
		{
			// The service is cached the same way as in LoadFromDevice. There is no early return
			// here, so a null service is passed on to the protocol manager unchanged.
			if (_ProtocolService == null)
				_ProtocolService = ProtocolService;
			// The field is resolved before the call and passed by ref, so the callee may replace
			// the service instance that this object keeps.
			ProtocolManager.ExternalServerLdapProtocolUpdateDevice(this, ref _ProtocolService, false, false);
		}
	} 
}
