using System;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.ConfigurationSet;
using Obrefen.CWW.CWWLib.ConfigurationSet.Protocol;

namespace Obrefen.CWW
{
    /// <summary>
    /// Read-only panel that shows the supported models and the discovery counts. It has no
    /// SetValues or GetValues, so nothing here is saved.
    /// </summary>
    public class Devices_ConfigSets_Protocol_SupportedModelsCtrl : CWWConfigSetBaseCtrl
    {
        #region Protected Data Members
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox boxSupportedModels;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head BoundBox_Head11;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_Body11;
        protected System.Web.UI.WebControls.Table SupportedModelTable;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel _LblWarning;
        protected System.Web.UI.WebControls.Table tbl;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel _LblSupportedModels;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel _LblSupportedModelsCnt;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel _LblDevicesDiscovered;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel _LblDevicesDiscoveredCnt;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox BoundBox1;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head BoundBox_Head1;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_Body1;
        protected System.Web.UI.WebControls.GridView _SupportedGridView;
        #endregion
        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
        }

        /// <summary>
        /// The labels and grid are filled at PreRender, so they show the counts as they stand after
        /// any postback handling.
        /// </summary>
        protected override void OnPreRender(EventArgs e)
        {
            this._LblSupportedModelsCnt.Text = this.SmartConfigSet.SmartProtocol.SupportedModels.SupportedList.Count.ToString();
            this._LblWarning.Text = genErrorText(this.getString("SDE_DUE_POTENTIAL_POWER"), IconType.WarningLight);
            // Shows the supported device count followed by the total found in brackets, for
            // example "3 (10 devices)".
            this._LblDevicesDiscoveredCnt.Text = String.Format("{0} ({1} {2})", this.SmartConfigSet.SmartProtocol.SupportedModels.SupportedDeviceFoundCount, this.SmartConfigSet.SmartProtocol.SupportedModels.TotalDeviceFoundCount, LangObject.getString(LangID, "SDE_DEVICES"));
            // Column headers are set by index, so the grid markup must keep the model name as the
            // first column and the discovered count as the second.
            this._SupportedGridView.Columns[0].HeaderText = getString("SDE_MODEL_NAME");
            this._SupportedGridView.Columns[1].HeaderText = getString("SDE_DEVICES_DISCOVERED");
            this._SupportedGridView.DataSource = this.SmartConfigSet.SmartProtocol.SupportedModels.SupportedList;
            this._SupportedGridView.DataBind();
            base.OnPreRender(e);
        }
    }
}
