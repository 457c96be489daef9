using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Net;
using System.Net.Sockets;
using System.Collections;
using System.Web.UI.HtmlControls;
using Obrefen.DotNetLib.Net;
using Obrefen.CWW.Discovery;
using Obrefen.CWW.CWWLib;
using System.Collections.Specialized;
using System.Web.Http;
using Obrefen.CWW.XrxDiscoveryConst;
using Obrefen.Infra.Snmp;
using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.Discovery.ConfigSet;
using WelriVex;
using Obrefen.Net.Address;
using Obrefen.Gardetra.WidgetsServerControls;

namespace Obrefen.CWW
{
    public class Devices_Printers_addPrinter : CWWBasePage
    {
        protected StyledLabel _LblTitle;
        protected CustomValidator _SnmpValidator;
        protected HtmlInputHidden hid_AddNotCompatiblePrinter;
        protected HtmlInputHidden hid_NotCompatiblePrinterLast;
        protected BoundBox boxMain;
        protected BoundBox_Head BoundBox_Head1;
        protected BoundBox_Body BoundBox_Body1;
        protected Table Table1;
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
        protected Devices_ConfigSets_Security_SNMPAccessCtrl SNMPAccessCtrl1;
        protected ButtonContainer ButtonContainer1;
        protected StyledButton btnSave;
        protected StyledButton btnCancel;

        [HttpGet]
        [HttpPost]
        protected void Page_Load(object sender, EventArgs e)
        {
            // The form posts back to an encrypted copy of the current URL, so the query string is
            // not exposed on postback.
            Form.Action = EncodeQueryStringModule.Encrypt(Request.Url.ToString());
            _LblTitle.Text = getString("SDE_NEW_PRINTER");
   

            StyledLabel2.Text = MimeZo.SecurityProvider.SecurityCommon.DecodeHTML(getString("SDE_SUBNET_MASK_PREFIX"));
            lblAddress.Text = getString("SDE_IPV4_ADDRESS") + " / " + getString("SDE_IPV6_ADDRESS") + " / " + getString("SDE_DNS_NAME");

            if (!IsPostBack)
            {
                // The IPAddress parameter goes straight into a quick discovery with SNMPv2, and
                // Setup_Page runs only after it. If discovery does not redirect, Setup_Page
                // overwrites ip_address_textbox with the value of the lower-case "ipAddress" key,
                // when that key validates.
                if (Request.QueryString["IPAddress"] != null && Request.QueryString["IPAddress"].ToString() != "" && MimeZo.SecurityProvider.SecurityCommon.ValidateRequestData(Request.QueryString["IPAddress"].ToString(), MimeZo.SecurityProvider.SecurityCommon.ObjectDataType.IP_ADDRESS_TYPE))
                {
                    string ip = Request.QueryString["IPAddress"].ToString();
                    ip_address_textbox.Text = ip;
                    SNMPAccessCtrl1.SelectedProtocol = (int)Obrefen.CWW.CWWLib.DiscoProtocol.SnmpV1v2;
                    ContinueButtonIPNetworked(ip, true);
                }
                Setup_Page();
                Page.DataBind();
            }
            
            // We don't need this widget.
            // We only use it to verify the SNMP credential and get the protocol verison.
            SNMPAccessCtrl1.snmpEnablementBox.Visible = false;
        }

        protected void switchTextBoxes(object sender, EventArgs e)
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

            // SNMP credentials apply to both networked modes, so the control is hidden only for a
            // non-networked device.
            SNMPAccessCtrl1.Visible = !nonNetworked_radio.Checked;
        }
        private void ContinueButtonIPNetworked(string strIPAddress, bool isQuickConfiguration)
        {

            string userSubnet = "";
            string userIP = "";

            if (!isQuickConfiguration)
            {
                // If the text fails ValidateRequestData, userIP stays empty. validIP_Netmask then
                // reports a blank address instead of an illegal one.
                if (MimeZo.SecurityProvider.SecurityCommon.ValidateRequestData(ip_address_textbox.Text.Trim(), MimeZo.SecurityProvider.SecurityCommon.ObjectDataType.IP_ADDRESS_TYPE))
                {
                    userIP = ip_address_textbox.Text.Trim();
                }

                if (MimeZo.SecurityProvider.SecurityCommon.ValidateRequestData(subnet_mask_textbox.Text.Trim(), MimeZo.SecurityProvider.SecurityCommon.ObjectDataType.IP_MASK_TYPE))
                {
                    userSubnet = subnet_mask_textbox.Text.Trim();
                }
            }
            else
            {
                userIP = strIPAddress;
                IPAddress ipTest;
                IPAddress.TryParse(userIP, out ipTest);

                if (ipTest != null)
                {
                    if (ipTest.AddressFamily == System.Net.Sockets.AddressFamily.InterNetworkV6)
                    {
                        // For an IPv6 address that comes in through the query string, a /64 prefix
                        // is assumed, because the local server mask would be an IPv4 mask.
                        userSubnet = "64";
                    }
                    else
                    {
                        // The local server's own mask is the default for IPv4 and for names that
                        // fail to parse as addresses.
                        userSubnet = GS.gs_localServerIPMask;
                    }
                }
                else
                {
                    userSubnet = GS.gs_localServerIPMask;
                }
                
            }
           

            string s = userIP;

            // If s is really a host name or dns name, then translate to IP address first
            bool is_digits = true;
            string t = s.Replace(".", "");
            try
            {
                Convert.ToInt64(t);
            }
            catch (InvalidCastException) { is_digits = false; }
            catch (FormatException) { is_digits = false; }
            catch (OverflowException) { is_digits = false; }
            if (!is_digits && s != "")
            {
                try
                {
                    // Only the first address the resolver returns is used, and it may be IPv6 even
                    // when the user typed a name. An empty list throws the index exception caught
                    // below, which gives the same unresolvable-name message as a DNS failure.
                    s = Dns.GetHostEntry(s).AddressList[0].ToString();
                }
                catch (ArgumentOutOfRangeException)
                {
                    invalidIPAddress.IsValid = false;
                    invalidIPAddress.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_UNRESOLVABLE_NAME_INVALID"), IconType.ERROR);
                    return;
                }
                catch (ArgumentException)
                {
                    invalidIPAddress.IsValid = false;
                    invalidIPAddress.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_UNRESOLVABLE_NAME_INVALID"), IconType.ERROR);
                    return;
                }
                catch (SocketException)
                {
                    invalidIPAddress.IsValid = false;
                    invalidIPAddress.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_UNRESOLVABLE_NAME_INVALID"), IconType.ERROR);
                    return;
                }
            }

            if (!validIP_Netmask(s, userSubnet))
            {
                return;
            }

            int current_id = 0;
            int notCompatiblePrinterCount = 0;
            // Discovery of one device can take long, so the request timeout is raised to 300
            // seconds for this request only.
            Server.ScriptTimeout = 300;


            IPAddress ipTestFormat;
            IPAddress.TryParse(s, out ipTestFormat);

            // ipTestFormat is read without a null check. This relies on validIP_Netmask having
            // already accepted s as a legal address, so validation must stay ahead of this line.
            if (ipTestFormat.AddressFamily == System.Net.Sockets.AddressFamily.InterNetworkV6 && !System.Net.Sockets.Socket.OSSupportsIPv6)
            {
                //System does not support ipv6
                invalidIPAddress.IsValid = false;
                invalidIPAddress.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_IPV6_PROTOCOL_NOT"), IconType.ERROR);
                return;

            }

            // Sweep ranges are built from IPv4 subnets only, so asking to add an IPv6 subnet to a
            // sweep is refused before any discovery runs.
            if (ipTestFormat.AddressFamily == System.Net.Sockets.AddressFamily.InterNetworkV6 && addIP_checkbox.Checked)
            {
                invalidSweepAdd.IsValid = false;
                invalidSweepAdd.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_NOT_SUPPORTED2"), IconType.ERROR);
                return;
            }

            Device dev = new Device(GS);
            // The discovery address is built from userIP, the text as typed, not from s, the
            // resolved address. A DNS name therefore reaches discovery unresolved, while
            // validation, the sweep entry and the not-compatible key all use the resolved form.
            IXrxAddress printerAddress = new XrxAddress(userIP, userSubnet);
            E_AddDeviceStatus status;

            if (SNMPAccessCtrl1.SelectedProtocol == (int)Obrefen.CWW.CWWLib.DiscoProtocol.SnmpV3)
            {
                status = dev.DiscoverOneDeviceSNMPV3(PrinterChangeSourceType.AddSourceType, string.Empty,
                    printerAddress, false, false, true, true,
                    SNMPAccessCtrl1.SNMPv3UserName,
                    SNMPAccessCtrl1.SNMPv3ContextName,
                    SNMPAccessCtrl1.SelectedAccessMethod == 1,
                    ((AuthProtocolType)SNMPAccessCtrl1.SNMPv3AuthenMode).ToString(),
                    ((Obrefen.CWW.CWWLib.EncryptionValue)SNMPAccessCtrl1.SNMPv3Encryption).ToString(),
                    SNMPAccessCtrl1.SelectedAccessMethod == 1 ? SNMPAccessCtrl1.AuthenticationPassword : SNMPAccessCtrl1.AuthenticationKeys,
                    SNMPAccessCtrl1.SelectedAccessMethod == 1 ? SNMPAccessCtrl1.PrivacyPassword : SNMPAccessCtrl1.PrivacyKey,
                    mCommunicationSystem, out current_id);
            }
            else
            {
                // The count is nonzero only when this exact address, mask and kind were flagged on
                // the previous postback. That lets a second Continue on the same printer pass the
                // remembered count into discovery.
                notCompatiblePrinterCount = VerifyAndGetNotCompatiblePrinterCount(s, userSubnet, true);

                status = dev.DiscoverOneDeviceExtended(PrinterChangeSourceType.AddSourceType, string.Empty,
                    printerAddress, false, true, false, true, notCompatiblePrinterCount, E_DiscoveryType.XDT_ADD_PRINTER,
                    out current_id, SNMPAccessCtrl1.GetCommunityName, SNMPAccessCtrl1.SetCommunityName, mCommunicationSystem);
            }

            bool isDialogError = false;
            if (E_AddDeviceStatus.DeviceConfigAlreadyExists == status)
            {
                isDialogError = true;
            }

            // Both "already exists" outcomes skip the error display here, so the flow can still
            // reach the group page with a valid id. DeviceConfigAlreadyExists only adds NC=1 to
            // that URL.
            if (status != E_AddDeviceStatus.DeviceExistsSameConfig && status != E_AddDeviceStatus.DeviceConfigAlreadyExists)
            {
                //check to see if we are attempting to discovery a printer that already exists

                if (E_AddDeviceStatus.DeviceDiscoveryFailure == status)
                {
                    DiscoveryDataDisc discDataDisc = new DiscoveryDataDisc();
                    if (discDataDisc != null)
                    {
                        DiscoveryData data = discDataDisc.GetByTalriraAddress(printerAddress);
                        if (data != null)
                        {
                            string defaultIPAddressInDecimal = data.IpAddressDecimal;
                        }                       
                    }
                }

                // This call can set notCompatiblePrinterCount through its ref argument. A result
                // of 1 is kept in hidden fields, keyed to this printer, so that the next submit of
                // the same address can pick it up.
                Common.getDiscErrorString(status, null, null, true, GS, LangObject, LangID, ref notCompatiblePrinterCount);
                // The stored key uses s, the resolved address. This matches the key built at
                // VerifyAndGetNotCompatiblePrinterCount, which is also built from s.
                if (notCompatiblePrinterCount == 1)
                {
                    hid_AddNotCompatiblePrinter.Value = "1";
                    hid_NotCompatiblePrinterLast.Value = MimeZo.SecurityProvider.SecurityCommon.Escape(EncodePrinterForNotCompatibleUse(s, userSubnet, true));
                }
                DisplayErrorMessage(status);
            }

            //redirect to display device
            if (isQuickConfiguration)
            {
                // A quick configuration arriving from the query string redirects straight to the
                // device page whenever an id came back, even if validators above were set false.
                if (current_id > 0)
                {
                    string redirectTo = "~/Devices/DisplayDevice/displayDevice.aspx?printerID=" + current_id.ToString();
                    Response.Redirect(this.Page.ResolveUrl(redirectTo));
                }
                else
                {
                    DisplayErrorMessage(status);
                    return;
                }

            }


            //Even if the page is valid, CWW_Web so far considers adding networked device unsuccessful when the device is already in CWW. 
            //So it looks like the device is not added to CWW while dsDeviceID has a large value.
            if (Page.IsValid)
            {
                // current_id can be positive even when a validator has failed, for example when
                // the device is already known. In that case the page stays put and shows the error
                // instead of redirecting.
                if (current_id > 0)
                {
                    if (addIP_checkbox.Checked)
                    {
                        // Add this IP subnet to the specified discovery/sweep.
                        addSubnetToSweep(s, userSubnet);
                    }
                    GroupDB groupdb = new GroupDB(GS.Dsn);
                    string url = "";
                    string doneCancelUrl;
                    // The inner URL is encoded once and embedded as doneCancelUrl. The printer id
                    // is appended again in plain form as txtPrinterIDList, so copyToGroups gets it
                    // without decoding.
                    doneCancelUrl = Server.UrlEncode("~/Devices/DisplayDevice/displayDevice.aspx?printerID=" + current_id.ToString());
                    //the url encoding is very tricky to make it right when the URL contains another URL which contains parameters
                    //use before string.format and url.encode and also since there is no encode string, we pass the printerid as a string directly
                    if (isQuickConfiguration)
                    {
                        // This branch is reached only if the earlier quick-configuration redirect
                        // did not end the request.
                        Response.Redirect(this.Page.ResolveUrl(doneCancelUrl));
                    }
                    else
                    {
                        url = string.Format("~/Devices/Printers/copyToGroups.aspx?groupID=-1&originalReference=addPrinter&doneCancelUrl={0}&txtPrinterIDList={1}", doneCancelUrl, current_id.ToString());

                        if (isDialogError)
                        {
                            url += "&NC=1";//NC indicates not compatible printer exists
                        }
                        Response.Redirect(this.Page.ResolveUrl(url));
                    }
                }
                else
                {
                    invalidIPAddress.IsValid = false;
                    invalidIPAddress.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_UNABLE_DISCOVER_PRINTER"), IconType.ERROR);
                    return;
                }
            }
        }

        /// <summary>
        /// This function does simple processing on the error number to popup a more informative alert.
        /// Take note that it is not necessary for this function to stop the rest of the process which
        /// relies on the error number. This function will change it to ignorable error number state and
        /// proceed to carry out the rest of the process. The rest of the process relied on the error number
        /// will most probably derail.
        /// </summary>
        /// <param name="status"></param>
        private void DisplayErrorMessage(E_AddDeviceStatus status)
        {
            int errnum = 0;
            // errnum is a throwaway here. Only the message text is used, and it is routed to the
            // matching validator.
            string resstring = Common.getDiscErrorString(status, null, null, true, GS, LangObject, LangID, ref errnum);

            switch (status)
            {
                case E_AddDeviceStatus.SNMPV2GetAccessDenied://Get community name incorrect or no access at all.
                    // The null-conditional chain guards against the community-name control not
                    // being built. In that case the error is dropped silently.
                    if (SNMPAccessCtrl1?.GetCommunityNameControl?._CustomValidator != null)
                    {
                        SNMPAccessCtrl1.GetCommunityNameControl._CustomValidator.IsValid = false;
                        SNMPAccessCtrl1.GetCommunityNameControl._CustomValidator.ErrorMessage = resstring;
                        SNMPAccessCtrl1.GetCommunityNameControl._CustomValidator.Text = "*";
                    }
                    break;
                case E_AddDeviceStatus.SNMPV2SetAccessDenied://Set community name incorrect or no access at all.
                    if (SNMPAccessCtrl1?.SetCommunityNameControl?._CustomValidator != null)
                    {
                        SNMPAccessCtrl1.SetCommunityNameControl._CustomValidator.IsValid = false;
                        SNMPAccessCtrl1.SetCommunityNameControl._CustomValidator.ErrorMessage = resstring;
                        SNMPAccessCtrl1.SetCommunityNameControl._CustomValidator.Text = "*";
                    }
                    break;
                default:
                    invalidIPAddress.IsValid = false;
                    invalidIPAddress.ErrorMessage = resstring;
                    break;
            }

        }

        /// <summary>
        /// This is a recursive function to hide all validators within the control, to avoid only
        /// on text input popup alerts for ex: required field validators or valid alerts. This is 
        /// is called by continue_button_click. 
        /// </summary>
        /// <param name="control"></param>
        private void GetAllErrors(System.Web.UI.Control control)
        {
            // The recursion stops at each ConfigSetItemCtrl and does not descend into it. Only the
            // top-level validator of each item is hidden.
            foreach (Control c1 in control.Controls)
            {
                if (c1 is Controls.ConfigSetItemCtrl)
                {
                    ((Controls.ConfigSetItemCtrl)c1)._CustomValidator.Visible = false;
                }
                else
                {
                    GetAllErrors(c1);
                }
            }
        }

        private void ContinueButtonIPXNetworked()
        {
            string PrinterIPXLocation = string.Empty;

            // Lengths are checked on the untrimmed text, so surrounding spaces fail the 8- and
            // 12-character rules. An IPX network is 8 hex digits and a node address is 12.
            if (ipxNetwork_textbox.Text.Length != 8)
            {
                ipxNetworkValidator.IsValid = false;
                ipxNetworkValidator.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_IPX_NETWORK_MUST"), IconType.ERROR);
                return;
            }
            if (ipxAddress_textbox.Text.Length != 12)
            {
                ipxAddressValidator.IsValid = false;
                ipxAddressValidator.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_IPX_ADDRESS_MUST"), IconType.ERROR);
                return;
            }

            if (MimeZo.SecurityProvider.SecurityCommon.ValidateRequestData(ipxNetwork_textbox.Text.Trim(), MimeZo.SecurityProvider.SecurityCommon.ObjectDataType.ALPHA_NUMERIC_STRING_SPACE)
                && MimeZo.SecurityProvider.SecurityCommon.ValidateRequestData(ipxAddress_textbox.Text.Trim(), MimeZo.SecurityProvider.SecurityCommon.ObjectDataType.ALPHA_NUMERIC_STRING_SPACE))
            {
                // PrinterIPXLocation is filled only when both parts pass the character check.
                // Discovery below uses the raw text fields either way.
                PrinterIPXLocation = ipxNetwork_textbox.Text.Trim() + ":" + ipxAddress_textbox.Text.Trim();
            }

            int current_id = 0;
            int notCompatiblePrinterCount = 0;

            Server.ScriptTimeout = 300;

            Device dev = new Device(GS);
            E_AddDeviceStatus status;

            if (SNMPAccessCtrl1.SelectedProtocol == (int)Obrefen.CWW.CWWLib.DiscoProtocol.SnmpV3)
            {
                status = dev.DiscoverOneDeviceSNMPV3(PrinterChangeSourceType.AddSourceType, string.Empty,
                    ipxAddress_textbox.Text, ipxNetwork_textbox.Text, true, false, true, true,
                    SNMPAccessCtrl1.SNMPv3UserName,
                    SNMPAccessCtrl1.SNMPv3ContextName,
                    SNMPAccessCtrl1.SelectedAccessMethod == 1,
                    ((AuthProtocolType)SNMPAccessCtrl1.SNMPv3AuthenMode).ToString(),
                    ((PrivacyProtocolType)SNMPAccessCtrl1.SNMPv3Encryption).ToString(),
                    SNMPAccessCtrl1.SelectedAccessMethod == 1 ? SNMPAccessCtrl1.AuthenticationPassword : SNMPAccessCtrl1.AuthenticationKeys,
                    SNMPAccessCtrl1.SelectedAccessMethod == 1 ? SNMPAccessCtrl1.PrivacyPassword : SNMPAccessCtrl1.PrivacyKey,
                    mCommunicationSystem, out current_id);
            }
            else
            {
                notCompatiblePrinterCount = VerifyAndGetNotCompatiblePrinterCount(ipxAddress_textbox.Text, ipxNetwork_textbox.Text, false);

                status = dev.DiscoverOneDeviceExt(PrinterChangeSourceType.AddSourceType, string.Empty,
                    ipxNetwork_textbox.Text, ipxAddress_textbox.Text, true, true, false, true, notCompatiblePrinterCount, E_DiscoveryType.XDT_ADD_PRINTER, out current_id,
                    SNMPAccessCtrl1.GetCommunityName, SNMPAccessCtrl1.SetCommunityName, mCommunicationSystem);
            }

            bool isDialogError = false;
            if (E_AddDeviceStatus.DeviceConfigAlreadyExists == status)
            {
                isDialogError = true;
            }

            // The message computed here is not shown, and only CWWPro reaches this call. Unlike
            // the IP path, IPX failures surface only through the not-found message at the end.
            if (CWWPro && status != E_AddDeviceStatus.DeviceExistsSameConfig)
            {
                int errnum = -1;
                Common.getDiscErrorString(status, null, null, true, GS, LangObject, LangID, ref errnum);
            }


            //Even if the page is valid, CWW_Web so far considers adding networked device unsuccessful when the device is already in CWW. 
            //So it looks like the device is not added to CWW while dsDeviceID has a large value.
            if (Page.IsValid)
            {
                if (current_id > 0)
                {
                    if (addIPX_checkbox.Checked)
                    {
                        addAddressToIPX(ipxAddress_textbox.Text.Trim(), ipxNetwork_textbox.Text.Trim());
                    }
                    GroupDB groupdb = new GroupDB(GS.Dsn);
                    string url = "";

                    string doneCancelUrl = Server.UrlEncode("~/Devices/DisplayDevice/displayDevice.aspx?printerID=" + current_id.ToString());

                    url = string.Format("~/Devices/Printers/copyToGroups.aspx?groupID=-1&originalReference=addPrinter&doneCancelUrl={0}&txtPrinterIDList={1}", doneCancelUrl, current_id.ToString());
                    if (isDialogError)
                    {
                        url += "&NC=1";//NC indicates not compatible printer exists
                    }
                    Response.Redirect(this.Page.ResolveUrl(url));
                }
                else
                {
                    ipxAddressValidator.IsValid = false;
                    ipxAddressValidator.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_UNABLE_DISCOVER_PRINTER"), IconType.ERROR);
                    return;
                }
            }
        }
        protected void continue_button_click(object sender, EventArgs e)
        {

            // The non-networked redirect runs before Page.IsValid, so SNMP and address validators
            // cannot block it.
            if (nonNetworked_radio.Checked)
            {
                Response.Redirect("~/AccessControl/DeviceEdit/addNonNetPrn.aspx?groupID=-1&printerID=-1&modetype=" + ((int)CWWBasePage.DeviceEditPageMode.ModeAdd_NonNetworked).ToString());
            }
            else if (Page.IsValid)
            {
                if (networked_radio.Checked)
                {
                    ContinueButtonIPNetworked("", false);
                }
                else if (ipxNetworked_radio.Checked)
                {
                    ContinueButtonIPXNetworked();
                }

            }
            else
            {
                // The SNMP control's item validators are hidden, so failed per-field checks do not
                // raise pop-up alerts there.
                GetAllErrors(SNMPAccessCtrl1);
            }

        }

        /// <summary>
        /// Verify whether the fields are exactly the same used earlier in VerifyNotCompatiblePrinter()
        /// and if so, return of number of compatible printers sharing the same IP/IPX address. If
        /// printer does not exist, this function returns 0.
        /// </summary>
        /// <param name="ipAddress"></param>
        /// <param name="subnetAddress"></param>
        /// <param name="isIPAddress"></param>
        /// <returns></returns>
        private int VerifyAndGetNotCompatiblePrinterCount(string ipAddress, string subnetAddress, bool isIPAddress)
        {
            int result = 0;
            string currentPrinter = EncodePrinterForNotCompatibleUse(ipAddress, subnetAddress, isIPAddress);
            string savedCount = hid_AddNotCompatiblePrinter.Value;
            string lastPrinter = hid_NotCompatiblePrinterLast.Value;

            if (savedCount != "")
            {
                if (lastPrinter == currentPrinter)
                {
                    // Convert.ToInt32 throws if the hidden field holds a non-numeric value. This
                    // code only ever writes "1" or "" there.
                    result = Convert.ToInt32(savedCount);
                }
                else
                {
                    // A different printer clears the remembered state, so a stale count never
                    // carries over to another address.
                    hid_AddNotCompatiblePrinter.Value = "";
                    hid_NotCompatiblePrinterLast.Value = "";
                }
            }

            return result;
        }

        private string EncodePrinterForNotCompatibleUse(string ipAddress, string subnetAddress, bool isIPAddress)
        {
            return ipAddress + subnetAddress + isIPAddress.ToString();
        }

        private void addSubnetToSweep(string ipAddress, string subnetMask)
        {
            string discName = string.Empty;
            IDiscovery discoveryObj = Common.getDiscovery();
            // A selected name that fails the character check leaves discName empty, and the sweep
            // lookups below then use an empty name.
            if (MimeZo.SecurityProvider.SecurityCommon.ValidateRequestData(dropDownDiscoveries.SelectedItem.Text, MimeZo.SecurityProvider.SecurityCommon.ObjectDataType.ALPHA_NUMERIC_STRING_SPACE))
            {
                discName = dropDownDiscoveries.SelectedItem.Text;
            }

            // The "new" value comes only from the placeholder item that Setup_Page adds when no
            // sweep exists. Choosing it creates a sweep named after the item text.
            if (dropDownDiscoveries.SelectedItem.Value == "new")
            {
                discoveryObj.CreateMethod(discName, E_DiscoveryType.IP_SWEEP);
            }
            Subnet s = new Subnet(ipAddress, subnetMask);
            ArrayList dialogs;
            ArrayList rangeList;
            ArrayList excludedList;
            discoveryObj.GetSweepProperties(discName, out dialogs, out rangeList, out excludedList);
            bool exists = false;
            // Duplicates are detected by start address only. A range with the same first IP but a
            // different mask counts as already present.
            for (int i = 0; i < rangeList.Count && false == exists; ++i)
            {
                if (((SolvaNex.IpAddressRange)rangeList[i]).startIPAddress == s.firstIP)
                {
                    exists = true;
                }
            }
            if (false == exists)
            {
                rangeList.Add(new SolvaNex.IpAddressRange(s.firstIP, s.lastIP, s.subnetMask));
                discoveryObj.SetSweepProperties(discName, dialogs, rangeList);
            }
        }

        private void addAddressToIPX(string ipxAddress, string ipxNetwork)
        {
            string discName;
            IDiscovery discoveryObj = Common.getDiscovery();
            StringCollection myStringCollection = discoveryObj.GetAllVisibleDiscoveryMethodNames(E_DiscoveryType.IPX_ADDRESS_LIST);
            // Only the first visible IPX list is used. One is created under a localized name only
            // when none exists.
            if(myStringCollection.Count > 0)
            {
                discName = myStringCollection[0];
            }
            else
            {                
                discName = LangObject.getString(LangID, "SDE_IPX_ADDRESSES");
                discoveryObj.CreateMethod(discName, E_DiscoveryType.IPX_ADDRESS_LIST);
            }
            ArrayList dialogs;
            ArrayList addresses;
            discoveryObj.GetIPXAddressProperties(discName, out dialogs, out addresses);
            bool exists = false;
            for (int i = 0; i < addresses.Count && false == exists; ++i)
            {
                // An entry matches only when both node address and network match exactly, as
                // strings. Case differences produce a second entry.
                if (((Obrefen.CWW.SolvaNex.IpxListEntry)addresses[i]).ipxAddress == ipxAddress
                    && ((Obrefen.CWW.SolvaNex.IpxListEntry)addresses[i]).ipxExternal == ipxNetwork)
                {
                    exists = true;
                }
            }
            if (false == exists)
            {
                // -1 marks the frame type as any.
                addresses.Add(new Obrefen.CWW.SolvaNex.IpxListEntry(null, ipxNetwork, null, ipxAddress, -1 /*any*/));
                discoveryObj.SetIPXAddressProperties(discName, addresses);
            }
        }

        protected void cancel_button_click(object sender, EventArgs e)
        {
            Response.Redirect("~/Devices/Printers/displayGroup.aspx");
        }

        /// <summary>
        /// Verify IP address and subnet mask, and display
        /// passed in error message if there are any red flags.
        /// This functions set the validators flag as well, so 
        /// the page does not need to set the flags explicitly
        /// after this(nor update error labels).
        /// </summary>
        /// <returns>True if no errors and false if errors</returns>
        /// will also set flag on invalidIPAddress and invalidSubnetMask
        private bool validIP_Netmask(string ipAddress, string subnetMask)
        {
            bool retval = true;

            // Both blank checks run, so an empty address and an empty mask are both flagged in a
            // single pass.
            if (ipAddress.Length == 0)
            {
                retval = false;
                invalidIPAddress.IsValid = false;
                invalidIPAddress.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_IP_ADDRESS_BLANK"), IconType.ERROR);
            }
            if (subnetMask.Length == 0)
            {
                retval = false;
                invalidNetmask.IsValid = false;
                invalidNetmask.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_SUBNET_MASK_BLANK"), IconType.ERROR);
            }

            if (retval) //passed blanks
            {
                if (!Subnet.legalIPAddress(ipAddress))
                {
                    retval = false;
                    invalidIPAddress.IsValid = false;
                    invalidIPAddress.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_ILLEGAL_IP"), IconType.ERROR);
                }
                if (retval == true)
                {
                    IPAddress ipInput;
                    IPAddress.TryParse(ipAddress, out ipInput);

                    // TryParse cannot leave ipInput null here, because legalIPAddress has already
                    // passed. Changing that check order would break this.
                    if (ipInput.AddressFamily == System.Net.Sockets.AddressFamily.InterNetworkV6)
                    {
                        if (!Subnet.legalIPV6Prefix(subnetMask))
                        {
                            retval = false;
                            invalidNetmask.IsValid = false;
                            invalidNetmask.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_ILLEGAL_IPV6_PREFIX"), IconType.ERROR);
                        }
                        else
                        {
                            Obrefen.Net.Address.TalriraIpAddress ipInput2 = new Obrefen.Net.Address.TalriraIpAddress(ipAddress);
                            // Convert.ToInt32 is safe here only because legalIPV6Prefix has
                            // already accepted the prefix.
                            ipInput2.Prefix = Convert.ToInt32(subnetMask);

                            if (retval == true)
                            {
                                // With an IPv6 prefix, the network or all-ones address of that
                                // prefix is rejected as a device address.
                                if (ipInput2.IsBroadcastAddress || ipInput2.IsNetworkAddress)
                                {
                                    retval = false;
                                    invalidIPAddress.IsValid = false;
                                    invalidIPAddress.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_ILLEGAL_IP"), IconType.ERROR);
                                }
                            }
                        }
                        
                    }
                    else if (!Subnet.legalSubnetmask(subnetMask))
                    {
                        retval = false;
                        invalidNetmask.IsValid = false;
                        invalidNetmask.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_ILLEGAL_SUBNET_MASK"), IconType.ERROR);
                    }
                }
                if (retval && false == Subnet.legalIPAddress(ipAddress))
                {
                    retval = false;
                    invalidNetmask.IsValid = false;
                    invalidNetmask.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_ILLEGAL_MASK_CLASS"), IconType.ERROR);
                }
            }

            return retval;
        }

        private void Setup_Page()
        {
            
            // add JavaScript library to the page
            Header.Controls.Add(new LiteralControl("<script type=\"text/javascript\" src=\"../Javascript/common.js\"></script>"));

             //fill in ip address for quick configure linking from discovery pages
            if (Request.QueryString["ipAddress"] != null && MimeZo.SecurityProvider.SecurityCommon.ValidateRequestData(Request.QueryString["ipAddress"], MimeZo.SecurityProvider.SecurityCommon.ObjectDataType.IP_ADDRESS_TYPE))
            {
                ip_address_textbox.Text = Request.QueryString["ipAddress"];
            }

            networked_radio.Checked = true;

            // When asset-manager push is on, non-networked devices are handled there. The radio
            // row is disabled and a notice is shown instead.
            if (GS.gs_assetMgrPushEnabled)
            {
                trNonNet.Enabled = false;
                trNonNet2.Visible = false;
                trNonNet3.Visible = true;

                if (GS.gs_assetMgrWebService)
                {
                    string url = GS.gs_assetMgrURL;
                    if (url.EndsWith("/") == false)
                    {
                        url += "/";
                    }
                    // "%s" in the localized text is replaced with a link, or with plain text when
                    // the web service is off. The URL gets a trailing slash first.
                    litNonNetXAM.Text = genErrorText(getString("SDE_NONNETWORKED_PRINTING_DEVICES4").Replace("%s", "<a href=\"javascript:btnXAM_onclick(&quot;" + url + "&quot;);\" rel=\"noopener noreferrer\">" + getString("SDE_ASSET_MANAGER") + "</a>"), IconType.INFORMATION);
                }
                else
                {
                    litNonNetXAM.Text = genErrorText(getString("SDE_NONNETWORKED_PRINTING_DEVICES4").Replace("%s", getString("SDE_ASSET_MANAGER")), IconType.INFORMATION);
                }
            }
            else
            {
                trNonNet.Enabled = true;
                trNonNet2.Enabled = true;
                trNonNet3.Visible = false;
            }

            // This overwrites any earlier mask with the server's mask on the first load.
            subnet_mask_textbox.Text = GS.gs_localServerIPMask;

            // IPX: the IPX button should only be accessible if the 
            // IPX sweep is already enabled in the discoveries page.
            // Otherwise, disable the button so that IPX configuration
            // can be enabled by the administrator first
            if (GS.gs_localServerIPXEnabled == false)
            {
                trIPXLabel.Enabled = false;
                trIPXNetwork.Enabled = false;
                trIPXAddress.Enabled = false;
                trIPXAddressAdd.Enabled = false;
            }
            // these aren't enabled until Networked IPX is chosen
            ipxNetwork_textbox.Enabled = false;
            ipxAddress_textbox.Enabled = false;
            addIPX_checkbox.Enabled = false;

            StringCollection discoList = Obrefen.CWW.CWWLib.Common.getDiscovery().GetAllVisibleDiscoveryMethodNames(E_DiscoveryType.IP_SWEEP);
            if (discoList.Count > 0)
            {
                // Data from the sweep list is bound only when Page.DataBind runs after Setup_Page
                // in Page_Load.
                this.dropDownDiscoveries.DataSource = discoList;
            }
            else
            {
                // Add the IP Sweep as the default option if no sweeps exist.
                this.dropDownDiscoveries.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_IP_SWEEP"), "new"));
            }
        }
    }
}
