using System;
using System.Web.UI;
using System.Web.UI.WebControls;

using Obrefen.Gardetra.WidgetsServerControls;
using Obrefen.CWW.CWWLib.ConfigurationSet;
using Obrefen.CWW.Controls;
using Obrefen.CWW.CWWLib.ConfigurationSet.Protocol;

namespace Obrefen.CWW
{
    /// <summary>
    /// Editor panel for the iBeacon setting: the ConfigSetItemCtrl state is copied to and from
    /// SmartConfigSet.SmartProtocol.OtherNetwork, as an IsEnabled flag plus a boolean value.
    /// </summary>
    public class Devices_ConfigSets_Protocol_OtherNetwork_AirprintIBeaconCtrl : CWWConfigSetBaseCtrl
    {

        public BoundBox boxAirprintIBeacon;
        protected BoundBox_Head BoundBox_HeadIBeacon;
        protected BoundBox_Body BoundBox_BodyIBeacon;
        public ConfigSetItemCtrl _DdiBeaconEnabled;
        
        #region Event Members

        /// <summary>
        /// Raises the Init event.
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);

            
        }

        /// <summary>
        /// Raises the PreRender event.
        /// </summary>
        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);

          
        }

        #endregion


        /// <summary>
        /// Loads the control from the config set; the summary entry is added after both properties
        /// are set, so it reflects the loaded state.
        /// </summary>
        public override void SetValues()
        {
            _DdiBeaconEnabled.IsEnabled = SmartConfigSet.SmartProtocol.OtherNetwork.iBeaconEnabled;
            _DdiBeaconEnabled.BoolValue = SmartConfigSet.SmartProtocol.OtherNetwork.iBeaconEnabledValue;

            AddToSummaryCollection(_DdiBeaconEnabled, true);
            base.SetValues();
        }

        /// <summary>
        /// Unlike the cloud panel, this passes true here as well as in SetValues before storing the
        /// control state.
        /// </summary>
        public override void GetValues()
        {
            AddToSummaryCollection(_DdiBeaconEnabled, true);
            SmartConfigSet.SmartProtocol.OtherNetwork.iBeaconEnabled = _DdiBeaconEnabled.IsEnabled;
            SmartConfigSet.SmartProtocol.OtherNetwork.iBeaconEnabledValue = _DdiBeaconEnabled.BoolValue;

            base.GetValues();
        }

        /// <summary>
        /// Adds no checks of its own and does not call SetResults, so only errors found by the base
        /// class are reported.
        /// </summary>
        public override bool HasErrors()
        {
            Boolean bHasError = false;

            bHasError = base.HasErrors();

            return bHasError;
        }

    }
}
