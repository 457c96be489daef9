using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Obrefen.CWW.Controls;
using Obrefen.Gardetra.WidgetsServerControls;
using Obrefen.CWW.CWWLib.ConfigurationSet.Protocol;

namespace Obrefen.VELVELIN
{
    /// <summary>
    /// Panel for the UPnP setting and its cache-control and time-to-live fields, loaded from and
    /// saved to SmartConfigSet.
    /// </summary>
    public class Devices_ConfigSets_Protocol_IPNetwork_UPnPCtrl : CWW.CWWConfigSetBaseCtrl
    {
        public BoundBox boxUPnP;
        protected BoundBox_Head BoundBox_Head11;
        protected BoundBox_Body BoundBox_Body11;
        protected Table UPnPTable;
        protected ConfigSetItemCtrl _DdUpnPEnabled;
        protected ConfigSetItemCtrl _TxtCacheControl;
        protected ConfigSetItemCtrl _TxtTimeToLive;

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            // Cache-control and time-to-live are registered as dependents, so they follow the
            // drop-down's enabled state against the test value "0".
            _DdUpnPEnabled.ControlTestValue    = "0";
            _DdUpnPEnabled.DependChildCtrls.Add(_TxtCacheControl);
            _DdUpnPEnabled.DependChildCtrls.Add(_TxtTimeToLive);
        }

        public override void SetValues()
        {
            _DdUpnPEnabled.IsEnabled = SmartConfigSet.SmartProtocol.IPNetwork.UPnPEnabled;
            _DdUpnPEnabled.BoolValue = SmartConfigSet.SmartProtocol.IPNetwork.UPnPValue;

            _TxtCacheControl.IsEnabled = SmartConfigSet.SmartProtocol.IPNetwork.CacheControlEnabled;
            _TxtCacheControl.Value = SmartConfigSet.SmartProtocol.IPNetwork.CacheControlValue.ToString();
            _TxtTimeToLive.IsEnabled = SmartConfigSet.SmartProtocol.IPNetwork.TimeToLiveEnabled;
            _TxtTimeToLive.Value = SmartConfigSet.SmartProtocol.IPNetwork.TimeToLiveValue.ToString();

            // The true flag marks values being loaded; GetValues passes false for the values being
            // saved.
            AddToSummaryCollection(_DdUpnPEnabled    , true);
            AddToSummaryCollection(_TxtCacheControl  , true);
            AddToSummaryCollection(_TxtTimeToLive    , true);

            base.SetValues();

        }

        protected override void OnPreRender(EventArgs e)
        {
            // The ranges in these hints are only displayed here; GetValues does not check them.
            _TxtTimeToLive.ControlHint = getString("SDE_HOPS1") + " (1-60)";
            _TxtCacheControl.ControlHint = getString("SDE_MINUTES_CCCCC") + " (1-43200)"; 

            _DdUpnPEnabled.ChkEnabledClientScript    = "CheckConflict();";
            _DdUpnPEnabled.AddControlAttrib("OnChange","CheckConflict();");

            // The fixed 75-pixel width is applied only to enabled fields.
            if (this._TxtCacheControl.IsEnabled)
            {
                _TxtCacheControl.ControlWidth = Unit.Pixel(75);
            }
            if (this._TxtTimeToLive.IsEnabled)
            {
                _TxtTimeToLive.ControlWidth = Unit.Pixel(75);
            }
            base.OnPreRender(e);
        }

        public override void GetValues()
        {
            // The summary is updated before the model is written, so it reflects what the user
            // submitted.
            AddToSummaryCollection(_DdUpnPEnabled    , false);
            AddToSummaryCollection(_TxtCacheControl  , false);
            AddToSummaryCollection(_TxtTimeToLive    , false);


            SmartConfigSet.SmartProtocol.IPNetwork.UPnPEnabled = _DdUpnPEnabled.IsEnabled;
            SmartConfigSet.SmartProtocol.IPNetwork.UPnPValue = _DdUpnPEnabled.BoolValue;

            // When editing a device that supports UPnP, turning UPnP off also locks the service in
            // the disable-services settings.
            if (ModeType == ModeType.DeviceEdit && SmartConfigSet.SmartSecurity.DisableServices.UPnPSupported)
            {
                SmartConfigSet.SmartSecurity.DisableServices.UPnPLocked = !_DdUpnPEnabled.BoolValue;
            }

            // A device saves its child fields only while UPnP is on; a template always saves them.
            // Int32.Parse throws on empty or non-numeric text.
            if (SmartConfigSet.SmartProtocol.IPNetwork.UPnPValue || ModeType == ModeType.ConfigSetEdit)
            {

                SmartConfigSet.SmartProtocol.IPNetwork.CacheControlEnabled = this._TxtCacheControl.IsEnabled;
                SmartConfigSet.SmartProtocol.IPNetwork.CacheControlValue = Int32.Parse(_TxtCacheControl.Value);

                SmartConfigSet.SmartProtocol.IPNetwork.TimeToLiveEnabled = this._TxtTimeToLive.IsEnabled;
                SmartConfigSet.SmartProtocol.IPNetwork.TimeToLiveValue = Int32.Parse(_TxtTimeToLive.Value);
            }
            base.GetValues();
        }


        public override bool HasErrors()
        {
            // SetResults is fed the IPNetwork apply result before the error flag is read from the
            // drop-down.
            this.SetResults(SmartConfigSet.SmartProtocol.IPNetwork.ConfigSetApplyResult);

            HasError = _DdUpnPEnabled.ShowError;

            return base.HasErrors();
        }

    }
}
