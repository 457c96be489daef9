using System;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Obrefen.CWW.CWWLib.ConfigurationSet.Protocol;
using Obrefen.CWW.Controls;
using Obrefen.Gardetra.WidgetsServerControls;

namespace Obrefen.CWW
{
    /// <summary>
    /// Container for the Other Network tab. It hosts the sub-controls and the NFC setting, and it
    /// emits a script that scrolls to the sub-section chosen in the query string.
    /// </summary>
    public class Devices_ConfigSets_Protocol_OtherNetwork_OtherNetworkCtrl : CWWConfigSetBaseCtrl
    {
        protected Table ErrorResultTable;
        protected ConfigSetItemCtrl _OtherNetworkError;
        protected Obrefen.VELVELIN.Devices_ConfigSets_Protocol_OtherNetwork_AppleTalkCtrl AppleTalkCtrl1;
        protected Devices_ConfigSets_Protocol_OtherNetwork_GoogleCloudPrint GoogleCloudPrint;
        protected Devices_ConfigSets_Protocol_OtherNetwork_CloudBrowsingCtrl CloudBrowsingCtrl;
        protected Devices_ConfigSets_Protocol_OtherNetwork_MopriaAirprintCtrl MopriaAirprintCtrl1;
        protected Devices_ConfigSets_Protocol_OtherNetwork_AirprintIBeaconCtrl AirprintIBeaconCtrl1;
        protected Devices_ConfigSets_Protocol_OtherNetwork_MSNetworkingCtrl MSNetworkingCtrl1;
        protected Devices_ConfigSets_Protocol_OtherNetwork_WINSCtrl WINSCtrl1;
        protected Obrefen.VELVELIN.Devices_ConfigSets_Protocol_OtherNetwork_NetwareCtrl NetwareCtrl1;
        protected BoundBox boxNFC;
        protected BoundBox_Head boxHeadNFC;
        protected BoundBox_Body boxBodyNFC;
        protected Table NFC;
        protected ConfigSetItemCtrl NFCEnabled;
        protected Devices_ConfigSets_Protocol_OtherNetwork_SMBFilingCtrl SMBCtrl;

        #region Base Method
        /// <summary>
        /// The HasError value set from the NFC field is passed to the base check, so an NFC error
        /// marks the whole tab as failed.
        /// </summary>
        public override bool HasErrors()
        {
            SetResults(SmartConfigSet.SmartProtocol.OtherNetwork.ConfigSetApplyResult);
            HasError = NFCEnabled.ShowError;
            return base.HasErrors();
        }
        #endregion

        #region Override CWW controls

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            // The key includes ClientID so each instance registers its own script instead of being
            // dropped as a duplicate key.
            ScriptManager.RegisterStartupScript(this, GetType(), "NavigateToGroupOtherNetwork" + ClientID, NavigateToOtherNetwork_SubTabGroup(), false);
        }
        #endregion
        #region SetValues
        /// <summary>
        /// Loads NFC. Hardware checks are skipped while editing a config set; otherwise a missing
        /// reader is reported on the field.
        /// </summary>
        public override void SetValues()
        {
            NFCEnabled.IsEnabled = SmartConfigSet.SmartProtocol.OtherNetwork.NFCEnabled;
            if (ModeType != Obrefen.CWW.Controls.ModeType.ConfigSetEdit)
            {
                // NFC is enabled but no hardware is installed. Device properties only show a note;
                // other modes also disable the control and show a hint.
                if (NFCEnabled.IsEnabled && !SmartConfigSet.SmartProtocol.OtherNetwork.NFCHardwareInstalled)
                {
                    if (ModeType == Obrefen.CWW.Controls.ModeType.DeviceProperties)
                    {
                        NFCEnabled.ControlCustomText = getString("SDE_HARDWARE_NOT_INSTALLED");
                    }
                    else
                    {
                        NFCEnabled.Disabled = true;
                        NFCEnabled.ControlHint = getString("SDE_HARDWARE_NOT_INSTALLED");
                    }
                }
                else if (SmartConfigSet.SmartProtocol.OtherNetwork.NFCHardwareInstalled)
                {
                    NFCEnabled.ControlCustomText = string.Empty;
                    NFCEnabled.ControlHint = string.Empty;
                }
            }
            // The value is loaded even when the control was disabled above, so the summary still
            // shows the stored state.
            NFCEnabled.BoolValue = SmartConfigSet.SmartProtocol.OtherNetwork.NFCValue;
            AddToSummaryCollection(NFCEnabled, true, "", null, "", false);
            base.SetValues();
        }

        #endregion

        #region GetValue
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
        }

        public override void GetValues()
        {
            AddToSummaryCollection(NFCEnabled, false, "", null, "", false);
            SmartConfigSet.SmartProtocol.OtherNetwork.NFCEnabled = NFCEnabled.IsEnabled;
            SmartConfigSet.SmartProtocol.OtherNetwork.NFCValue = NFCEnabled.BoolValue; 

            base.GetValues();
        }
        #endregion

        #region Get nav
        /// <summary>
        /// Builds the client script that reads SelectedSubTabGroup and jumps to the matching box.
        /// Values "1" to "10" each map to one box, and any other value or no value does nothing.
        /// </summary>
        private string NavigateToOtherNetwork_SubTabGroup()
        {
            StringBuilder strScript = new StringBuilder();
            strScript.AppendLine("<script type=\"text/javascript\" language=\"javascript\">");
            strScript.AppendLine("function NavigateToGroupOtherNetwork()");
            strScript.AppendLine("{");
            strScript.AppendLine("var SelectedSubTabGroup = getQuerystringByName('SelectedSubTabGroup');");
            strScript.AppendLine("switch (SelectedSubTabGroup)");
            strScript.AppendLine("{");
            strScript.AppendLine("case '1':");
            // The hash is set after a delay so the target box has rendered before the page scrolls
            // to it.
            strScript.AppendLine("setTimeout(function() { window.location.hash = '#" + AppleTalkCtrl1.boxAppleTalk.ClientID + "'; }, 2000);");
            strScript.AppendLine("return");
            strScript.AppendLine("case '2':");

            strScript.AppendLine("setTimeout(function() { window.location.hash = '#" + GoogleCloudPrint.boxGoogleCloudPrint.ClientID + "'; }, 2000);");
            strScript.AppendLine("return; ");
            strScript.AppendLine("case '3':");
            strScript.AppendLine("setTimeout(function() { window.location.hash = '#" + MSNetworkingCtrl1.boxMSNetworking.ClientID + "'; }, 2000);");
            strScript.AppendLine("return; ");

            strScript.AppendLine("case '4':");
            // WINS and SMB use 2500 ms instead of the 2000 ms used elsewhere.
            strScript.AppendLine("setTimeout(function() { window.location.hash = '#" + WINSCtrl1.boxWINS.ClientID + "'; }, 2500);");
            strScript.AppendLine("return;");
            strScript.AppendLine("case '5':");
            strScript.AppendLine("setTimeout(function() { window.location.hash = '#" + NetwareCtrl1.boxNetware.ClientID + "'; }, 2000);");
            strScript.AppendLine("return;");
            strScript.AppendLine("case '6':");
            strScript.AppendLine("setTimeout(function() { window.location.hash = '#" + boxNFC.ClientID + "'; }, 2000);");
            strScript.AppendLine("return;");
            strScript.AppendLine("case '7':");
            strScript.AppendLine("setTimeout(function() { window.location.hash = '#" + SMBCtrl.boxSMBFiling.ClientID + "'; }, 2500);");
            strScript.AppendLine("return;  ");
            
            strScript.AppendLine("case '8':");
            strScript.AppendLine("setTimeout(function() { window.location.hash = '#" + MopriaAirprintCtrl1.boxMopriaAirprint.ClientID + "'; }, 2000);");
            strScript.AppendLine("return;");

            strScript.AppendLine("case '9':");
            strScript.AppendLine("setTimeout(function() { window.location.hash = '#" + AirprintIBeaconCtrl1.boxAirprintIBeacon.ClientID + "'; }, 2000);");
            strScript.AppendLine("return;");

            strScript.AppendLine("case '10':");
            strScript.AppendLine("setTimeout(function() { window.location.hash = '#" + CloudBrowsingCtrl.boxCloudBrowsing.ClientID + "'; }, 2000);");
            strScript.AppendLine("return;");

            // An unknown or missing group leaves the scroll position unchanged.
            strScript.AppendLine("default:");
            strScript.AppendLine(" return;");
            strScript.AppendLine("}");

            strScript.AppendLine("}");
            strScript.AppendLine("</script>");
            return strScript.ToString();
        }
        #endregion
    }
}
