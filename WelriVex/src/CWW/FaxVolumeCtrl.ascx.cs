using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Obrefen.Gardetra.WidgetsServerControls;
using Obrefen.CWW;
using Obrefen.CWW.Controls;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.ConfigurationSet;
using Obrefen.Net.Utilities;

namespace Obrefen.CWW
{
    public class Devices_ConfigSets_ScanService_EmbeddedFax_FaxVolumeCtrl : CWWConfigSetBaseCtrl
    {
        public BoundBox BoundBox1;
        protected BoundBox_Head BoundBox_Head1;
        protected BoundBox_Body BoundBox_Body1;
        protected Obrefen.CWW.Controls.ConfigSetItemCtrl _DdIncomingRingVolume, _DdOutgoingRingVolume;

        #region CWBase_SolAuth
        public override void GetValues()
        {
            AddToSummaryCollection(_DdIncomingRingVolume, true, "", null, "", false);
            AddToSummaryCollection(_DdOutgoingRingVolume, true, "", null, "", false);

            SmartConfigSet.SmartScanService.EmbeddedFax.IncomingRingVolumeEnabled = _DdIncomingRingVolume.IsEnabled;
            // Convert.ToInt16 throws FormatException on a non-numeric value and OverflowException
            // outside -32768..32767, so every item value must be an integer string in that range.
            SmartConfigSet.SmartScanService.EmbeddedFax.IncomingRingVolumeValue = Convert.ToInt16(_DdIncomingRingVolume.Value);

            // The enabled flag is saved next to the value, so a disabled setting still stores
            // whatever the dropdown holds.
            SmartConfigSet.SmartScanService.EmbeddedFax.OutgoingRingVolumeEnabled = _DdOutgoingRingVolume.IsEnabled;
            SmartConfigSet.SmartScanService.EmbeddedFax.OutgoingRingVolumeValue = Convert.ToInt16(_DdOutgoingRingVolume.Value);

            base.GetValues();
        }

        #endregion SolAuth

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
        }

        #region SNRM

        public override bool HasErrors()
        {
            return base.HasErrors();
        }

        #endregion

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);

            // Item values are the integer LineSetting codes as strings, which GetValues parses
            // back with Convert.ToInt16 and SetValues matches against the stored number.
            _DdIncomingRingVolume.AddItem(new ListItem("SDE_LOW", ((int)LineSetting.Low).ToString()), true);
            _DdIncomingRingVolume.AddItem(new ListItem("SDE_MEDIUM", ((int)LineSetting.Medium).ToString()), true);
            _DdIncomingRingVolume.AddItem(new ListItem("SDE_HIGH", ((int)LineSetting.High).ToString()), true);
            _DdIncomingRingVolume.AddItem(new ListItem("SDE_OFF", ((int)LineSetting.Off).ToString()), true);

            _DdOutgoingRingVolume.AddItem(new ListItem("SDE_LOW", ((int)LineSetting.Low).ToString()), true);
            _DdOutgoingRingVolume.AddItem(new ListItem("SDE_MEDIUM", ((int)LineSetting.Medium).ToString()), true);
            _DdOutgoingRingVolume.AddItem(new ListItem("SDE_HIGH", ((int)LineSetting.High).ToString()), true);
            _DdOutgoingRingVolume.AddItem(new ListItem("SDE_OFF", ((int)LineSetting.Off).ToString()), true);
        }
        public override void SetValues()
        {
            _DdIncomingRingVolume.IsEnabled = SmartConfigSet.SmartScanService.EmbeddedFax.IncomingRingVolumeEnabled;
            // Only in ConfigSetEdit mode does a disabled setting show a default instead of the
            // stored value, so other modes always show what was saved.
            if (ModeType == Obrefen.CWW.Controls.ModeType.ConfigSetEdit && !SmartConfigSet.SmartScanService.EmbeddedFax.IncomingRingVolumeEnabled)
            {
                // Incoming falls back to Medium, while outgoing below falls back to Off.
                _DdIncomingRingVolume.Value = ((int)LineSetting.Medium).ToString();
            }
            else
            {
                // The stored number is matched against the item values added in OnInit, so it must
                // be one of the four LineSetting codes.
                _DdIncomingRingVolume.Value = Convert.ToString(SmartConfigSet.SmartScanService.EmbeddedFax.IncomingRingVolumeValue);
            }

            _DdOutgoingRingVolume.IsEnabled = SmartConfigSet.SmartScanService.EmbeddedFax.OutgoingRingVolumeEnabled;
            if (ModeType == Obrefen.CWW.Controls.ModeType.ConfigSetEdit && !SmartConfigSet.SmartScanService.EmbeddedFax.OutgoingRingVolumeEnabled)
            {
                _DdOutgoingRingVolume.Value = ((int)LineSetting.Off).ToString();
            }
            else
            {
                _DdOutgoingRingVolume.Value = Convert.ToString(SmartConfigSet.SmartScanService.EmbeddedFax.OutgoingRingVolumeValue);
            }

            // Summary entries are added after the values are set, so they reflect the loaded or
            // default values.
            AddToSummaryCollection(_DdIncomingRingVolume, true, "", null, "", false);
            AddToSummaryCollection(_DdOutgoingRingVolume, true, "", null, "", false);


            base.SetValues();
        }
    }
}
