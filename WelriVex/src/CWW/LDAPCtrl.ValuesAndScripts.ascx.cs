using System;
using System.Web.Mvc;
using System.Web.UI;
using System.Web.UI.WebControls;

using Obrefen.Gardetra.WidgetsServerControls;
using Obrefen.CWW.Controls;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.ConfigurationSet.Protocol;
using System.Text;


namespace Obrefen.CWW
{
	public partial class Devices_ConfigSets_Protocol_ExternalServer_LDAPCtrl : Obrefen.CWW.CWWConfigSetBaseCtrl
	{
		public override void GetValues()
		{
			AddToSummaryCollection(_TxtLDAPFriendlyName, false);
			AddToSummaryCollection(_TxtPrimaryDNSName, false);
			AddToSummaryCollection(_TxtPrimaryServerPort, false);
			AddToSummaryCollection(_TxtAlternateDNSName, false);
			AddToSummaryCollection(_TxtAlternateServerPort, false);
			AddToSummaryCollection(_TxtLDAPDescription, false);
			AddToSummaryCollection(_TxtLDAPSearchDirectoryRoot, false);
			AddToSummaryCollection(_DdLDAPServerLoginCredentials, false);
			
			// The login name and codeword rows appear in the summary only while the credentials
			// dropdown shows the SDE_SYSTEM entry. Otherwise they are removed, so rows from an
			// earlier selection do not remain.
			if (_DdLDAPServerLoginCredentials.DdValue.SelectedItem.Text == "SDE_SYSTEM")
			{
                AddToSummaryCollection(_TxtLDAPLoginName, false);
                AddToSummaryCollection(_TxtLDAPCodeword, false);
			}
			else
            {
                RemoveFromSummaryCollection(_TxtLDAPLoginName);
                RemoveFromSummaryCollection(_TxtLDAPCodeword);
			}

			AddToSummaryCollection(_DdEnableSSL, false);
			AddToSummaryCollection(_DdValidateRepositorySSLCertificate, false);
			AddToSummaryCollection(_TxtMaxNumSearchResults, false);
			AddToSummaryCollection(_TxtSearchTimeout, false);
			AddToSummaryCollection(_DdEnableLDAPReferrals, false);

			// Domain Filter
			AddToSummaryCollection(_DdEnablePrependDomainName, false);
			AddToSummaryCollection(_TxtDomainNameFilter, false, "", _DdEnablePrependDomainName);

			// custom filter ID
			AddToSummaryCollection(_DdEnableCustomAddressBookFilter, false);
			AddToSummaryCollection(_TxtAddressBookQuery, false, "", _DdEnableCustomAddressBookFilter);

			AddToSummaryCollection(_DdEnableCustomUserIDFilter, false);
			AddToSummaryCollection(_TxtUserIDQuery, false, "", _DdEnableCustomUserIDFilter);

			//Advanced Settings
			AddToSummaryCollection(_DdLDAPServerType, false);
			AddToSummaryCollection(_DdSearchMappedName, false);
			AddToSummaryCollection(_DdSearchSurnameGiven, false);
			AddToSummaryCollection(_DdSearchDisplayName, false);
			AddToSummaryCollection(_DdSortResultsbyMappedField, false);

			// Mappings
			if (_TxtMappingsLoginName.Value != "")
			{
				AddToSummaryCollection(_TxtMappingsLoginName, true);
			}
			else
				if( _UserIDMapping.IsEnabled )
				{
					
					// For each mapping row, the summary shows the value held in the hidden field,
					// which is the same value GetMappingValues stores, not the control's own text.
					AddToSummaryCollection(_UserIDMapping, false, _loginMappingHidden.Value);
				}
				else if(_TxtMappingsLoginName.Value == "" && !_UserIDMapping.IsEnabled)
					RemoveFromSummaryCollection(Obrefen.CWW.CWWLib.Common.GetString(_TxtMappingsLoginName.DeviceProperty.ToString()));
				
			if (_TxtMappingsPassword.Value != String.Empty)
				AddToSummaryCollection(_TxtMappingsPassword, false);
			else
				RemoveFromSummaryCollection(_TxtMappingsPassword);

			AddToSummaryCollection(_TxtMappingsNameSearch, false);
			AddToSummaryCollection(_DdLDAPServerType, false);
			AddToSummaryCollection(_CommonNameMapping, false, _nameMappingHidden.Value);
			AddToSummaryCollection(_EmailAddressMapping, false, _emailAddressMappingHidden.Value);
			AddToSummaryCollection(_BusinessAddressMapping, false, _businessAddressMappingHidden.Value);
			AddToSummaryCollection(_OfficeNameMapping, false, _officeNameMappingHidden.Value);
			AddToSummaryCollection(_CityMapping, false, _cityMappingHidden.Value);
			AddToSummaryCollection(_StateMapping, false, _stateMappingHidden.Value);
			AddToSummaryCollection(_ZipMapping, false, _zipMappingHidden.Value);
			AddToSummaryCollection(_CountryMapping, false, _countryMappingHidden.Value);
			AddToSummaryCollection(_HomeMapping, false, _homeMappingHidden.Value);
			AddToSummaryCollection(_InternetFaxMapping, false, _ifaxMappingHidden.Value);
			AddToSummaryCollection(_FaxNumberMapping, false, _faxPhoneMappingHidden.Value);
			AddToSummaryCollection(_MembershipMapping, false, _membershipMappingHidden.Value);
			// These controls were already added above, some with a dependency on their enable
			// dropdown. Adding them again here happens after the dependent entries.
			AddToSummaryCollection(_DdEnablePrependDomainName, false);
			AddToSummaryCollection(_TxtDomainNameFilter, false);
			AddToSummaryCollection(_DdEnableCustomAddressBookFilter, false);
			AddToSummaryCollection(_TxtAddressBookQuery, false);
			AddToSummaryCollection(_DdEnableCustomUserIDFilter, false);
			AddToSummaryCollection(_TxtUserIDQuery, false);
			AddToSummaryCollection(_BusinessPhoneMapping, false, _businessPhoneMappingHidden.Value);
			

			ExternalServerLdap ldapServer = null;
			// ServerIndex picks the entry to write: 0 is the primary server and 1 to 8 are the
			// alternates. Any other index leaves ldapServer null, and only the summary is updated.
			switch (this.ServerIndex)
			{
				case 0:
					ldapServer = SmartConfigSet.SmartProtocol.ExternalServer.PrimaryLdapServer;
					break;
				case 1:
					ldapServer = SmartConfigSet.SmartProtocol.ExternalServer.Alternate1LdapServer;
					break;
				case 2:
					ldapServer = SmartConfigSet.SmartProtocol.ExternalServer.Alternate2LdapServer;
					break;
				case 3:
					ldapServer = SmartConfigSet.SmartProtocol.ExternalServer.Alternate3LdapServer;
					break;
				case 4:
					ldapServer = SmartConfigSet.SmartProtocol.ExternalServer.Alternate4LdapServer;
					break;
				case 5:
					ldapServer = SmartConfigSet.SmartProtocol.ExternalServer.Alternate5LdapServer;
					break;
				case 6:
					ldapServer = SmartConfigSet.SmartProtocol.ExternalServer.Alternate6LdapServer;
					break;
				case 7:
					ldapServer = SmartConfigSet.SmartProtocol.ExternalServer.Alternate7LdapServer;
					break;
				case 8:
					ldapServer = SmartConfigSet.SmartProtocol.ExternalServer.Alternate8LdapServer;
					break;
			}

			if (ldapServer != null)
			{
				ldapServer.FriendlyNameEnabled = _TxtLDAPFriendlyName.IsEnabled;
				ldapServer.FriendlyNameValue = _TxtLDAPFriendlyName.Value;

				ldapServer.DNSNameEnabled = _TxtPrimaryDNSName.IsEnabled;
				ldapServer.DNSNameValue = _TxtPrimaryDNSName.Value;

				ldapServer.PortEnabled = _TxtPrimaryServerPort.IsEnabled;
				// int.Parse throws on an empty or non-numeric port, so an unparsable value stops
				// the copy before the remaining fields reach the server entry.
				ldapServer.PortValue = int.Parse(_TxtPrimaryServerPort.Value);

				ldapServer.DNSName2Enabled = _TxtAlternateDNSName.IsEnabled;
				ldapServer.DNSName2Value = _TxtAlternateDNSName.Value;

				ldapServer.Port2Enabled = _TxtAlternateServerPort.IsEnabled;
				if (!String.IsNullOrEmpty(_TxtAlternateServerPort.Value))
					ldapServer.Port2Value = int.Parse(_TxtAlternateServerPort.Value);

				ldapServer.DescriptionEnabled = _TxtLDAPDescription.IsEnabled;
				ldapServer.DescriptionValue = _TxtLDAPDescription.Value;

				ldapServer.SearchDirectoryRootEnabled = _TxtLDAPSearchDirectoryRoot.IsEnabled;
				ldapServer.SearchDirectoryRootValue = _TxtLDAPSearchDirectoryRoot.Value;

				ldapServer.ServerLoginCredentialsEnabled = _DdLDAPServerLoginCredentials.IsEnabled;
				ldapServer.ServerLoginCredentialsValue = int.Parse(_DdLDAPServerLoginCredentials.Value);

                ldapServer.LoginNameValue = _TxtLDAPLoginName.Value;
                // The login and codeword enabled flags copy the controls' state only when a login
                // name is present. With a null or empty name both are forced off, even when the
                // codeword control is enabled.
                if (_TxtLDAPLoginName.Value != null && _TxtLDAPLoginName.Value != String.Empty)
                {
                    ldapServer.LoginNameEnabled = _TxtLDAPLoginName.IsEnabled;                   
                    ldapServer.CodewordEnabled = _TxtLDAPCodeword.IsEnabled;
                }
                else
                {
                    ldapServer.LoginNameEnabled = false;
                    ldapServer.CodewordEnabled = false;
                }

                // A value equal to the eight-asterisk mask is left out, so the stored codeword
                // stays as it was; any other value, empty included, overwrites it.
                if (_TxtLDAPCodeword.Value != "********") { ldapServer.CodewordValue = _TxtLDAPCodeword.Value; }                

				ldapServer.EnableSSLEnabled = _DdEnableSSL.IsEnabled;
				ldapServer.EnableSSLValue = _DdEnableSSL.BoolValue;

				ldapServer.ValidateSSLCertificateEnabled = _DdValidateRepositorySSLCertificate.IsEnabled;
				ldapServer.ValidateSSLCertificateValue = _DdValidateRepositorySSLCertificate.BoolValue;

				ldapServer.MaxNumberOfSearchEnabled = _TxtMaxNumSearchResults.IsEnabled;
				ldapServer.MaxNumberOfSearchValue = int.Parse(_TxtMaxNumSearchResults.Value);

				ldapServer.SearchTimeoutEnabled = _TxtSearchTimeout.IsEnabled;
				ldapServer.SearchTimeoutValue = int.Parse(_TxtSearchTimeout.Value);

				ldapServer.EnableLDAPReferralsEnabled = _DdEnableLDAPReferrals.IsEnabled;
				ldapServer.EnableLDAPReferralsValue = _DdEnableLDAPReferrals.BoolValue;

				// mapped name
				ldapServer.SearchMappedNameEnabled = _DdSearchMappedName.IsEnabled;
				ldapServer.SearchMappedNameValue = _DdSearchMappedName.BoolValue;

				// mapped surname and given name
				ldapServer.SearchSurnameGivenEnabled = _DdSearchSurnameGiven.IsEnabled;
				ldapServer.SearchSurnameGivenValue = _DdSearchSurnameGiven.BoolValue;

				// mapped display name
				ldapServer.SearchDisplayNameEnabled = _DdSearchDisplayName.IsEnabled;
				ldapServer.SearchDisplayNameValue = _DdSearchDisplayName.BoolValue;

				// sort by mapped name
				ldapServer.SortResultsbyMappedFieldEnabled = _DdSortResultsbyMappedField.IsEnabled;
				ldapServer.SortResultsbyMappedFieldValue = int.Parse(_DdSortResultsbyMappedField.Value);

				// domain name prepend
				ldapServer.PrependEnableDomainNameEnabled = _DdEnablePrependDomainName.IsEnabled;
				ldapServer.PrependEnableDomainNameValue = _DdEnablePrependDomainName.BoolValue;
				ldapServer.PrependDomainNameFilterEnabled = _TxtDomainNameFilter.IsEnabled;
				// The domain filter text is stored only while its control is enabled, so a
				// disabled control keeps the previously stored value. The address book and user ID
				// queries below are stored unconditionally.
				if(_TxtDomainNameFilter.IsEnabled)
					ldapServer.PrependDomainNameFilterValue = _TxtDomainNameFilter.Value;

				// custom address book filter
				ldapServer.EmailEnableCustomFilterEnabled = _DdEnableCustomAddressBookFilter.IsEnabled;
				ldapServer.EmailEnableCustomFilterValue = _DdEnableCustomAddressBookFilter.BoolValue;
				ldapServer.EmailCustomFilterQueryValue = _TxtAddressBookQuery.Value;

				// custom ID
				ldapServer.UserIDEnableCustomFilterEnabled = _DdEnableCustomUserIDFilter.IsEnabled;
				ldapServer.UserIDEnableCustomFilterValue = _DdEnableCustomUserIDFilter.BoolValue;
				ldapServer.UserIDCustomFilterQueryValue = _TxtUserIDQuery.Value;

				// server type
				ldapServer.ServerTypeEnabled = _DdLDAPServerType.IsEnabled;
				ldapServer.ServerTypeValue = int.Parse(_DdLDAPServerType.Value);
				// This runs after the server type is set, so the mapping values are written to an
				// entry that already carries the selected type.
				GetMappingValues(ldapServer);

			}			

			// The base call runs last, after the server entry has been filled from the controls.
			base.GetValues();
		}

		/// <summary>
		/// Copies each attribute mapping to the server entry. The enabled flag comes from the
		/// visible mapping control, and the value comes from its paired hidden field.
		/// </summary>
		private void GetMappingValues(ExternalServerLdap ldapServer)
		{
			// Login attribute
			ldapServer.MappingsLoginNameEnabled = _UserIDMapping.IsEnabled;
			ldapServer.MappingsLoginNameValue = _loginMappingHidden.Value;

			// Name attribute
			ldapServer.MappingsNameEnabled = _CommonNameMapping.IsEnabled;
			ldapServer.MappingsNameValue = _nameMappingHidden.Value;

			// Email Address attribute
			ldapServer.MappingsEmailAddressEnabled = _EmailAddressMapping.IsEnabled;
			ldapServer.MappingsEmailAddressValue = _emailAddressMappingHidden.Value;

			// Business Phone attribute
			ldapServer.MappingsBusinessPhoneEnabled = _BusinessPhoneMapping.IsEnabled;
			ldapServer.MappingsBusinessPhoneValue = _businessPhoneMappingHidden.Value;

			// Business Address attribute
			ldapServer.MappingsBusinessAddressEnabled = _BusinessAddressMapping.IsEnabled;
			ldapServer.MappingsBusinessAddressValue = _businessAddressMappingHidden.Value;

			// Office attribute
			ldapServer.MappingsOfficeEnabled = _OfficeNameMapping.IsEnabled;
			ldapServer.MappingsOfficeValue = _officeNameMappingHidden.Value;

			// City attribute
			ldapServer.MappingsCityEnabled = _CityMapping.IsEnabled;
			ldapServer.MappingsCityValue = _cityMappingHidden.Value;

			// State attribute
			ldapServer.MappingsStateEnabled = _StateMapping.IsEnabled;
			ldapServer.MappingsStateValue = _stateMappingHidden.Value;

			// Zip Code attribute
			ldapServer.MappingsZipCodeEnabled = _ZipMapping.IsEnabled;
			ldapServer.MappingsZipCodeValue = _zipMappingHidden.Value;

			// Country attribute
			ldapServer.MappingsCountryEnabled = _CountryMapping.IsEnabled;
			ldapServer.MappingsCountryValue = _countryMappingHidden.Value;

			// Home attribute
			ldapServer.MappingsHomeEnabled = _HomeMapping.IsEnabled;
			ldapServer.MappingsHomeValue = _homeMappingHidden.Value;

			// Internet Fax attribute
			ldapServer.MappingsInternetFaxEnabled = _InternetFaxMapping.IsEnabled;
			ldapServer.MappingsInternetFaxValue = _ifaxMappingHidden.Value;

			// Fax Number attribute
			ldapServer.MappingsFaxPhoneNumberEnabled = _FaxNumberMapping.IsEnabled;
			ldapServer.MappingsFaxPhoneNumberValue = _faxPhoneMappingHidden.Value;

			// Membership attribute
			ldapServer.MappingsMembershipEnabled = _MembershipMapping.IsEnabled;
			ldapServer.MappingsMembershipValue = _membershipMappingHidden.Value;


		}

		/// <summary>
		/// The apply result of the external server section is loaded into this control before the
		/// base class decides whether there are errors.
		/// </summary>
		override public Boolean HasErrors()
		{

			SetResults(SmartConfigSet.SmartProtocol.ExternalServer.ConfigSetApplyResult);
			
			return base.HasErrors();
		}

		/// <summary>
		/// Builds a client call that passes the selected server type as a parsed integer, the
		/// control IDs of the connection and mapping fields, the status element IDs and LangID.
		/// Every argument is wrapped in single quotes.
		/// </summary>
		private string RetrieveMappingsScript()
		{
			StringBuilder sb = new StringBuilder();

			StringBuilder hiddenValueIDs = new StringBuilder();
			// The collected hidden field IDs are not passed to the script call below.
			_MappingItemList.ForEach((mappingItem) =>
				{
					hiddenValueIDs.AppendLine(mappingItem.hiddenValueField.ClientID + ",");
				});

			sb.AppendLine("RetrieveLDAPMappings('" + int.Parse(_DdLDAPServerType.Value) + "', '" + _TxtPrimaryDNSName.ControlID + "', '" + _TxtPrimaryServerPort.ControlID + "', '" + _TxtAlternateDNSName.ControlID + "', '" + _TxtAlternateServerPort.ControlID + "', '" +
				_TxtLDAPSearchDirectoryRoot.ControlID + "', '" + _TxtMappingsNameSearch.ControlID + "', '" + _TxtMappingsLoginName.ControlID + "', '" + _TxtMappingsPassword.ControlID + "', '" + _DdEnableSSL.ControlID + "', '" + _RetrieveMappingsWarning.ClientID + "', '" + _RetrieveMappingsFailedStatus.ClientID + "', '" + _MappingsRetrievedStatus.ClientID + "', '" + LangID + "');");

			return sb.ToString();
		}

		private string GetSetDisplayScriptServerType()
		{
			StringBuilder setDisplayScriptServerType = new StringBuilder();

			setDisplayScriptServerType.AppendLine("<script type=\"text/javascript\" language=\"javascript\">");
			// The ClientID suffix gives each control instance its own function name, so several of
			// these controls on one page do not override each other's handler.
			setDisplayScriptServerType.AppendLine("function SetDisplayServerType" + this.ClientID + "()");
			// The handler invalidates the page and then clicks the hidden server button, which
			// forces a postback that redraws the page for the new server type.
			setDisplayScriptServerType.AppendLine("{ " +
				"Invalidate();" + PhantomToServerButton.JavaScript_doClick() +
				"}");

			// These are page-level script globals shared by every instance of this control. Every
			// instance redeclares them.
			setDisplayScriptServerType.AppendLine("var objList = new Array();");
			setDisplayScriptServerType.AppendLine("objList[0] = {};");
			setDisplayScriptServerType.AppendLine("objList[0].Text = '" + getString("SDE_NONE") + "';");
			setDisplayScriptServerType.AppendLine("objList[0].Value = 'none';");
			setDisplayScriptServerType.AppendLine("var leadStr = '';");
			setDisplayScriptServerType.AppendLine("var pageStr = '';");
			setDisplayScriptServerType.AppendLine("var numItemsPerPage = 1;");
			setDisplayScriptServerType.AppendLine("var pageObj = {};");
			setDisplayScriptServerType.AppendLine("pageObj.PageNumber = 1;");
			setDisplayScriptServerType.AppendLine("pageObj.TotalPages = 1;");

			setDisplayScriptServerType.AppendLine("var errorIconCtrl = null;");
			setDisplayScriptServerType.AppendLine("var statusFailedCtrl = null;");
			setDisplayScriptServerType.AppendLine("var statusRetrievedCtrl = null;");

			// Create a function to intialize the variables
			setDisplayScriptServerType.AppendLine("function InitializeLDAPMenuVars()");
			setDisplayScriptServerType.AppendLine("{");
			setDisplayScriptServerType.AppendLine("objList = null;");
			setDisplayScriptServerType.AppendLine("objList = new Array();");
			setDisplayScriptServerType.AppendLine("objList[0] = {};");
			setDisplayScriptServerType.AppendLine("objList[0].Text = '" + getString("SDE_NONE") + "';");
			setDisplayScriptServerType.AppendLine("objList[0].Value = 'none';");
			setDisplayScriptServerType.AppendLine("leadStr = '';");
			setDisplayScriptServerType.AppendLine("pageStr = '';");
			setDisplayScriptServerType.AppendLine("numItemsPerPage = 1;");
			setDisplayScriptServerType.AppendLine("pageObj = {};");
			setDisplayScriptServerType.AppendLine("pageObj.PageNumber = 1;");
			setDisplayScriptServerType.AppendLine("pageObj.TotalPages = 1;");
			setDisplayScriptServerType.AppendLine("}");
			setDisplayScriptServerType.AppendLine("</script>");


			return setDisplayScriptServerType.ToString();
		}

		private string GetSetDisplayScriptLoginCredentials()
		{
			StringBuilder setDisplayScriptLoginCredentials = new StringBuilder();

			setDisplayScriptLoginCredentials.AppendLine("<script type=\"text/javascript\" language=\"javascript\">");
			// Hides the login name and password fields, then shows them again only when the
			// selected option equals the numeric value of SDE_SYSTEM. This matches the server-side
			// summary rule.
			setDisplayScriptLoginCredentials.AppendLine("function SetDisplayLoginCredentials" + this.ClientID + "(ctrl)");
			setDisplayScriptLoginCredentials.AppendLine(@"{
                                var index  = ctrl.selectedIndex;
                                var SelValue = ctrl.options[index].value;

                                var loginName = document.getElementById('" + _TxtLDAPLoginName.ClientID + @"');
                                var password = document.getElementById('" + _TxtLDAPCodeword.ClientID + @"');
                                
                                if(loginName) loginName.style.display = 'none';
                                if(password) password.style.display = 'none';
                               

                                if(SelValue == '" + System.Convert.ToInt32(ExternalServerLdapBase.ServerLoginCredentialsValues.SDE_SYSTEM).ToString() + @"')
                                {
                                    if(loginName) loginName.style.display = 'inline';
                                    if(password) password.style.display = 'inline';                                  
                                }
                            }
            ");
			setDisplayScriptLoginCredentials.AppendLine("</script>");

			return setDisplayScriptLoginCredentials.ToString();
		}
        
	}
}
