using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Obrefen.CWW.CWWLib;

namespace Obrefen.CWW
{
    public partial class Devices_DisplayDevice_Device_Information_DeviceInfoCtrl : CWWConfigSetBaseCtrl
    {
        /// <summary>
        /// Device type read once per render, so OnPreRender and SetVisible use the same value to
        /// fill and hide the network rows.
        /// </summary>
        private PrinterType _PrinterType;

        /// <summary>
        /// Labels are filled in PreRender, after postback events have run, so any state those
        /// events change shows up on the page.
        /// </summary>
        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);

            _PrinterType = (PrinterType)SmartConfigSet.Device.p_type;

            _LblDeviceType.Text = CWWLib.Common.getDeviceType(SmartConfigSet.Device.p_type, LangObject, LangID);
            ManufacturerDB manDB = new ManufacturerDB(GlobalSettings.getInstance().Dsn);
            _LblManufacturer.Text = Server.HtmlEncode(manDB.getManufacturerName(SmartConfigSet.Device.p_manufacturerID));
            _LblPrinterModel.Text = Server.HtmlEncode(SmartConfigSet.Device.p_model);
            _LblFirmwareLevel.Text = Server.HtmlEncode(SmartConfigSet.Device.p_firmware);
            var fwPatchLevel = SmartConfigSet.Device.p_firmwarePatchVersion;
            _LblFirmwarePatchLevel.Text = FirmwarePatchStringBuilder(fwPatchLevel);
            _LblSerialNumber.Text = Server.HtmlEncode(Common.convertEmptyToUnknown(LangObject, LangID, SmartConfigSet.Device.p_serialNumber));
            // This visibility is set again in SetVisible, which runs last, so for IPAD and SCANNER
            // devices it ends up hidden even when GS.CWWPro is true.
            _LblSerialNumberNote.Visible = GS.CWWPro;
            _LblCustomerAssetNumber.Text = Server.HtmlEncode(Common.convertEmptyToUnknown(LangObject, LangID, SmartConfigSet.Device.p_customerAssetNumber));
            if (CWWPro == true)
            {
                _LblObrefenAssetNumber.Text = Server.HtmlEncode(Common.convertEmptyToUnknown(LangObject, LangID, SmartConfigSet.Device.p_obrefenAssetNumber));
                // For CWWPro this note shows only while asset manager push is off, but SetVisible
                // then hides it for IPAD and SCANNER devices.
                _LblObrefenAssetNumberNote.Visible = !GS.gs_assetMgrPushEnabled;
            }
            else
                _ObrefenAssetNumberRow.Visible = false;

            _LblSystemName.Text = Server.HtmlEncode(SmartConfigSet.Device.p_printerName);
            // IPAD and SCANNER devices keep every network label empty. SetVisible hides the same
            // rows using the same test, so the two conditions must change together.
            if (_PrinterType != PrinterType.IPAD && _PrinterType != PrinterType.SCANNER)
            {
                _LblMacAddress.Text = Server.HtmlEncode(SmartConfigSet.Device.p_macAddress);
                // When a DNS name exists but the reverse lookup did not succeed, the caption is
                // swapped to mark the name as discovered; the value is shown either way.
                if (!string.IsNullOrEmpty(SmartConfigSet.Device.p_dnsName) && !SmartConfigSet.Device2.p2_DnsReverseLookupSucceeded)
                {
                    _LblDNSNameLabel.Text = LangObject.getString(LangID, "SDE_DISCOVERED_DNS_NAME");
                }
                _LblDNSName.Text = Server.HtmlEncode(SmartConfigSet.Device.p_dnsName);
                _LblIPAddress.Text = Server.HtmlEncode(SmartConfigSet.Device.p_ipAddress);
                _LblIPv4Address.Text = Server.HtmlEncode(SmartConfigSet.Device2.p2_IPv4);
                _LblIPv4Source.Text = CWWLib.Common.getIPSourceString(SmartConfigSet.Device2.p2_IPAddressSource, LangObject, LangID);
                _LblIPv4SubnetMask.Text = Server.HtmlEncode(SmartConfigSet.Device.p_subnetAddress);

                string spp_subnetMask = SmartConfigSet.Device.p_subnetMask.Trim();
                if (spp_subnetMask.Length > 0)
                    _LblIPv4SubnetMask.Text = _LblIPv4SubnetMask.Text + " / " + Server.HtmlEncode(spp_subnetMask);

                _LblIPv4Gateway.Text = Server.HtmlEncode(Common.convertEmptyToUnknown(LangObject, LangID, SmartConfigSet.Device.p_ipGateway));
                _LblLastKnownIPv4Address.Text = Server.HtmlEncode(SmartConfigSet.Device.p_lastIPAddress);
                // The clear button is enabled only while a change is flagged, so it can't be
                // pressed when there is nothing to clear.
                if (SmartConfigSet.Device.p_ipAddressChanged)
                {
                    _LblIPv4AddressChange.Text = getString("SDE_YES");
                    _BtnClearIPv4.Enabled = true;
                }
                else
                {
                    _LblIPv4AddressChange.Text = getString("SDE_NO");
                    _BtnClearIPv4.Enabled = false;
                }
                _LblIPv6Address.Text = Server.HtmlEncode(SmartConfigSet.Device2.p2_IPv6);
                // The prefix is written only when an IPv6 address exists. A negative prefix shows
                // Unknown, while 0 counts as a real length.
                if (!String.IsNullOrEmpty(SmartConfigSet.Device2.p2_IPv6))
                {
                    if (SmartConfigSet.Device2.p2_IPv6Prefix >= 0)
                        _LblIPv6PrefixLength.Text = SmartConfigSet.Device2.p2_IPv6Prefix.ToString();
                    else
                        _LblIPv6PrefixLength.Text = getString("SDE_UNKNOWN");
                }
   
                _LblLastKnownIPv6.Text = Server.HtmlEncode(SmartConfigSet.Device2.p2_LastKnownIPv6);
                if (SmartConfigSet.Device2.p2_IPv6AddressChanged)
                {
                    _LblIPv6Changed.Text = LangObject.getString(LangID, "SDE_YES");
                    _BtnClearIPv6.Enabled = true;
                }
                else
                {
                    _LblIPv6Changed.Text = LangObject.getString(LangID, "SDE_NO");
                    _BtnClearIPv6.Enabled = false;
                }
                _LblIPXNetwork.Text = Server.HtmlEncode(SmartConfigSet.Device.p_ipxNetwork);
                _LblIPXAddress.Text = Server.HtmlEncode(SmartConfigSet.Device.p_ipxAddress);
                _LblIPXPrintServer.Text = Server.HtmlEncode(SmartConfigSet.Device.p_ipxServerName);
            }
            _LblPrinterLocation.Text = Server.HtmlEncode(SmartConfigSet.Device.p_location);
            _LblSystemContact.Text = Server.HtmlEncode(SmartConfigSet.Device.p_sysContact);
            _LblLastDiscoveryMethod.Text = getDiscoveryMethod(SmartConfigSet.Device.p_discoveryMethod);
            _LblLastDiscoveryType.Text = CWWLib.Common.getDiscoveryMethodType((XrxDiscoveryConst.E_DiscoveryType)SmartConfigSet.Device.p_discoveryType, LangObject, LangID);
            // "G" gives the general short date and long time in the request thread's culture.
            _LblDiscoveryDate.Text = string.Format("{0:G}", SmartConfigSet.Device.p_discoveryDate);
            // The protocol row is shown here for everything except scanners. This relies on the
            // markup, not shown here, to control its visibility for scanners.
            if (_PrinterType != PrinterType.SCANNER)
            {
                _LblProtocolVersion.Text = CWWLib.Common.getDiscoveryProtocolString(SmartConfigSet.Device2.p2_discoveryProtocol, LangObject, LangID);
                _ProtocolVersionRow.Visible = true;
            }               
            // Must run last: it overrides note visibility set above, such as _LblSerialNumberNote
            // and _LblObrefenAssetNumberNote.
            SetVisible();
        }

        /// <summary>
        /// Blank or null gives localized Unknown, and "NA" in any case gives the localized NA; both
        /// are then HTML-encoded. "No Patches Installed" in any case returns the localized text
        /// straight away, with no encoding.
        /// </summary>
        protected string FirmwarePatchStringBuilder(string strFirmwarePatchValue)
        {
            if ((strFirmwarePatchValue == null) || (strFirmwarePatchValue.Trim().Length == 0))
            {
                strFirmwarePatchValue = LangObject.getString(LangID, "SDE_UNKNOWN");
            }
            else
            {
                // ToLower uses the current culture, so this match can depend on the server
                // culture.
                if (strFirmwarePatchValue.ToLower().Equals("No Patches Installed".ToLower()))
                {
                    return GlobalSettings.getInstance().LangObject.getString(LangID, "SDE_NO_PATCHES_INSTALLED");
                }
                else if (strFirmwarePatchValue.ToLower().Equals("NA".ToLower()))
                {
                    strFirmwarePatchValue = LangObject.getString(LangID, "NA");
                }
            }
            return MimeZo.SecurityProvider.SecurityCommon.HttpUtilityHtmlEncode(strFirmwarePatchValue);
        }

        /// <summary>
        /// Every row and note here uses the same test as OnPreRender: visible unless the device is
        /// IPAD or SCANNER.
        /// </summary>
        private void SetVisible()
        {
            _MacAddressRow.Visible = (_PrinterType != PrinterType.IPAD && _PrinterType != PrinterType.SCANNER);
            _Seperator2Row.Visible = (_PrinterType != PrinterType.IPAD && _PrinterType != PrinterType.SCANNER);
            _DNSNameRow.Visible = (_PrinterType != PrinterType.IPAD && _PrinterType != PrinterType.SCANNER);
            _IPAddressRow.Visible = (_PrinterType != PrinterType.IPAD && _PrinterType != PrinterType.SCANNER);
            _Seperator3Row.Visible = (_PrinterType != PrinterType.IPAD && _PrinterType != PrinterType.SCANNER);
            _IPv4AddressRow.Visible = (_PrinterType != PrinterType.IPAD && _PrinterType != PrinterType.SCANNER);
            _IPv4SourceRow.Visible = (_PrinterType != PrinterType.IPAD && _PrinterType != PrinterType.SCANNER);
            _IPv4SubnetRow.Visible = (_PrinterType != PrinterType.IPAD && _PrinterType != PrinterType.SCANNER);
            _IPv4DefaultRow.Visible = (_PrinterType != PrinterType.IPAD && _PrinterType != PrinterType.SCANNER);
            _IPv4LastKnownRow.Visible = (_PrinterType != PrinterType.IPAD && _PrinterType != PrinterType.SCANNER);
            _IPv4AdressChangeRow.Visible = (_PrinterType != PrinterType.IPAD && _PrinterType != PrinterType.SCANNER);
            _Seperator4Row.Visible = (_PrinterType != PrinterType.IPAD && _PrinterType != PrinterType.SCANNER);
            _IPv6AddressRow.Visible = (_PrinterType != PrinterType.IPAD && _PrinterType != PrinterType.SCANNER);
            _IPv6PrefixRow.Visible = (_PrinterType != PrinterType.IPAD && _PrinterType != PrinterType.SCANNER);
            _IPv6LastKnownRow.Visible = (_PrinterType != PrinterType.IPAD && _PrinterType != PrinterType.SCANNER);
            _IPv6AddressChangedRow.Visible = (_PrinterType != PrinterType.IPAD && _PrinterType != PrinterType.SCANNER);
            _Seperator5Row.Visible = (_PrinterType != PrinterType.IPAD && _PrinterType != PrinterType.SCANNER);
            _IPXNetworkRow.Visible = (_PrinterType != PrinterType.IPAD && _PrinterType != PrinterType.SCANNER);
            _IPXAddressRow.Visible = (_PrinterType != PrinterType.IPAD && _PrinterType != PrinterType.SCANNER);
            _IPXPrintServerRow.Visible = (_PrinterType != PrinterType.IPAD && _PrinterType != PrinterType.SCANNER);
            BoundBox_Foot1.Visible = (_PrinterType != PrinterType.IPAD && _PrinterType != PrinterType.SCANNER);
            _LblFirmwareNote.Visible = (_PrinterType != PrinterType.IPAD && _PrinterType != PrinterType.SCANNER);
            _LblSerialNumberNote.Visible = (_PrinterType != PrinterType.IPAD && _PrinterType != PrinterType.SCANNER);
            _LblCustomerAssetNumberNote.Visible = (_PrinterType != PrinterType.IPAD && _PrinterType != PrinterType.SCANNER);
            _LblObrefenAssetNumberNote.Visible = (_PrinterType != PrinterType.IPAD && _PrinterType != PrinterType.SCANNER);
            _LblLastDiscoveryMethodNote.Visible = (_PrinterType != PrinterType.IPAD && _PrinterType != PrinterType.SCANNER);
            _LblLastDiscoveryTypeNote.Visible = (_PrinterType != PrinterType.IPAD && _PrinterType != PrinterType.SCANNER);
        }
    }
}
