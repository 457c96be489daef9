using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.ConfigurationSet;
using Obrefen.CWW.CWWLib.ConfigurationSet.Protocol;
using Obrefen.CWW.Controls;
using Obrefen.Gardetra.WidgetsServerControls;

namespace Obrefen.CWW
{
	public partial class Devices_ConfigSets_Protocol_ExternalServer_LDAPCtrl : CWWConfigSetBaseCtrl
	{
        public void ServerTypeChanged(object sender, EventArgs e)
        {
            // Recorded so later processing can tell that the type changed in this postback.
            this._serverTypeChanged = true;
            // Each mapping button follows its own item's enabled state, so disabled mappings
            // cannot be edited after a type change.
            this._MappingItemList.ForEach(mappingItem => ((WidgetWithSkin_TextButton)mappingItem.buttonMappingDropDown).Enabled = mappingItem.configSetItemCtrl.IsEnabled);
        }
		public override void SetValues()
		{
            ExternalServerLdap server = null;
            // ServerIndex 0 is the primary server and 1 to 8 are the alternates. Any other index
            // leaves server null, so none of the fields below are loaded, though base.SetValues
            // still runs.
            switch (ServerIndex)
            {
                case  0:
        		   server = this.SmartConfigSet.SmartProtocol.ExternalServer.PrimaryLdapServer;
                    break;
                case  1:
        		    server = this.SmartConfigSet.SmartProtocol.ExternalServer.Alternate1LdapServer;
                	break;
        	    case 2:
        		    server = this.SmartConfigSet.SmartProtocol.ExternalServer.Alternate2LdapServer;
                	break;
                case 3:
        		    server = this.SmartConfigSet.SmartProtocol.ExternalServer.Alternate3LdapServer;
                    break;
                case 4:
                    server = this.SmartConfigSet.SmartProtocol.ExternalServer.Alternate4LdapServer;
                    break;
                case 5:
                    server = this.SmartConfigSet.SmartProtocol.ExternalServer.Alternate5LdapServer;
                    break;
                case 6:
                    server = this.SmartConfigSet.SmartProtocol.ExternalServer.Alternate6LdapServer;
                    break;
                case 7:
                    server = this.SmartConfigSet.SmartProtocol.ExternalServer.Alternate7LdapServer;
                    break;
                case 8:
        		    server = this.SmartConfigSet.SmartProtocol.ExternalServer.Alternate8LdapServer;
                	break;
            }

			if (server != null)
			{
                // General tab
				this._TxtLDAPFriendlyName.IsEnabled = server.FriendlyNameEnabled;
       			this._TxtLDAPFriendlyName.Value	= server.FriendlyNameValue;

                this._TxtPrimaryDNSName.IsEnabled = server.DNSNameEnabled;
				this._TxtPrimaryDNSName.Value = server.DNSNameValue;
                this._TxtPrimaryServerPort.IsEnabled = server.PortEnabled;
				// Ports are numeric on the server object and shown as text. The search limit and
				// timeout are converted the same way.
				this._TxtPrimaryServerPort.Value = server.PortValue.ToString();

				this._TxtAlternateDNSName.IsEnabled = server.DNSName2Enabled;
				this._TxtAlternateDNSName.Value	= server.DNSName2Value;
				this._TxtAlternateServerPort.IsEnabled = server.Port2Enabled;
				this._TxtAlternateServerPort.Value = server.Port2Value.ToString();

				this._TxtLDAPDescription.IsEnabled = server.DescriptionEnabled;
				this._TxtLDAPDescription.Value = server.DescriptionValue;

				this._TxtLDAPSearchDirectoryRoot.IsEnabled = server.SearchDirectoryRootEnabled;
				this._TxtLDAPSearchDirectoryRoot.Value = server.SearchDirectoryRootValue;

				this._DdLDAPServerLoginCredentials.IsEnabled = server.ServerLoginCredentialsEnabled;

				this._DdLDAPServerLoginCredentials.Value = server.ServerLoginCredentialsValue.ToString();
				// Login name and codeword are hidden unless the credentials option is 2. Their
				// values and enabled state are still loaded below, so hidden fields keep the
				// stored data.
				if (this._DdLDAPServerLoginCredentials.Value != 2.ToString())
				{
                    this._TxtLDAPLoginName.DisplayStyle = "none";
                    this._TxtLDAPCodeword.DisplayStyle = "none";
				}
				this._TxtLDAPLoginName.IsEnabled = server.LoginNameEnabled;
				this._TxtLDAPLoginName.Value = server.LoginNameValue;

                this._TxtLDAPCodeword.IsEnabled = server.CodewordEnabled;
				this._TxtLDAPCodeword.Value = server.CodewordValue;

				this._DdEnableSSL.IsEnabled = server.EnableSSLEnabled;
				this._DdEnableSSL.BoolValue	= server.EnableSSLValue;

				this._DdValidateRepositorySSLCertificate.IsEnabled = server.ValidateSSLCertificateEnabled;
				this._DdValidateRepositorySSLCertificate.BoolValue = server.ValidateSSLCertificateValue;

                // Search tab
				this._TxtMaxNumSearchResults.IsEnabled = server.MaxNumberOfSearchEnabled;
				this._TxtMaxNumSearchResults.Value = server.MaxNumberOfSearchValue.ToString();

                this._TxtSearchTimeout.IsEnabled = server.SearchTimeoutEnabled;
                this._TxtSearchTimeout.Value = server.SearchTimeoutValue.ToString();

				this._DdEnableLDAPReferrals.IsEnabled = server.EnableLDAPReferralsEnabled;
				this._DdEnableLDAPReferrals.BoolValue = server.EnableLDAPReferralsValue;

				this._DdSearchMappedName.IsEnabled = server.SearchMappedNameEnabled;
				this._DdSearchMappedName.BoolValue = server.SearchMappedNameValue;

				this._DdSearchSurnameGiven.IsEnabled = server.SearchSurnameGivenEnabled;
				this._DdSearchSurnameGiven.BoolValue = server.SearchSurnameGivenValue;

				this._DdSearchDisplayName.IsEnabled = server.SearchDisplayNameEnabled;
				this._DdSearchDisplayName.BoolValue = server.SearchDisplayNameValue;

				this._DdSortResultsbyMappedField.IsEnabled = server.SortResultsbyMappedFieldEnabled;
                // A stored -1 has no list entry, so the dropdown falls back to option 2 instead of
                // an unmatched value.
                this._DdSortResultsbyMappedField.Value = (server.SortResultsbyMappedFieldValue != -1) ? Convert.ToString(server.SortResultsbyMappedFieldValue) : 2.ToString();

                // Scan to Email tab
                this._DdEnablePrependDomainName.IsEnabled = server.PrependEnableDomainNameEnabled;
				this._DdEnablePrependDomainName.BoolValue = server.PrependEnableDomainNameValue;
				// The filter box stays visible in config-set edit mode even when its toggle is
				// disabled. In every other mode it is hidden and its value is never loaded.
				if (!this._DdEnablePrependDomainName.IsEnabled && this.ModeType != ModeType.ConfigSetEdit)
				{
			        this._TxtDomainNameFilter.DisplayStyle = "none";
				}
				else
				{
                    this._TxtDomainNameFilter.IsEnabled = server.PrependDomainNameFilterEnabled;
					this._TxtDomainNameFilter.Value = server.PrependDomainNameFilterValue;
				}

                // Email Address Search Settings
                this._DdEnableCustomAddressBookFilter.IsEnabled = server.EmailEnableCustomFilterEnabled;
				this._DdEnableCustomAddressBookFilter.BoolValue = server.EmailEnableCustomFilterValue;

				// Same rule as the domain filter. The query box here takes its enabled state from
				// the toggle, not from a separate server flag.
				if (!this._DdEnableCustomAddressBookFilter.IsEnabled && this.ModeType != ModeType.ConfigSetEdit)
				{
			        this._TxtAddressBookQuery.DisplayStyle = "none";
				}
				else
				{
                    this._TxtAddressBookQuery.IsEnabled = this._DdEnableCustomAddressBookFilter.IsEnabled;
					this._TxtAddressBookQuery.Value = server.EmailCustomFilterQueryValue;
				}

                // User ID Search Settings
				this._DdEnableCustomUserIDFilter.IsEnabled = server.UserIDEnableCustomFilterEnabled;
				this._DdEnableCustomUserIDFilter.BoolValue = server.UserIDEnableCustomFilterValue;

				if (!this._DdEnableCustomUserIDFilter.IsEnabled && this.ModeType != ModeType.ConfigSetEdit)
				{
			        this._TxtUserIDQuery.DisplayStyle = "none";
				}
				else
				{
                    this._TxtUserIDQuery.IsEnabled = this._DdEnableCustomUserIDFilter.IsEnabled;
					this._TxtUserIDQuery.Value = server.UserIDCustomFilterQueryValue;
				}

                // Advanced Options tab
                this._DdLDAPServerType.IsEnabled = server.ServerTypeEnabled;
        		this._DdLDAPServerType.Value = server.ServerTypeValue.ToString();

                // Set before SetMappingValues so the retrieve-mappings button carries its script
                // whatever values the mappings receive.
                this._BtnRetrieveMappings.JavaScript = RetrieveMappingsScript();
				this.SetMappingValues(server);

				this.AddToSummaryCollection(this._TxtLDAPFriendlyName);

                this.AddToSummaryCollection(this._TxtPrimaryDNSName);
                this.AddToSummaryCollection(this._TxtPrimaryServerPort);
                this.AddToSummaryCollection(this._TxtAlternateDNSName);
                this.AddToSummaryCollection(this._TxtAlternateServerPort);

				this.AddToSummaryCollection(this._TxtLDAPDescription);

				this.AddToSummaryCollection(this._TxtLDAPSearchDirectoryRoot);

				this.AddToSummaryCollection(this._DdLDAPServerLoginCredentials);
                // Chooses by the selected item's display text, while the hiding step above
                // compares the stored value with 2. Changing either the text or the value moves
                // only one of the two checks.
                if (this._DdLDAPServerLoginCredentials.DdValue.SelectedItem.Text=="SDE_SYSTEM")
				{
					this.AddToSummaryCollection(this._TxtLDAPLoginName);
					this.AddToSummaryCollection(this._TxtLDAPCodeword);
				}
				else
				{
					this.RemoveFromSummaryCollection(this._TxtLDAPLoginName);
					this.RemoveFromSummaryCollection(this._TxtLDAPCodeword);
				}

				this.AddToSummaryCollection(this._DdEnableSSL);
				this.AddToSummaryCollection(this._DdValidateRepositorySSLCertificate);

				this.AddToSummaryCollection(this._TxtMaxNumSearchResults);
                this.AddToSummaryCollection(this._TxtSearchTimeout);
				this.AddToSummaryCollection(this._DdEnableLDAPReferrals);
				this.AddToSummaryCollection(this._DdEnablePrependDomainName);
				// The trailing argument ties this entry to its toggle dropdown in the summary.
				this.AddToSummaryCollection(this._TxtDomainNameFilter, true, "", this._DdEnablePrependDomainName);
				this.AddToSummaryCollection(this._DdEnableCustomAddressBookFilter);
				this.AddToSummaryCollection(this._TxtAddressBookQuery, true, "", this._DdEnableCustomAddressBookFilter);
				this.AddToSummaryCollection(this._DdEnableCustomUserIDFilter);
				this.AddToSummaryCollection(this._TxtUserIDQuery, true, "", this._DdEnableCustomUserIDFilter);

       			this.AddToSummaryCollection(this._DdLDAPServerType);

				this.AddToSummaryCollection(this._DdSearchMappedName);
				this.AddToSummaryCollection(this._DdSearchSurnameGiven);
				this.AddToSummaryCollection(this._DdSearchDisplayName);
				this.AddToSummaryCollection(this._DdSortResultsbyMappedField);

                // The typed login name wins over the mapping button. If neither is set, the entry
                // is removed by its resolved display string rather than by control.
                if (this._TxtMappingsLoginName.Value != "")
                {
                    this.AddToSummaryCollection(this._TxtMappingsLoginName);
                }
                else if (this._UserIDMapping.IsEnabled)
                {
                    // The summary value comes from the hidden field, which SetMappingDefaultValues
                    // keeps equal to the button text.
                    this.AddToSummaryCollection(this._UserIDMapping, true, this._loginMappingHidden.Value);
                }
                else if (this._TxtMappingsLoginName.Value == "" && !this._UserIDMapping.IsEnabled)
                {
                    // This condition is always true once the two branches above fail. It is kept
                    // as written.
                    this.RemoveFromSummaryCollection(Common.GetString(_TxtMappingsLoginName.DeviceProperty.ToString()));
                }

                if (this._TxtMappingsPassword.Value != string.Empty)
                {
                    this.AddToSummaryCollection(this._TxtMappingsPassword);
                }
                else
                {
                    this.RemoveFromSummaryCollection(this._TxtMappingsPassword);
                }
                this.AddToSummaryCollection(this._TxtMappingsNameSearch);
				// The server type was already added above. Repeated AddToSummaryCollection calls
				// for the same control appear throughout this block.
				this.AddToSummaryCollection(this._DdLDAPServerType);

                this.AddToSummaryCollection(this._CommonNameMapping, true, this._nameMappingHidden.Value);
                this.AddToSummaryCollection(this._EmailAddressMapping, true, this._emailAddressMappingHidden.Value);
                this.AddToSummaryCollection(this._BusinessAddressMapping, true, this._businessAddressMappingHidden.Value);
                this.AddToSummaryCollection(this._OfficeNameMapping, true, this._officeNameMappingHidden.Value);
                this.AddToSummaryCollection(this._CityMapping, true, this._cityMappingHidden.Value);
                this.AddToSummaryCollection(this._StateMapping, true, this._stateMappingHidden.Value);
                this.AddToSummaryCollection(this._ZipMapping, true, this._zipMappingHidden.Value);
                this.AddToSummaryCollection(this._CountryMapping, true, this._countryMappingHidden.Value);
                this.AddToSummaryCollection(this._HomeMapping, true, this._homeMappingHidden.Value);
                this.AddToSummaryCollection(this._InternetFaxMapping, true, this._ifaxMappingHidden.Value);
                this.AddToSummaryCollection(this._FaxNumberMapping, true, this._faxPhoneMappingHidden.Value);
                this.AddToSummaryCollection(this._MembershipMapping, true, this._membershipMappingHidden.Value);

                // Scan to Email tab
                this.AddToSummaryCollection(this._DdEnablePrependDomainName);
                this.AddToSummaryCollection(this._TxtDomainNameFilter);

                // Email Address Search Settings
                this.AddToSummaryCollection(this._DdEnableCustomAddressBookFilter);
                this.AddToSummaryCollection(this._TxtAddressBookQuery);

                // User ID Search Settings
                this.AddToSummaryCollection(this._DdEnableCustomUserIDFilter);
                this.AddToSummaryCollection(this._TxtUserIDQuery);

                this.AddToSummaryCollection(this._BusinessPhoneMapping, true, this._businessPhoneMappingHidden.Value);
            }

			// Runs last so the base class sees the summary collection and control states built
			// above.
			base.SetValues();

        }
		private void SetMappingDefaultValues(ExternalServerLdap ldapServer)
		{
		    // Reads the server type from the dropdown, not from ldapServer, so defaults follow a
		    // type chosen in the form but not yet saved. int.Parse throws if the dropdown value is
		    // empty or not numeric.
		    ExternalServerLdap.LDAPServerType ldapServerType = (ExternalServerLdap.LDAPServerType)int.Parse(this._DdLDAPServerType.Value);

		    // A number that parses but is not an LDAPServerType member skips the button updates
		    // entirely. The hidden fields below are still rewritten from whatever the buttons
		    // currently show.
		    if (Enum.IsDefined(typeof(ExternalServerLdap.LDAPServerType), ldapServerType))
		    {
				 this._loginMappingButton.Text = ldapServer.UserIDDefaults[ldapServerType];
				 this._nameMappingButton.Text = ldapServer.CommonNameDefaults[ldapServerType];
				 this._emailAddressMappingButton.Text = ldapServer.EmailAddressDefaults[ldapServerType];
				 this._businessPhoneMappingButton.Text = ldapServer.BusinessPhoneDefaults[ldapServerType];
				 this._businessAddressMappingButton.Text = ldapServer.BusinessAddressDefaults[ldapServerType];
				 this._officeNameMappingButton.Text = ldapServer.OfficeDefaults[ldapServerType];
				 this._cityMappingButton.Text = ldapServer.CityDefaults[ldapServerType];
				 this._stateMappingButton.Text = ldapServer.StateDefaults[ldapServerType];
				 this._zipMappingButton.Text = ldapServer.ZipDefaults[ldapServerType];
				 this._countryMappingButton.Text = ldapServer.CountryDefaults[ldapServerType];
				 this._homeMappingButton.Text = ldapServer.HomeDefaults[ldapServerType];
				 this._ifaxMappingButton.Text = ldapServer.InternetFaxAddressDefaults[ldapServerType];
				 this._faxPhoneMappingButton.Text = ldapServer.FaxPhoneNumberDefaults[ldapServerType];
				 this._membershipMappingButton.Text = ldapServer.MembershipDefaults[ldapServerType];
		    }

		    // Runs after the defaults are applied so each hidden field matches its button text.
		    // The summary and posted values are read from these hidden fields.
		    this._MappingItemList.ForEach(mappingItem => mappingItem.hiddenValueField.Value = ((WidgetWithSkin_Text)mappingItem.buttonMappingDropDown).Text);
		}
	}
}
