using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Obrefen.CWW.CWWLib.ConfigurationSet.Protocol;
using Obrefen.CWW.CWWLib.ConfigurationSet;
using Obrefen.Gardetra.WidgetsServerControls;

namespace Obrefen.CWW
{
    public partial class Devices_ConfigSets_Protocol_ExternalServer_AddressBookCtrl : CWWConfigSetBaseCtrl
    {
        private bool ldapServerConfigured = false;


        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);

            //Bug #30211 - LDAP Address Book Fix
            if (((ExternalServerLdapBase)SmartConfigSet.SmartProtocol.ExternalServer.PrimaryLdapServer).DNSNameValue != "0.0.0.0" &&
                ((ExternalServerLdapBase)SmartConfigSet.SmartProtocol.ExternalServer.PrimaryLdapServer).DNSNameValue != "" ||
                ((ExternalServerLdapBase)SmartConfigSet.SmartProtocol.ExternalServer.Alternate1LdapServer).DNSNameValue != "0.0.0.0" &&
                ((ExternalServerLdapBase)SmartConfigSet.SmartProtocol.ExternalServer.Alternate1LdapServer).DNSNameValue != "" ||
                ((ExternalServerLdapBase)SmartConfigSet.SmartProtocol.ExternalServer.Alternate2LdapServer).DNSNameValue != "0.0.0.0" &&
                ((ExternalServerLdapBase)SmartConfigSet.SmartProtocol.ExternalServer.Alternate2LdapServer).DNSNameValue != "" ||
                ((ExternalServerLdapBase)SmartConfigSet.SmartProtocol.ExternalServer.Alternate3LdapServer).DNSNameValue != "0.0.0.0" &&
                ((ExternalServerLdapBase)SmartConfigSet.SmartProtocol.ExternalServer.Alternate3LdapServer).DNSNameValue != "" ||
                ((ExternalServerLdapBase)SmartConfigSet.SmartProtocol.ExternalServer.Alternate4LdapServer).DNSNameValue != "0.0.0.0" &&
                ((ExternalServerLdapBase)SmartConfigSet.SmartProtocol.ExternalServer.Alternate4LdapServer).DNSNameValue != "" ||
                ((ExternalServerLdapBase)SmartConfigSet.SmartProtocol.ExternalServer.Alternate5LdapServer).DNSNameValue != "0.0.0.0" &&
                ((ExternalServerLdapBase)SmartConfigSet.SmartProtocol.ExternalServer.Alternate5LdapServer).DNSNameValue != "" ||
                ((ExternalServerLdapBase)SmartConfigSet.SmartProtocol.ExternalServer.Alternate6LdapServer).DNSNameValue != "0.0.0.0" &&
                ((ExternalServerLdapBase)SmartConfigSet.SmartProtocol.ExternalServer.Alternate6LdapServer).DNSNameValue != "" ||
                ((ExternalServerLdapBase)SmartConfigSet.SmartProtocol.ExternalServer.Alternate7LdapServer).DNSNameValue != "0.0.0.0" &&
                ((ExternalServerLdapBase)SmartConfigSet.SmartProtocol.ExternalServer.Alternate7LdapServer).DNSNameValue != "" ||
                ((ExternalServerLdapBase)SmartConfigSet.SmartProtocol.ExternalServer.Alternate8LdapServer).DNSNameValue != "0.0.0.0" &&
                ((ExternalServerLdapBase)SmartConfigSet.SmartProtocol.ExternalServer.Alternate8LdapServer).DNSNameValue != "")
            {
                // One configured server is enough; the flag is never reset to false within this
                // control.
                ldapServerConfigured = true;
            }

            // On a printer the note is hidden, and the network address book row is shown only when
            // an LDAP server exists, and only if that setting is enabled.
            if (IsPrinter)
            {
                lblNote.Visible = false;

                if (SmartConfigSet.SmartProtocol.EmailServer.NetworkAddressBookEnabled)
                {
                    // When NetworkAddressBookEnabled is false, visibility is left as the markup
                    // sets it.
                    _DdUseNetworkAddressBook.Visible = ldapServerConfigured ? true : false;
                }
            }
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
        }

        /// <summary>
        /// Loads stored address book settings into the form and records their starting values for
        /// the change summary.
        /// </summary>
        public override void SetValues()
        {
            _DdUseDeviceAddressBook.IsEnabled = SmartConfigSet.SmartProtocol.EmailServer.DeviceAddressBookEnabled;
            _DdUseDeviceAddressBook.BoolValue = SmartConfigSet.SmartProtocol.EmailServer.DeviceAddressBookValue;

            //Bug #30211 - LDAP Address Book Fix
            if (!ldapServerConfigured && IsPrinter)
            {
                // With no LDAP server on a printer, the network address book setting is forced off
                // in the config set itself, not only in the form, so a later save writes it back
                // as off.
                SmartConfigSet.SmartProtocol.EmailServer.NetworkAddressBookEnabled = false;
            }

            _DdUseNetworkAddressBook.IsEnabled = SmartConfigSet.SmartProtocol.EmailServer.NetworkAddressBookEnabled;
            _DdUseNetworkAddressBook.BoolValue = SmartConfigSet.SmartProtocol.EmailServer.NetworkAddressBookValue;

            // The true flag marks these as the loaded values; GetValues records the same controls
            // with false so the summary can compare them.
            AddToSummaryCollection(_DdUseDeviceAddressBook, true, "", null);
            AddToSummaryCollection(_DdUseNetworkAddressBook, true, "", null);

            base.SetValues();
        }

        /// <summary>
        /// Summary entries are taken before the config set is overwritten, so they still see the
        /// edited form state.
        /// </summary>
        public override void GetValues()
        {
            AddToSummaryCollection(_DdUseDeviceAddressBook, false, "", null);
            AddToSummaryCollection(_DdUseNetworkAddressBook, false, "", null);

            SmartConfigSet.SmartProtocol.EmailServer.DeviceAddressBookEnabled = _DdUseDeviceAddressBook.IsEnabled;
            SmartConfigSet.SmartProtocol.EmailServer.DeviceAddressBookValue = _DdUseDeviceAddressBook.BoolValue;

            SmartConfigSet.SmartProtocol.EmailServer.NetworkAddressBookEnabled = _DdUseNetworkAddressBook.IsEnabled;
            SmartConfigSet.SmartProtocol.EmailServer.NetworkAddressBookValue = _DdUseNetworkAddressBook.BoolValue;

            base.GetValues();
        }

        public override bool HasErrors()
        {
            // Errors come from the ExternalServer apply result, not from the email server section
            // this control edits.
            SetResults(SmartConfigSet.SmartProtocol.ExternalServer.ConfigSetApplyResult);
            return base.HasErrors();
        }
    }
}
