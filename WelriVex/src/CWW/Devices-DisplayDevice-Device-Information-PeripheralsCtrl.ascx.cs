using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.ConfigurationSet.DeviceInfo;
using Obrefen.CWW.CWWLib.Entities;
using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Services;
using MimeZo.Internationalization;
using Obrefen.Gardetra.WidgetsServerControls;

namespace Obrefen.CWW

{
	/// <summary>
	/// Summary description for Devices_DisplayDevice_Device_Information_PeripheralsCtrl.
	/// </summary>
	public class Devices_DisplayDevice_Device_Information_PeripheralsCtrl : CWWConfigSetBaseCtrl
	{
        /// <summary>
        /// Starts at -2 so that, if no card reader query runs (empty IP address), the empty-state
        /// branch can still pick the -2 message.
        /// </summary>
        private int peripheralstatus = -2;

        protected BoundBox boxCapabilty;
        protected BoundBox_Head BoundBox_Head1;
        protected BoundBox_Body BoundBox_Body1;
        protected StyledLabel _LblCardReaderTitle;
        protected Seperator _SepCardReaderTitle;
        protected StyledLabel _LblNotSupported;
        protected HtmlTable tblCardReaderInfo;
        protected StyledLabel StyledLabel6;
        protected StyledLabel _LblType;
        protected StyledLabel StyledLabel8;
        protected StyledLabel _LblInterface;
        protected StyledLabel StyledLabel10;
        protected StyledLabel _LblVendorId;
        protected StyledLabel StyledLabel3;
        protected StyledLabel _LblProductId;
        protected StyledLabel StyledLabel7;
        protected StyledLabel _LblSerialNumber;
        protected StyledLabel StyledLabel13;
        protected StyledLabel _LblFirmwareVersion;
        protected StyledLabel _LblAdditionalCardReaderCnt;
        protected StyledLabel _LblAdditionalCardReader;

        /// <summary>
        /// Communication errors are ignored so the control still renders when the device cannot be
        /// reached; the database lookup below does not depend on the device answering.
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            IgnoreCommunicationError = true;
            base.OnInit(e);
        }

        /// <summary>
        /// The device query must run before the database read, because it sets peripheralstatus,
        /// which GetPeripheralDeviceData uses to choose the empty-state message.
        /// </summary>
        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            UpdatePerpheralInfo(SmartConfigSet.Device.p_printerID, SmartConfigSet.Device.p_ipAddress);
            GetPeripheralDeviceData();
        }

        private void GetPeripheralDeviceData()
        {
            PeripheralDB peripheralDb = new PeripheralDB(GS.Dsn);
            int nHasNewCardReaders = 0;
            List<PrinterPeripherals> printerPeripherals = peripheralDb.GetPeripheralsByPrinterId(SmartConfigSet.Device.p_printerID, out nHasNewCardReaders);
            int foundPeripheralDevicesCount = printerPeripherals.Count(); 
            // A first row with PeripheralID 0 or less is treated the same as no rows, so the
            // empty-state message is shown rather than blank details.
            if (foundPeripheralDevicesCount > 0 && printerPeripherals[0].PeripheralID > 0)
            {
                tblCardReaderInfo.Visible = true;
                _LblNotSupported.Visible = false;
                _LblType.Text = printerPeripherals[0].Type;
                _LblInterface.Text = printerPeripherals[0].Interface;
                _LblVendorId.Text = printerPeripherals[0].VendorId;
                _LblProductId.Text = printerPeripherals[0].ProductId;
                _LblSerialNumber.Text = printerPeripherals[0].SerialNumber;
                _LblFirmwareVersion.Text = printerPeripherals[0].FirmwareVersion;
                // Only the first reader is shown in detail; in the Pro edition the count of any
                // further readers is shown in brackets, e.g. three found gives "[2]".
                if (CWWPro && foundPeripheralDevicesCount > 1)
                {
                    foundPeripheralDevicesCount--;
                    _LblAdditionalCardReaderCnt.Visible = true;
                    _LblAdditionalCardReader.Visible = true;
                    _LblAdditionalCardReaderCnt.Text = "[" + foundPeripheralDevicesCount + "]";
                }
            }
            else
            {
                _LblNotSupported.Visible = true;
                // The order of these checks matters: -1 wins over a new-reader flag, and -2 only
                // applies when neither is set. Any other status leaves the label text unchanged.
                if (peripheralstatus == -1)
                {
                    _LblNotSupported.Text = "SDE_NO_CARD_READER";
                }
                else if (nHasNewCardReaders == 1)
                {
                    _LblNotSupported.Text = "SDE_CONNECTED_CARD_READER";
                }
                else if (peripheralstatus == -2)
                {
                    _LblNotSupported.Text = "SDE_CARD_READER_NOT2";
                }

                tblCardReaderInfo.Visible = false;
            }
        }

        /// <summary>
        /// Asks the device for card reader information over HTTPS or HTTP and lets it update
        /// peripheralstatus by reference. With a null or empty IP address nothing is queried and
        /// the status keeps its current value.
        /// </summary>
        public void UpdatePerpheralInfo(int printerID, string ipaddress)
        {
            DiscoveryDataService discoveryDb = new DiscoveryDataService();
            string ipAddressTemp = ipaddress;
            bool isHttps = true;
            // Get IP Address and check IP exist or not 
            if (!string.IsNullOrEmpty(ipAddressTemp))
            {
                // The scheme comes from the discovery data for this IP address; isHttps starts as
                // true but is always reassigned here.
                if (discoveryDb.IsHttpsEnabled(ipAddressTemp, true))
                {
                    isHttps = true;
                }
                else
                {
                    isHttps = false;
                }
                Device device = new Device(GS);
                device.CardReaderInfo(printerID, ipAddressTemp, isHttps, ref peripheralstatus);
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
