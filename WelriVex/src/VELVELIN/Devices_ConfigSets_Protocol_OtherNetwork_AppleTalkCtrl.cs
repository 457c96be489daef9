using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Obrefen.CWW.CWWLib.ConfigurationSet.Protocol;
using Obrefen.CWW.Controls;
using Obrefen.Gardetra.WidgetsServerControls;

namespace Obrefen.VELVELIN
{
    /// <summary>
    /// Panel for the AppleTalk setting and its device name, device type and zone fields.
    /// </summary>
    public class Devices_ConfigSets_Protocol_OtherNetwork_AppleTalkCtrl : CWW.CWWConfigSetBaseCtrl
    {
        public BoundBox boxAppleTalk;
        protected BoundBox_Head BoundBox_Head11;
        protected BoundBox_Body BoundBox_Body11;
        protected Table AppleTalkTable;
        protected ConfigSetItemCtrl _DdAppleTalkEnabled;
        protected ConfigSetItemCtrl _TxtDeviceName;
        protected ConfigSetItemCtrl _TxtDeviceType;
        protected ConfigSetItemCtrl _TxtZone;

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            _DdAppleTalkEnabled.ControlTestValue    = "0";
            _DdAppleTalkEnabled.DependChildCtrls.Add(_TxtDeviceType);
            _DdAppleTalkEnabled.DependChildCtrls.Add(_TxtZone);
            // The device name becomes a dependent field only when editing a device; in a template
            // it stays independent of the drop-down.
            if (ModeType == ModeType.DeviceEdit)
            {
                _DdAppleTalkEnabled.DependChildCtrls.Add(_TxtDeviceName);
            }
        }

        protected override void OnPreRender(EventArgs e)
        {
            _DdAppleTalkEnabled.ChkEnabledClientScript = "CheckConflict();";
            _DdAppleTalkEnabled.AddControlAttrib("OnChange", "CheckConflict();");
            base.OnPreRender(e);
        }

        public override void SetValues()
        {
            _DdAppleTalkEnabled.IsEnabled = SmartConfigSet.SmartProtocol.OtherNetwork.AppleTalkEnabled;
            _DdAppleTalkEnabled.BoolValue = SmartConfigSet.SmartProtocol.OtherNetwork.AppleTalkValue;

            _TxtDeviceName.IsEnabled  = SmartConfigSet.SmartProtocol.OtherNetwork.AppleTalkDeviceNameEnabled;
            _TxtDeviceName.Value      = SmartConfigSet.SmartProtocol.OtherNetwork.AppleTalkDeviceNameValue;
            
            _TxtDeviceType.IsEnabled  = SmartConfigSet.SmartProtocol.OtherNetwork.AppleTalkDeviceTypeEnabled;
            _TxtDeviceType.Value      = SmartConfigSet.SmartProtocol.OtherNetwork.AppleTalkDeviceTypeValue;
            _TxtZone.IsEnabled        = SmartConfigSet.SmartProtocol.OtherNetwork.AppleTalkZoneEnabled;
            _TxtZone.Value            = SmartConfigSet.SmartProtocol.OtherNetwork.AppleTalkZoneValue;

            AddToSummaryCollection(_DdAppleTalkEnabled, true);
            AddToSummaryCollection(_TxtDeviceName, true);

            // With the drop-down at "1", type and zone enter the summary tied to the drop-down;
            // otherwise they are removed, so stale entries disappear.
            if (this._DdAppleTalkEnabled.YesNoDropDownList.SelectedValue == "1")
            {
                AddToSummaryCollection(_TxtDeviceType, true, string.Empty, _DdAppleTalkEnabled, string.Empty, false);
                AddToSummaryCollection(_TxtZone, true, string.Empty, _DdAppleTalkEnabled, string.Empty, false);
            }
            else
            {
                RemoveFromSummaryCollection(_TxtDeviceType);
                RemoveFromSummaryCollection(_TxtZone);
            }
            base.SetValues();
        }

        public override void GetValues()
        {
            AddToSummaryCollection(_DdAppleTalkEnabled, false);
            AddToSummaryCollection(_TxtDeviceName, false);

            // Uses the same summary rule as SetValues, but reads the submitted selection.
            if (this._DdAppleTalkEnabled.YesNoDropDownList.SelectedValue == "1")
            {
                AddToSummaryCollection(_TxtDeviceType, false, string.Empty, _DdAppleTalkEnabled, string.Empty, false);
                AddToSummaryCollection(_TxtZone, false, string.Empty, _DdAppleTalkEnabled, string.Empty, false);
            }
            else
            {
                RemoveFromSummaryCollection(_TxtDeviceType);
                RemoveFromSummaryCollection(_TxtZone);
            }

            SmartConfigSet.SmartProtocol.OtherNetwork.AppleTalkEnabled     = _DdAppleTalkEnabled.IsEnabled;
            SmartConfigSet.SmartProtocol.OtherNetwork.AppleTalkValue       = _DdAppleTalkEnabled.BoolValue;

            // When editing a device that supports AppleTalk, turning it off also locks the
            // service.
            if (ModeType == ModeType.DeviceEdit && SmartConfigSet.SmartSecurity.DisableServices.AppleTalkSupported)
            {
                SmartConfigSet.SmartSecurity.DisableServices.AppleTalkLocked = !_DdAppleTalkEnabled.BoolValue;
            }

            // A device saves name, type and zone only while AppleTalk is on; a template always
            // saves them.
            if (SmartConfigSet.SmartProtocol.OtherNetwork.AppleTalkValue || ModeType == ModeType.ConfigSetEdit)
            {
                SmartConfigSet.SmartProtocol.OtherNetwork.AppleTalkDeviceNameEnabled = _TxtDeviceName.IsEnabled;
                SmartConfigSet.SmartProtocol.OtherNetwork.AppleTalkDeviceNameValue = _TxtDeviceName.Value;
                
                SmartConfigSet.SmartProtocol.OtherNetwork.AppleTalkDeviceTypeEnabled =_TxtDeviceType.IsEnabled;
                SmartConfigSet.SmartProtocol.OtherNetwork.AppleTalkDeviceTypeValue   =_TxtDeviceType.Value;
            
                SmartConfigSet.SmartProtocol.OtherNetwork.AppleTalkZoneEnabled       =_TxtZone.IsEnabled;
                SmartConfigSet.SmartProtocol.OtherNetwork.AppleTalkZoneValue         =_TxtZone.Value;
            
            }
            base.GetValues();
        }


        public override bool HasErrors()
        {
            // Reads the OtherNetwork apply result rather than the IPNetwork one.
            this.SetResults(SmartConfigSet.SmartProtocol.OtherNetwork.ConfigSetApplyResult);

            HasError = _DdAppleTalkEnabled.ShowError;
                
            return base.HasErrors();
        }

    }
}
