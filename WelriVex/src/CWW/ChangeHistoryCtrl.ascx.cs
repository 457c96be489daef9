namespace Obrefen.CWW
{
    using Obrefen.CWW.CWWLib;
    using Obrefen.CWW.CWWLib.ConfigurationSet.History;
    using Obrefen.Gardetra.WidgetsServerControls;
    using System;
    using System.Data;
    using System.Web.UI.WebControls;

    /// <summary>
    /// Lists a printer's setting changes that fall within the configured retention period.
    /// </summary>
    public class Devices_DisplayDevice_History_ChangeHistoryCtrl : CWWConfigSetBaseCtrl
    {
        protected BoundBox BoundBox1;
        protected BoundBox_Body BoundBox_Body1;
        protected BoundBox_Foot BoundBox_Foot1;
        protected BoundBox_Foot_Note BoundBox_Foot_Note1;
        protected BoundBox_Foot_Note footNoteMaximumChanges;
        protected BoundBox_Head BoundBox_Head1;
        protected GridView _GridChangeHistory;

        /// <summary>
        /// Makes two reads: the first counts rows older than the retention cutoff, the second
        /// fetches only the newer ones.
        /// </summary>
        private DataTable CreateDataTable()
        {
            DateTime minDate = DateTime.Now.AddDays(-base.GS.gs_RetentionDays);
            // Upper bound for the first read, used only for counting.
            int maxEntries = 9999;
            DevicePropertyHistory history = new DevicePropertyHistory(base.GS);
            DataTable tb = history.GetByPrinterID(base.PrinterID, maxEntries);
            int rows = tb.Rows.Count;
            // When the column is absent, changeDate stays at now, so no row is treated as old.
            bool hasChangeDate = tb.Columns.Contains("ChangeDateTime");
            DateTime changeDate = DateTime.Now;
            for (int i = 0; i < tb.Rows.Count; i++)
            {
                DataRow row = tb.Rows[i];
                if (hasChangeDate)
                {
                    changeDate = (DateTime)row["ChangeDateTime"];
                }
                if (changeDate < minDate)
                {
                    // Each row older than the cutoff lowers the count. This equals the number of
                    // newer rows only if the rows come back newest first.
                    rows--;
                }
            }
            // Asks again for exactly as many rows as fall inside retention; with a count of 0 what
            // comes back depends on GetByPrinterID.
            DataTable result = history.GetByPrinterID(base.PrinterID, rows);
            DevicePropertyHistoryHelper.TransformChangeHistoryDataTable(result, base.GS, base.LangID);
            return result;
        }

        protected override void OnInit(EventArgs e)
        {
            this.IgnoreCommunicationError = true;
            base.OnInit(e);
        }

        protected override void OnPreRender(EventArgs e)
        {
            this._GridChangeHistory.EmptyDataText = base.genErrorText(base.getString("SDE_NO_DATA_FOUND"), IconType.warning);
            for (int i = 0; i < this._GridChangeHistory.Columns.Count; i++)
            {
                this._GridChangeHistory.Columns[i].HeaderText = base.getString(this._GridChangeHistory.Columns[i].HeaderText);
            }
            base.OnPreRender(e);
            this._GridChangeHistory.DataSource = this.CreateDataTable();
            this._GridChangeHistory.DataBind();
            this.footNoteMaximumChanges.Text = string.Format(base.getString("SDE_MAXIMUM_NUMBER_CHANGES2"), base.GS.gs_RetentionDays);
        }
    }
}
