using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Obrefen.CWW.CWWLib.ConfigurationSet;
using Obrefen.CWW.CWWLib.ConfigurationSet.Protocol;
using Obrefen.CWW.Controls;
using Obrefen.CWW.Discovery;
using Obrefen.Gardetra.WidgetsServerControls;

namespace Obrefen.VELVELIN
{
    /// <summary>
    /// Panel for zero-configuration settings: self-assigned addressing, multicast DNS and the
    /// Bonjour service name.
    /// </summary>
    public class Devices_ConfigSets_Protocol_IPNetwork_ZeroConfCtrl : CWW.CWWConfigSetBaseCtrl
    {
        public BoundBox boxIPv6;
        protected BoundBox_Head BoundBox_Head11;
        protected BoundBox_Body BoundBox_Body11;
        protected Table ZeroConfTable;
        protected ConfigSetItemCtrl _DdSelfAssignedAddress;
        protected ConfigSetItemCtrl _DdMulticastDNS;
        protected ConfigSetItemCtrl _TxtBonjourServiceName;

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            _DdMulticastDNS.ControlTestValue = "0";
            // The Bonjour service name follows the multicast DNS drop-down against the test value
            // "0".
            _DdMulticastDNS.DependChildCtrls.Add(_TxtBonjourServiceName);
        }

        protected override void OnPreRender(EventArgs e)
        {
            _DdMulticastDNS.ChkEnabledClientScript = "CheckConflict();";
            _DdMulticastDNS.AddControlAttrib("OnChange", "CheckConflict();");
            // Adds the SDE_HP_SPECIFIC text to the service name's label.
            _TxtBonjourServiceName.AddCtrlToLabel(new StyledLabel(LangObject.getString(LangID, "SDE_HP_SPECIFIC")));
   
            base.OnPreRender(e);
        }

        public override void SetValues()
        {
            // The service name stays visible for HP devices and in template editing; otherwise it
            // is hidden but still loaded and saved.
            if (SmartConfigSet.ManufacturerType != ManufacturerType.HP && ModeType != ModeType.ConfigSetEdit)
            {
                _TxtBonjourServiceName.DisplayStyle = "none";
            }

            _DdSelfAssignedAddress.IsEnabled = SmartConfigSet.SmartProtocol.IPNetwork.SelfAssignedAddressEnabled;
            _DdSelfAssignedAddress.BoolValue = SmartConfigSet.SmartProtocol.IPNetwork.SelfAssignedAddressValue;

            _DdMulticastDNS.IsEnabled = SmartConfigSet.SmartProtocol.IPNetwork.MulticastDNSEnabled;
            _DdMulticastDNS.BoolValue = SmartConfigSet.SmartProtocol.IPNetwork.MulticastDNSValue;

            _TxtBonjourServiceName.IsEnabled = SmartConfigSet.SmartProtocol.IPNetwork.BonjourServiceNameEnabled;
            _TxtBonjourServiceName.Value = SmartConfigSet.SmartProtocol.IPNetwork.BonjourServiceNameValue;

            AddToSummaryCollection(_DdSelfAssignedAddress, true);
            AddToSummaryCollection(_DdMulticastDNS, true);
            AddToSummaryCollection(_TxtBonjourServiceName, true);
        }

        public override void GetValues()
        {
            AddToSummaryCollection(_DdSelfAssignedAddress, false);
            AddToSummaryCollection(_DdMulticastDNS, false);
            AddToSummaryCollection(_TxtBonjourServiceName, false);

            SmartConfigSet.SmartProtocol.IPNetwork.SelfAssignedAddressEnabled = _DdSelfAssignedAddress.IsEnabled;
            SmartConfigSet.SmartProtocol.IPNetwork.SelfAssignedAddressValue = _DdSelfAssignedAddress.BoolValue;

            SmartConfigSet.SmartProtocol.IPNetwork.MulticastDNSEnabled = _DdMulticastDNS.IsEnabled;
            SmartConfigSet.SmartProtocol.IPNetwork.MulticastDNSValue = _DdMulticastDNS.BoolValue;
            
            // A device saves the service name only while multicast DNS is on; a template always
            // saves it.
            if (SmartConfigSet.SmartProtocol.IPNetwork.MulticastDNSValue || ModeType == ModeType.ConfigSetEdit)
            {
                SmartConfigSet.SmartProtocol.IPNetwork.BonjourServiceNameEnabled = _TxtBonjourServiceName.IsEnabled;
                SmartConfigSet.SmartProtocol.IPNetwork.BonjourServiceNameValue = _TxtBonjourServiceName.Value;
            }
        }


        /// <summary>
        /// Applies the IPNetwork apply result before the base error check.
        /// </summary>
        public override bool HasErrors()
        {
            this.SetResults(SmartConfigSet.SmartProtocol.IPNetwork.ConfigSetApplyResult);

            return base.HasErrors();
        }

    }
}
