using System;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.ConfigurationSet;
using Obrefen.CWW.CWWLib.ConfigurationSet.Asset;
using Obrefen.Gardetra.WidgetsServerControls;
using Obrefen.CWW.Controls;

namespace Obrefen.CWW
{
    /// <summary>
    ///		Summary description for UsageStatisticsCtrl.
    /// </summary>
    public class Devices_ConfigSets_Asset_UsageStatisticsCtrl : CWWConfigSetBaseCtrl
    {
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox BoundBox1;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head BoundBox_Head1;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_Body1;
        protected System.Web.UI.WebControls.Table UsageStatisticsTable;
        protected Obrefen.CWW.Controls.ConfigSetItemCtrl _TxtTargetVolume;
        protected Obrefen.CWW.Controls.ConfigSetItemCtrl _TxtUtilizationPercent;
        protected Obrefen.CWW.Controls.ConfigSetItemCtrl _TxtTwoSidedPercent;
        protected Obrefen.CWW.Controls.ConfigSetItemCtrl _TxtCyanCoveragePercent;
        protected Obrefen.CWW.Controls.ConfigSetItemCtrl _TxtMagnetaCoveragePercent;
        protected Obrefen.CWW.Controls.ConfigSetItemCtrl _TxtYellowCoveragePercent;
        protected Obrefen.CWW.Controls.ConfigSetItemCtrl _TxtBlackCoveragePercent;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot BoundBox_Foot1;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot_Note BoundBox_Foot_Note;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot_Note BoundBox_Foot_Note1;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot_Note BoundBox_Foot_Note2;

        /// <summary>
        /// Footnote markers and their notes are built in OnInit, after base.OnInit, so the item
        /// controls already exist and the markers are attached before values are set; only the
        /// device properties mode shows them.
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);

            if (ModeType == Obrefen.CWW.Controls.ModeType.DeviceProperties)
            {
                StyledLabel label1 = new StyledLabel("<sup>[1]</sup>");
                label1.Type = LabelType.Normal;
                _TxtTargetVolume.AddCtrlToLabel(label1);

                StyledLabel label2 = new StyledLabel("<sup>[2]</sup>");
                label2.Type = LabelType.Normal;
                _TxtUtilizationPercent.AddCtrlToLabel(label2);
                BoundBox_Foot1.Visible = true;
                // Footnote [1] belongs to the target volume field and [2] to the utilization
                // field; the numbers must match the superscripts added above.
                BoundBox_Foot_Note1.Text = "[1] " + getString("SDE_PROPERTIES_CAN_BE");                
                BoundBox_Foot_Note2.Text = "[2] " + getString("SDE_HISTORICAL_DATA_GATHERING");                
            }           
        }

        /// <summary>
        /// Set the values
        /// </summary>
        public override void SetValues()
        {
            base.SetValues();

            // Target volume is filled in every mode, while the utilization, two-sided and coverage
            // fields are only filled on the device properties page.
            _TxtTargetVolume.IsEnabled = SmartConfigSet.SmartAsset.UsageStatistic.TargetVolumeEnabled;
            _TxtTargetVolume.Value = SmartConfigSet.SmartAsset.UsageStatistic.TargetVolumeValue.ToString();
            if (ModeType == Obrefen.CWW.Controls.ModeType.DeviceProperties)
            {
                _TxtUtilizationPercent.IsEnabled = SmartConfigSet.SmartAsset.UsageStatistic.UtilizationPercentEnabled;
                // Utilization and two-sided values go through getString, so they are treated as
                // resource keys rather than printed numbers; the coverage values below are printed
                // with ToString.
                _TxtUtilizationPercent.Value = getString(SmartConfigSet.SmartAsset.UsageStatistic.UtilizationPercentValue);
                _TxtTwoSidedPercent.IsEnabled = SmartConfigSet.SmartAsset.UsageStatistic.TwoSidedPercentageEnabled;
                _TxtTwoSidedPercent.Value = getString(SmartConfigSet.SmartAsset.UsageStatistic.TwoSidedPercentageValue);
                _TxtCyanCoveragePercent.IsEnabled = SmartConfigSet.SmartAsset.UsageStatistic.AreaCoveragePercentCyanEnabled;
                _TxtCyanCoveragePercent.Value = SmartConfigSet.SmartAsset.UsageStatistic.AreaCoveragePercentCyanValue.ToString();
                _TxtMagnetaCoveragePercent.IsEnabled = SmartConfigSet.SmartAsset.UsageStatistic.AreaCoveragePercentMagnetaEnabled;
                _TxtMagnetaCoveragePercent.Value = SmartConfigSet.SmartAsset.UsageStatistic.AreaCoveragePercentMagnetaValue.ToString();
                _TxtYellowCoveragePercent.IsEnabled = SmartConfigSet.SmartAsset.UsageStatistic.AreaCoveragePercentYellowEnabled;
                _TxtYellowCoveragePercent.Value = SmartConfigSet.SmartAsset.UsageStatistic.AreaCoveragePercentYellowValue.ToString();
                _TxtBlackCoveragePercent.IsEnabled = SmartConfigSet.SmartAsset.UsageStatistic.AreaCoveragePerecentBlackEnabled;
                _TxtBlackCoveragePercent.Value = SmartConfigSet.SmartAsset.UsageStatistic.AreaCoverageBlackPercentValue.ToString();
            }
            // This is the backup of the values (used for the summary at the end)
            // The first for the DevicList...
            AddToSummaryCollection(_TxtTargetVolume, true);
        }

        /// <summary>
        /// Get the values out
        /// </summary>
        public override void GetValues()
        {
            // This is the backup of the values (used for the summary at the end)
            AddToSummaryCollection(_TxtTargetVolume);

            SmartConfigSet.SmartAsset.UsageStatistic.TargetVolumeEnabled = _TxtTargetVolume.IsEnabled;
            // int.Parse throws on an empty or non-numeric entry, so the field must already be
            // validated as an integer; only target volume is written back, and the other fields
            // shown here are display only.
            SmartConfigSet.SmartAsset.UsageStatistic.TargetVolumeValue = int.Parse(_TxtTargetVolume.Value);
            base.GetValues();
        }

        /// <summary>
        /// The apply result must be passed to SetResults before base.HasErrors runs, or the base
        /// check reads stale or empty results.
        /// </summary>
        public override bool HasErrors()
        {
            // Set the results of SmartConfigSet.SmartAsset.UsageStatistic into the string[] _Results found
            // in the base class returned by "GetResults"
            SetResults(SmartConfigSet.SmartAsset.UsageStatistic.ConfigSetApplyResult);

            return base.HasErrors();
        }
    }
}
