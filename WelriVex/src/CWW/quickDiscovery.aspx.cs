/*
 * Adds a single printer by IPv4 or IPv6 address, DNS name, or IPX network and address, or sends
 * the user to the non-networked add page. Page_Load fills the defaults through Setup_Page. When an
 * administrator arrives with an IPAddress query value, it runs the IP path at once as quick
 * configuration. The Continue handler sends the request down the IP or IPX path, which validates
 * the input and calls Device discovery with SNMP v1/v2 community names or SNMPv3 credentials from
 * SNMPAccessCtrl1. On success it may add the address to a discovery method, then redirects. Errors
 * are reported by marking custom validators invalid, so Page.IsValid gates each redirect, and two
 * hidden fields carry a not-compatible retry count between postbacks.
 */
using System;
using System.Collections.Specialized;
using System.Net;
using System.Net.Sockets;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;


using Obrefen.CWW.Discovery;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.ConfigurationSet;
using Obrefen.CWW.XrxDiscoveryConst;
using Obrefen.Gardetra.WidgetsServerControls;
using Obrefen.Net.Address;

using Obrefen.DotNetLib.Net;
using System.Management;
using System.Collections;

using Obrefen.CWW.Controls;
using MimeZo.SecurityProvider;
using Obrefen.Infra.Snmp;
using SecurityCommon = MimeZo.SecurityProvider.SecurityCommon;
using Common = Obrefen.CWW.CWWLib.Common;
using SecurityAccessMethodTypeEnum = Obrefen.CWW.CWWLib.ConfigurationSet.Security.SNMPConfigBase.AccessMethodValue;

namespace Obrefen.CWW
{
    public class quickDiscovery : CWWBasePage
    {
        protected StyledLabel _LblTitle;
        protected CustomValidator _SnmpValidator;
        /// <summary>
        /// Holds the not-compatible printer count ("1" once set) that
        /// VerifyAndGetNotCompatiblePrinterCount reads back on the next Continue; empty means no
        /// pending retry.
        /// </summary>
        protected HtmlInputHidden hid_AddNotCompatiblePrinter;
        /// <summary>
        /// Holds the escaped key from EncodePrinterForNotCompatibleUse for the attempt that
        /// produced the count, so the count is reused only for the same address, mask and address
        /// kind.
        /// </summary>
        protected HtmlInputHidden hid_NotCompatiblePrinterLast;
        protected BoundBox boxMain;
        protected BoundBox_Head BoundBox_Head1;
        protected BoundBox_Body BoundBox_Body1;
        protected System.Web.UI.WebControls.Table Table1;
        protected RadioButton networked_radio;
        protected StyledLabel StyledLabel1;
        protected StyledLabel lblAddress;
        protected TextBox ip_address_textbox;
        protected CustomValidator invalidIPAddress;
        protected StyledLabel StyledLabel2;
        protected TextBox subnet_mask_textbox;
        protected CustomValidator invalidNetmask;
        protected CheckBox addIP_checkbox;
        protected StyledLabel StyledLabel3;
        protected CustomValidator invalidSweepAdd;
        /// <summary>
        /// Names the sweep discovery method that addSubnetToSweep extends; a lone item with value
        /// "new" makes addSubnetToSweep create that method first.
        /// </summary>
        protected DropDownList dropDownDiscoveries;
        protected TableRow trIPXLabel;
        protected RadioButton ipxNetworked_radio;
        protected StyledLabel StyledLabel4;
        protected TableRow trIPXNetwork;
        protected StyledLabel StyledLabel5;
        protected TextBox ipxNetwork_textbox;
        protected CustomValidator ipxNetworkValidator;
        protected TableRow trIPXAddress;
        protected StyledLabel StyledLabel6;
        protected TextBox ipxAddress_textbox;
        protected CustomValidator ipxAddressValidator;
        protected TableRow trIPXAddressAdd;
        protected CheckBox addIPX_checkbox;
        protected StyledLabel StyledLabel7;
        protected TableRow trNonNet;
        protected RadioButton nonNetworked_radio;
        protected StyledLabel StyledLabel8;
        protected TableRow trNonNet2;
        protected StyledLabel StyledLabel9;
        protected TableRow trNonNet3;
        protected StyledLabel litNonNetXAM;
        /// <summary>
        /// Supplies the protocol choice, community names and SNMPv3 credentials for both discovery
        /// paths, and hosts the community validators that DisplayErrorMessage targets.
        /// </summary>
        protected Devices_ConfigSets_Security_SNMPAccessCtrl SNMPAccessCtrl1;
        protected ButtonContainer ButtonContainer1;
        protected StyledButton btnSave;
        protected StyledButton btnCancel;

        protected void Page_Load(object sender, EventArgs e)
        {            
            _LblTitle.Text = getString("SDE_NEW_PRINTER");
            lblAddress.Text = getString("SDE_IPV4_ADDRESS") + " / " + getString("SDE_IPV6_ADDRESS") + " / " + getString("SDE_DNS_NAME");

            if (!IsPostBack)
            {
                // Quick configuration runs only on first load, for a non-empty IPAddress value and
                // an administrator. A successful discovery redirects from inside
                // ContinueButtonIPNetworked, which ends the request before Setup_Page runs.
                if ((Request.QueryString["IPAddress"] != null) && (Request.QueryString["IPAddress"].ToString() != String.Empty) && Common.IsAdministrator(LangObject, LangID, false))
                {
                    string inputIPAddress = Request.QueryString["IPAddress"].ToString().Trim();

                    //Set the IP Address input box to the given IP Address (from the url)
                    ip_address_textbox.Text = inputIPAddress;
                    // Quick configuration always starts with SNMP v1/v2, so the control's
                    // community names are used rather than SNMPv3 credentials.
                    SNMPAccessCtrl1.SelectedProtocol = (int)Obrefen.CWW.CWWLib.DiscoProtocol.SnmpV1v2;
                    ContinueButtonIPNetworked(inputIPAddress, true);
               }
        
                // Setup_Page sets the dropdown data source, so it must run before Page.DataBind
                // binds it. It also refills the address box from the query string, whose keys
                // match regardless of case.
                Setup_Page();
                Page.DataBind();
            }

            // Runs on every request, postbacks included, so a non-administrator only ever sees the
            // page without the input box and the SNMP settings, with Cancel relabelled OK.
            if (!Common.IsAdministrator(LangObject, LangID, false))
            {
                SNMPAccessCtrl1.Visible = false;
                boxMain.Visible = false;
                btnSave.Visible = false;
                btnCancel.Text = getString("SDE_OK");
            }

            // Hide Enable/Disable SNMP checkbox
            SNMPAccessCtrl1.snmpEnablementBox.Visible = false;
        }

        /// <summary>
        /// Radio change handler: the inputs of each address kind are enabled only while its radio
        /// is checked, and the SNMP settings are hidden only for the non-networked choice.
        /// </summary>
        protected void switchTextBoxes(object sender, System.EventArgs e)
        {
            if (networked_radio.Checked)
            {
                ip_address_textbox.Enabled = true;
                subnet_mask_textbox.Enabled = true;
                addIP_checkbox.Enabled = true;
                dropDownDiscoveries.Enabled = true;
            }
            else
            {
                ip_address_textbox.Enabled = false;
                subnet_mask_textbox.Enabled = false;
                addIP_checkbox.Enabled = false;
                dropDownDiscoveries.Enabled = false;
            }

            if (ipxNetworked_radio.Checked)
            {
                ipxNetwork_textbox.Enabled = true;
                ipxAddress_textbox.Enabled = true;
                addIPX_checkbox.Enabled = true;
            }
            else
            {
                ipxNetwork_textbox.Enabled = false;
                ipxAddress_textbox.Enabled = false;
                addIPX_checkbox.Enabled = false;
            }

            SNMPAccessCtrl1.Visible = !nonNetworked_radio.Checked;
        }


        /// <summary>
        /// Validates, resolves and discovers one IP device. With isQuickConfiguration true it takes
        /// the address from the argument and picks the mask itself; with false it reads both text
        /// boxes. Every outcome ends in a redirect, a marked validator or a plain return.
        /// </summary>
        private void ContinueButtonIPNetworked(string strIPAddress, bool isQuickConfiguration)
        {
            string inputSubnetMask = "";
            string inputIPAddress = "";

            if (!isQuickConfiguration)
            {
                inputIPAddress = ip_address_textbox.Text.Trim();
                inputSubnetMask = subnet_mask_textbox.Text.Trim();
            }
            else
            {
                inputIPAddress = strIPAddress;
                IPAddress ipAddress;

                IPAddress.TryParse(inputIPAddress, out ipAddress);

                // A literal IPv6 address gets prefix "64"; IPv4 literals and text that does not
                // parse get the server's local mask.
                if (ipAddress != null)
                {
                    if (ipAddress.AddressFamily == AddressFamily.InterNetworkV6)
                    {
                        inputSubnetMask = "64";
                    }
                    else
                    {
                        inputSubnetMask = GS.gs_localServerIPMask;
                    }
                }
                else
                {
                    inputSubnetMask = GS.gs_localServerIPMask;
                }
            }

            // Starts as the entered text and is replaced by the first DNS address only when the
            // text is a name.
            string resolvedIPAddress = inputIPAddress;

            // check if it is an ipAddress or DNSNAME;
            bool IsIPAddress = true;
            string dnsString = resolvedIPAddress.Replace(".", "");
            try
            {
                Convert.ToInt64(dnsString);
            }
            catch (System.FormatException)
            {
                IsIPAddress = false;
            }
            catch (OverflowException)
            {
                IsIPAddress = false;
            }
            IPAddress literalAddress;
            // IPv6 literals contain colons and so fail the digits test; TryParse marks them as
            // addresses again.
            if (IPAddress.TryParse(resolvedIPAddress, out literalAddress) && literalAddress.AddressFamily == AddressFamily.InterNetworkV6)
            {
                IsIPAddress = true;
            }

            // if it's not IpAddress, try to resolve it (unless it is an empty string)
            if (!IsIPAddress && resolvedIPAddress != String.Empty)
            {
                // Only the first address returned by DNS is used. A lookup failure marks the
                // address validator and stops before any discovery.
                try
                {
                    resolvedIPAddress = System.Net.Dns.GetHostEntry(resolvedIPAddress).AddressList[0].ToString();
                }
                catch (ArgumentException)
                {
                    invalidIPAddress.IsValid = false;
                    invalidIPAddress.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_UNRESOLVABLE_NAME_INVALID"), IconType.Error);
                    return;
                }
                catch (SocketException)
                {
                    invalidIPAddress.IsValid = false;
                    invalidIPAddress.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_UNRESOLVABLE_NAME_INVALID"), IconType.Error);
                    return;
                }

            }

            // validIP_Netmask marks its own validators, including those for a blank address or
            // mask.
            if (!validIP_Netmask(resolvedIPAddress, inputSubnetMask))
            {
                //the error display has been done in the validIP_Netmask() method
                return;
            }

            int printerID = 0;
            int NotCompatiblePrinterCount = 0;
            // Discovery can take a long time, so the script timeout is raised to 300 seconds for
            // this request.
            Server.ScriptTimeout = 300;

            IPAddress inputAddress;
            // Parsed again from the resolved text, which validIP_Netmask has just accepted.
            IPAddress.TryParse(resolvedIPAddress, out inputAddress);

            // IPv6 is refused when the server OS lacks IPv6 support, and adding an IPv6 subnet to
            // a sweep is refused in every case.
            if (inputAddress.AddressFamily == AddressFamily.InterNetworkV6 && !Socket.OSSupportsIPv6)
            {
                invalidIPAddress.IsValid = false;
                invalidIPAddress.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_IPV6_PROTOCOL_NOT"), IconType.Error);
                return;
            }
            //INQ371740 - Restrict add subnet for IPv6
            if (inputAddress.AddressFamily == AddressFamily.InterNetworkV6 && addIP_checkbox.Checked)
            {
                invalidSweepAdd.IsValid = false;
                invalidSweepAdd.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_NOT_SUPPORTED2"), IconType.Error);
                return;
            }

            Device device = new Device(GS);
            E_AddDeviceStatus status;

            // The address object keeps the text as entered, so a DNS name is passed on as a name.
            // The not-compatible key and the sweep subnet use the resolved address instead.
            IXrxAddress address = new XrxAddress(inputIPAddress, inputSubnetMask);

            // SNMPv3 sends credentials instead of community names; the Passphrase access method
            // sends the passwords, and any other method sends the keys.
            if (SNMPAccessCtrl1.SelectedProtocol == (int)Obrefen.CWW.CWWLib.DiscoProtocol.SnmpV3)
            {
                status = device.DiscoverOneDeviceSNMPV3(PrinterChangeSourceType.Web, String.Empty, address, false, false, true, true, SNMPAccessCtrl1.SNMPv3UserName,
                        SNMPAccessCtrl1.SNMPv3ContextName, SNMPAccessCtrl1.SelectedAccessMethod == SecurityAccessMethodTypeEnum.Passphrase, ((AuthProtocolType)SNMPAccessCtrl1.SNMPv3AuthenMode).ToString(), ((AuthProtocolType)SNMPAccessCtrl1.SNMPv3Encryption).ToString(),
                        (SNMPAccessCtrl1.SelectedAccessMethod == SecurityAccessMethodTypeEnum.Passphrase ? SNMPAccessCtrl1.AuthenticationPassword : SNMPAccessCtrl1.AuthenticationKeys),
                        (SNMPAccessCtrl1.SelectedAccessMethod == SecurityAccessMethodTypeEnum.Passphrase ? SNMPAccessCtrl1.PrivacyPassword : SNMPAccessCtrl1.PrivacyKey),
                        mCommunicationSystem, out printerID);
            }
            else
            {
                // Returns 1 only when the previous attempt with this same input ended not
                // compatible, so a second Continue retries with that count.
                NotCompatiblePrinterCount = VerifyAndGetNotCompatiblePrinterCount(resolvedIPAddress, inputSubnetMask, true);
                status = device.DiscoverOneDeviceExtended(PrinterChangeSourceType.Web, String.Empty, address, false, true, false, true, NotCompatiblePrinterCount,
                E_DiscoveryType.DiscTypeQuickConfig, out printerID, SNMPAccessCtrl1.GetCommunityName, SNMPAccessCtrl1.SetCommunityName, mCommunicationSystem);
            }

            // A newly added printer gets the local server IP as its remote management server.
            if (E_AddDeviceStatus.AddDeviceSuccess == status)
            {
                // update RM server address
                ConfigSetManager.RemoteManagementServerSetupUpdate(printerID, mCommunicationSystem, GS.gs_localServerIPAddress);
            }

            bool duplicateNotCompatiblePrinter = false;
            // DuplicateNetworkAddress is not treated as an error here: the flow continues and the
            // group page receives NC=1.
            if (E_AddDeviceStatus.DuplicateNetworkAddress == status)
            {
                duplicateNotCompatiblePrinter = true;
            }
            if (E_AddDeviceStatus.AddDeviceSuccess != status && E_AddDeviceStatus.DuplicateNetworkAddress != status)
            {
                if (E_AddDeviceStatus.NameResolveSame == status)
                {
                    // Fetch existing device IP address
                    DiscoveryDataDisc discData = new DiscoveryDataDisc();
                    if (discData != null)
                    {
                        Obrefen.CWW.DiscoveryDb.Entities.DiscoveryData cwwPrinter = discData.GetByTalriraAddress(address);
                        if (cwwPrinter != null)
                        {
                            var dbIPAddress = cwwPrinter.IpAddressDecimal;   // Fetched IP Addres
                        }
                    }
                }

                // This call may set NotCompatiblePrinterCount through ref. Its message is
                // discarded here, and DisplayErrorMessage fetches the message again.
                Common.getDiscErrorString(status, null, null, true, GS, LangObject, LangID, ref NotCompatiblePrinterCount);

                // Count 1 fills both hidden fields, so an unchanged resubmission is retried with
                // that count (see VerifyAndGetNotCompatiblePrinterCount).
                if (NotCompatiblePrinterCount == 1)
                {
                    hid_AddNotCompatiblePrinter.Value = "1";
                    hid_NotCompatiblePrinterLast.Value = SecurityCommon.Escape(EncodePrinterForNotCompatibleUse(resolvedIPAddress, inputSubnetMask, true));
                }

                // When this marks a validator invalid, Page.IsValid below becomes false and no
                // redirect follows.
                DisplayErrorMessage(status);
            }

            // Quick configuration has no group step. A found printer goes straight to its display
            // page; otherwise the error is shown and the sweep and group steps are skipped.
            if (isQuickConfiguration)
            {
                if (printerID > 0)
                {
                    string DisplayDeviceUrl = "~/Devices/DisplayDevice/displayDevice.aspx?printerID=" + printerID.ToString();

                    Response.Redirect(Page.ResolveUrl(DisplayDeviceUrl));
                }
                else
                {
                    if (!Common.IsAdministrator(LangObject, LangID, false))
                    {
                        SNMPAccessCtrl1.Visible = false;
                        boxMain.Visible = false;
                    }

                    DisplayErrorMessage(status);
                    return;
                }
            }


            // Page.IsValid reflects both the postback validation and every validator marked
            // invalid above.
            if (Page.IsValid)
            {
                if (printerID > 0)
                {
                    // The sweep receives the resolved address and the mask, and only after
                    // discovery returned a printer ID.
                    if (addIP_checkbox.Checked)
                    {
                        addSubnetToSweep(resolvedIPAddress, inputSubnetMask);
                    }

                    GroupDB group = new GroupDB(GS.Dsn);

                    string url = "";
                    // The display URL is URL-encoded because it travels as the doneCancelUrl
                    // parameter of the group copy page.
                    string urlDone = Server.UrlEncode("~/Devices/DisplayDevice/displayDevice.aspx?printerID=" + printerID.ToString());
                    if (isQuickConfiguration)
                    {
                        Response.Redirect(Page.ResolveUrl(urlDone));
                    }
                    // groupID=-1 and txtPrinterIDList pass the new printer to the group assignment
                    // page, with doneCancelUrl naming its display page.
                    url = String.Format("~/Devices/Printers/copyToGroups.aspx?groupID=-1&originalReference=addPrinter&doneCancelUrl={0}&txtPrinterIDList={1}", urlDone, printerID.ToString());
                    if (duplicateNotCompatiblePrinter)
                    {
                        url += "&NC=1"; // 'not compatible' printer are allowed to be added. A message will be shown on the page to the end user.
                    }
                    Response.Redirect(Page.ResolveUrl(url));
                }
                else
                {
                    // Reached when no validator was marked invalid yet no printer ID came back.
                    invalidIPAddress.IsValid = false;
                    invalidIPAddress.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_UNABLE_DISCOVER_PRINTER"), IconType.Error);
                }
            }
        }

        /// <summary>
        /// Fetches the localized discovery error text and routes it to the validator that matches
        /// the status. NoCommunityNameAccess goes to the read community field,
        /// NoCommunityNameWriteAccess goes to the write community field, and every other status
        /// goes to the address field. If the SNMP control or its field is null, those two statuses
        /// mark nothing.
        /// </summary>
        private void DisplayErrorMessage(E_AddDeviceStatus status)
        {
            int NotCompatiblePrinterCount = 0;
            string errorStrNotCompatible = Common.getDiscErrorString(status, null, null, true, GS, LangObject, LangID, ref NotCompatiblePrinterCount);

            switch (status)
            {
                //BZ48526#3
                case E_AddDeviceStatus.NoCommunityNameAccess:
                    // NoCommunityNameAccess( e.g. not supported v2c or v1 by this printer)
                    // in that case, the user should be forced to SNMPv3, therefore this error message should be displayed in GetCommunityNameControl;
                    if (SNMPAccessCtrl1?.GetCommunityNameControl != null)
                    {
                        SNMPAccessCtrl1.GetCommunityNameControl._CustomValidator.IsValid = false;
                        SNMPAccessCtrl1.GetCommunityNameControl._CustomValidator.ErrorMessage = errorStrNotCompatible;
                        // "*" appears beside the field, while ErrorMessage holds the full text.
                        SNMPAccessCtrl1.GetCommunityNameControl._CustomValidator.Text = "*";
                    }
                    break;
                case E_AddDeviceStatus.NoCommunityNameWriteAccess:
                    // NoCommunityNameWriteAccess(all supported protocols are not allowed to carry out this action = read-only)
                    // in that case the proper authentication is missing; error message should be displayed in SetCommunityNameControl;
                    if (SNMPAccessCtrl1?.SetCommunityNameControl != null)
                    {
                        SNMPAccessCtrl1.SetCommunityNameControl._CustomValidator.IsValid = false;
                        SNMPAccessCtrl1.SetCommunityNameControl._CustomValidator.ErrorMessage = errorStrNotCompatible;
                        SNMPAccessCtrl1.SetCommunityNameControl._CustomValidator.Text = "*";
                    }
                    break;
                default:
                    invalidIPAddress.IsValid = false;
                    invalidIPAddress.ErrorMessage = errorStrNotCompatible;
                    break;
            }
        }

        /// <summary>
        /// Recursively walks the control tree and hides the validator of every ConfigSetItemCtrl it
        /// meets; it does not descend into those items.
        /// </summary>
        private void GetAllErrors(System.Web.UI.Control control)
        {
            // Get all the error controls from the snmp control
            foreach (System.Web.UI.Control child in control.Controls)
            {
                if (child is ConfigSetItemCtrl)
                {
                    ((ConfigSetItemCtrl)child)._CustomValidator.Visible = false;
                }
                else
                {
                    GetAllErrors(child);
                }
            }
        }

        /// <summary>
        /// The network must be exactly 8 characters and the address 12, checked on the raw text
        /// before trimming. For example, a 7-character network stops here with the network error.
        /// </summary>
        private void ContinueButtonIPXNetworked()
        {
            if (ipxNetwork_textbox.Text.Length != 8)
            {
                ipxNetworkValidator.IsValid = false;
                ipxNetworkValidator.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_IPX_NETWORK_MUST"), IconType.Error);
                return;
            }

            if (ipxAddress_textbox.Text.Length != 12)
            {
                ipxAddressValidator.IsValid = false;
                ipxAddressValidator.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_IPX_ADDRESS_MUST"), IconType.Error);
                return;
            }

            string ipxAddress = ipxNetwork_textbox.Text.Trim() + ":" + ipxAddress_textbox.Text.Trim();
            int printerID = 0;
            int NotCompatiblePrinterCount = 0;
            Server.ScriptTimeout = 300;

            Device device = new Device(GS);
            E_AddDeviceStatus status;
            // Both IPX discovery calls take the raw box texts, untrimmed.
            if (SNMPAccessCtrl1.SelectedProtocol == (int)Obrefen.CWW.CWWLib.DiscoProtocol.SnmpV3)
            {
                status = device.DiscoverOneDeviceSNMPV3(PrinterChangeSourceType.Web, String.Empty, ipxAddress_textbox.Text, ipxNetwork_textbox.Text, true, false, true, true, SNMPAccessCtrl1.SNMPv3UserName,
                        SNMPAccessCtrl1.SNMPv3ContextName, SNMPAccessCtrl1.SelectedAccessMethod == SecurityAccessMethodTypeEnum.Passphrase, ((AuthProtocolType)SNMPAccessCtrl1.SNMPv3AuthenMode).ToString(), ((AuthProtocolType)SNMPAccessCtrl1.SNMPv3Encryption).ToString(),
                        (SNMPAccessCtrl1.SelectedAccessMethod == SecurityAccessMethodTypeEnum.Passphrase ? SNMPAccessCtrl1.AuthenticationPassword : SNMPAccessCtrl1.AuthenticationKeys),
                        (SNMPAccessCtrl1.SelectedAccessMethod == SecurityAccessMethodTypeEnum.Passphrase ? SNMPAccessCtrl1.PrivacyPassword : SNMPAccessCtrl1.PrivacyKey),
                        mCommunicationSystem, out printerID);
            }
            else
            {
                // isIPAddress false keeps an IPX key apart from an IP key built from the same
                // strings; only the IP path fills the hidden fields.
                NotCompatiblePrinterCount = VerifyAndGetNotCompatiblePrinterCount(ipxAddress_textbox.Text, ipxNetwork_textbox.Text, false);
                status = device.DiscoverOneDeviceExt(PrinterChangeSourceType.Web, string.Empty, ipxNetwork_textbox.Text, ipxAddress_textbox.Text, true, true, false, true, NotCompatiblePrinterCount, E_DiscoveryType.DiscTypeQuickConfig, out printerID, SNMPAccessCtrl1.GetCommunityName, SNMPAccessCtrl1.SetCommunityName, mCommunicationSystem);
            }

            bool duplicateNotCompatiblePrinter = false;
            if (E_AddDeviceStatus.DuplicateNetworkAddress == status)
            {
                duplicateNotCompatiblePrinter = true;
            }


            if (CWWPro)
            {
                if (E_AddDeviceStatus.AddDeviceSuccess != status)
                {
                    int NotCompatiblePrinterCount2 = -1;
                    Common.getDiscErrorString(status, null, null, true, GS, LangObject, LangID, ref NotCompatiblePrinterCount2);
                }
            }

            // Discovery failures on this path mark no validator, so a failed IPX discovery reaches
            // the unable-to-discover message below.
            if (Page.IsValid)
            {
                if (printerID > 0)
                {
                    if (addIPX_checkbox.Checked)
                    {
                        // The trimmed values are what gets stored in the IPX discovery method.
                        addAddressToIPX(ipxAddress_textbox.Text.Trim(), ipxNetwork_textbox.Text.Trim());
                    }

                    GroupDB group = new GroupDB(GS.Dsn);

                    string url = "";
                    string urlDone;
                    urlDone = Server.UrlEncode("~/Devices/DisplayDevice/displayDevice.aspx?printerID=" + printerID.ToString());
                    url = String.Format("~/Devices/Printers/copyToGroups.aspx?groupID=-1&originalReference=addPrinter&doneCancelUrl={0}&txtPrinterIDList={1}", urlDone, printerID.ToString());
                    if (duplicateNotCompatiblePrinter)
                    {
                        url += "&NC=1";
                    }
                    Response.Redirect(Page.ResolveUrl(url));
                }
                else
                {
                    ipxAddressValidator.IsValid = false;
                    ipxAddressValidator.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_UNABLE_DISCOVER_PRINTER"), IconType.Error);
                }
            }
        }

        /// <summary>
        /// The non-networked choice redirects before validation, which ends the request. Otherwise
        /// the checked radio picks the IP or IPX path, and an invalid page hides the validators
        /// inside the SNMP control.
        /// </summary>
        protected void continue_button_click(object sender, System.EventArgs e)
        {
            if (nonNetworked_radio.Checked)
            {
                Response.Redirect("addNonNetPrn.aspx?groupID=-1" + "&printerID=-1" + "&modetype=" + ((int)PrinterAddMode.QuickConfigureNonNetworked).ToString());
            }
            if (Page.IsValid)
            {
                if (networked_radio.Checked)
                {
                    ContinueButtonIPNetworked("", false);
                }
                else
                    if (ipxNetworked_radio.Checked)
                    {
                        ContinueButtonIPXNetworked();
                    }

            }
            else
            {
                GetAllErrors(SNMPAccessCtrl1);
            }
        }

        /// <summary>
        /// Returns the number of 'not compatible' printer being added by IP address when the IP address/subnet address/IPv4 or IPv6 doesn't change since last Continue.
        /// </summary>
        private int VerifyAndGetNotCompatiblePrinterCount(string ipAddress, string subnetAddress, bool isIPAddress)
        {
            // Empty fields give 0. When the stored key equals the key for this input, the stored
            // count is returned; any other input clears both fields and returns 0, so a changed
            // address, mask or address kind starts over.
            int NotCompatiblePrinterCount = 0;
            string encodedPrinter = EncodePrinterForNotCompatibleUse(ipAddress, subnetAddress, isIPAddress);
            string encodedPrinterFound = hid_AddNotCompatiblePrinter.Value;
            string lastEncodedPrinterFound = hid_NotCompatiblePrinterLast.Value;
            if (encodedPrinterFound != "")
            {
                if (lastEncodedPrinterFound == encodedPrinter)
                {
                    // The IP path only ever stores "1", so this yields 1.
                    NotCompatiblePrinterCount = Convert.ToInt32(encodedPrinterFound);
                }
                else
                {
                    //reset the hidden fields
                    hid_AddNotCompatiblePrinter.Value = "";
                    hid_NotCompatiblePrinterLast.Value = "";
                }
            }
            return NotCompatiblePrinterCount;
        }
        private string EncodePrinterForNotCompatibleUse(string ipAddress, string subnetAddress, bool isIPAddress)
        {
            // The key is a plain concatenation: for example, address "A", mask "M" and true give
            // "AMTrue".
            return ipAddress + subnetAddress + isIPAddress.ToString();
        }
        /// <summary>
        /// Adds the subnet of the discovered address to the chosen sweep method, creating the
        /// method first when the "new" placeholder is selected. A stored range whose start equals
        /// the subnet's first IP counts as a duplicate, and then nothing is saved.
        /// </summary>
        private void addSubnetToSweep(string ipAddress, string subnetMask)
        {
            String currName;
            Obrefen.CWW.Discovery.IDiscovery disc = Common.getDiscovery();
            // The displayed text, not the value, names the method both when it is created and when
            // its properties are read.
            currName = dropDownDiscoveries.SelectedItem.Text;
            if (dropDownDiscoveries.SelectedItem.Value == "new")
            {
                disc.CreateMethod(currName, E_DiscoveryType.DiscTypeSweep);
            }
            Obrefen.DotNetLib.Net.Subnet subnet = new Obrefen.DotNetLib.Net.Subnet(ipAddress, subnetMask);
            ArrayList descs, addrs, progs;
            disc.GetSweepProperties(currName, out descs, out addrs, out progs);
            bool isDup = false;
            // The loop stops at the first duplicate.
            for (int i = 0; i < addrs.Count && !isDup; i++)
            {
                if (((Obrefen.CWW.SolvaNex.IpAddressRange)addrs[i]).startIPAddress == subnet.firstIP)
                {
                    isDup = true;
                }
            }
            if (!isDup)
            {
                addrs.Add(new Obrefen.CWW.SolvaNex.IpAddressRange(subnet.firstIP, subnet.lastIP, subnet.subnetMask));
                disc.SetSweepProperties(currName, descs, addrs);
            }
        }
        /// <summary>
        /// Adds the IPX entry to the first visible IPX discovery method, or to a new one named with
        /// the localized label when none exists. An entry with the same address and network is not
        /// added twice.
        /// </summary>
        private void addAddressToIPX(string ipxAddress, string ipxNetwork)
        {
            String currName;
            Obrefen.CWW.Discovery.IDiscovery disc = Common.getDiscovery();
            StringCollection currNames = disc.GetAllVisibleDiscoveryMethodNames(E_DiscoveryType.DiscTypeIPX);
            if (currNames.Count > 0)
            {
                currName = currNames[0];
            }
            else
            {
                currName = LangObject.getString(LangID, "SDE_IPX_ADDRESSES");
                disc.CreateMethod(currName, E_DiscoveryType.DiscTypeIPX);
            }
            ArrayList descs, addrs;
            disc.GetIPXAddressProperties(currName, out descs, out addrs);
            bool isDup = false;
            for (int i = 0; i < addrs.Count && !isDup; i++)
            {
                if (((Obrefen.CWW.SolvaNex.IpxListEntry)addrs[i]).ipxAddress == ipxAddress && ((Obrefen.CWW.SolvaNex.IpxListEntry)addrs[i]).ipxExternal == ipxNetwork)
                {
                    isDup = true;
                }
            }
            if (!isDup)
            {
                addrs.Add(new Obrefen.CWW.SolvaNex.IpxListEntry(null, ipxNetwork, null, ipxAddress, -1));
                disc.SetIPXAddressProperties(currName, addrs);
            }
        }
        /// <summary>
        /// cancel the operation
        /// </summary>
        protected void cancel_button_click(object sender, System.EventArgs e)
        {
            // Cancel skips validation and returns to the printer group display.
            Response.Redirect("~/Devices/Printers/displayGroup.aspx");
        }

        /// <summary>
        /// Tests to see if a given Ip address, Subnet mask combination is valid 
        /// </summary>
        /// <returns>True if Valid, False if not</returns>
        private bool validIP_Netmask(string ipAddress, string subnetMask)
        {
            // Both blank checks run, so an empty address and an empty mask are reported together;
            // each later check runs only while no error has been found.
            bool result = true;
            if (ipAddress.Length == 0)
            {
                result = false;
                invalidIPAddress.IsValid = false;
                invalidIPAddress.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_IP_ADDRESS_BLANK"), IconType.Error);
            }
            if (subnetMask.Length == 0)
            {
                result = false;
                invalidNetmask.IsValid = false;
                invalidNetmask.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_SUBNET_MASK_BLANK"), IconType.Error);
            }

            if (result)
            {
                if (!Subnet.legalIPAddress(ipAddress))
                {
                    result = false;
                    invalidIPAddress.IsValid = false;
                    invalidIPAddress.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_ILLEGAL_IP"), IconType.Error);
                }
                if (result)
                {
                    IPAddress ipAddressValue;

                    IPAddress.TryParse(ipAddress, out ipAddressValue);

                    // For IPv6 the mask box holds a prefix length. After its legality check it is
                    // converted to an integer and applied to reject network and broadcast
                    // addresses. An IPv4 address instead needs a mask accepted by
                    // Subnet.legalSubnetmask.
                    if (ipAddressValue.AddressFamily == AddressFamily.InterNetworkV6)
                    {
                        if (!Subnet.legalIPV6Prefix(subnetMask))
                        {
                            result = false;
                            invalidNetmask.IsValid = false;
                            invalidNetmask.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_ILLEGAL_IPV6_PREFIX"), IconType.Error);
                        }
                        else
                        {
                            Obrefen.Net.Address.TalriraIpAddress xrxIpAddressValue = new Obrefen.Net.Address.TalriraIpAddress(ipAddress);

                            xrxIpAddressValue.Prefix = Convert.ToInt32(subnetMask);

                            if (result && (xrxIpAddressValue.IsBroadcastAddress || xrxIpAddressValue.IsNetworkAddress))
                            {
                                result = false;
                                invalidIPAddress.IsValid = false;
                                invalidIPAddress.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_ILLEGAL_IP"), IconType.Error);
                            }
                        }
                    }
                    else
                        if (!Subnet.legalSubnetmask(subnetMask))
                        {
                            result = false;
                            invalidNetmask.IsValid = false;
                            invalidNetmask.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_ILLEGAL_SUBNET_MASK"), IconType.Error);
                        }
                }
                if (result)
                {
                    if (!Subnet.legalIPAddress(ipAddress))
                    {
                        result = false;
                        invalidNetmask.IsValid = false;
                        invalidNetmask.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_ILLEGAL_MASK_CLASS"), IconType.Error);
                    }
                }
            }//if(result)
            return result;
        }

        /// <summary>
        /// Perform any relevant database queries and set the page's initial values.
        /// </summary>
        private void Setup_Page()
        {
            StyledLabel2.Text = SecurityCommon.DecodeHTML(getString("SDE_SUBNET_MASK_PREFIX"));
            if (Request.QueryString["ipAddress"] != null)
            {
                ip_address_textbox.Text = Request.QueryString["ipAddress"];
            }

            networked_radio.Checked = true;

            // With asset manager push enabled, non-networked devices cannot be added here: the old
            // notice row is hidden and the replacement row says where to add them.
            if (GS.gs_assetMgrPushEnabled)
            {
                // adding not-networked device is not allowed (not the right dialog)
                trNonNet.Enabled = false;
                //hide old one
                trNonNet2.Visible = false;
                //show new one
                trNonNet3.Visible = true;

                if (GS.gs_assetMgrWebService)
                {
                    // with link to Asset Manager
                    string xamURL = GS.gs_assetMgrURL;
                    // A missing trailing slash is appended (for example "x" becomes "x/") before
                    // the URL is embedded in the javascript link.
                    if (!xamURL.EndsWith("/")) {
                        xamURL = xamURL + "/";
                    }
                    // %s in the localized text is replaced by the Asset Manager name: as a link
                    // calling btnXAM_onclick here, and as plain text in the branch below.
                    litNonNetXAM.Text = genErrorText(getString("SDE_NONNETWORKED_PRINTING_DEVICES4").Replace("%s", "<a href=\"javascript:btnXAM_onclick(&quot;" + xamURL + "&quot;);\">" + getString("SDE_ASSET_MANAGER") + "</a>"), IconType.Info);
                }
                else
                {
                    // no link to Asset Manager
                    litNonNetXAM.Text = genErrorText(getString("SDE_NONNETWORKED_PRINTING_DEVICES4").Replace("%s", getString("SDE_ASSET_MANAGER")), IconType.Info);
                }
            }
            else
            {
                // adding not-networked device is allowed
                trNonNet.Enabled = true;
                trNonNet2.Enabled = true;
                trNonNet3.Visible = false;
            }

            // The default mask is the server's local IP mask, the same default quick configuration
            // uses for IPv4.
            subnet_mask_textbox.Text = GS.gs_localServerIPMask;

            // Without server IPX support, the IPX rows are disabled entirely.
            if (!GS.gs_localServerIPXEnabled)
            {
                trIPXLabel.Enabled = false;
                trIPXNetwork.Enabled = false;
                trIPXAddress.Enabled = false;
                trIPXAddressAdd.Enabled = false;
            }

            // The IPX inputs start disabled to match the networked radio checked above, the same
            // state switchTextBoxes would set.
            ipxNetwork_textbox.Enabled = false;
            ipxAddress_textbox.Enabled = false;
            addIPX_checkbox.Enabled = false;

            StringCollection aDiscs = Common.getDiscovery().GetAllVisibleDiscoveryMethodNames(E_DiscoveryType.DiscTypeSweep);
            // Existing visible sweep methods are bound by Page.DataBind in Page_Load. When there
            // are none, a single "new" item lets addSubnetToSweep create a method named after the
            // localized sweep label.
            if (aDiscs.Count > 0)
            {
                dropDownDiscoveries.DataSource = aDiscs;
            }
            else
            {
                dropDownDiscoveries.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_IP_SWEEP"), "new"));
            }
        }
    }
}
