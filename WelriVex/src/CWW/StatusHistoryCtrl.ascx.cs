namespace Obrefen.CWW
{
    using Obrefen.CWW.CWWLib;
    using Obrefen.CWW.CWWLib.ConfigurationSet.History;
    using Obrefen.Gardetra.WidgetsServerControls;
    using System;

    /// <summary>
    /// Shows a printer's status history for a date range, defaulting to the last month when no
    /// refresh has run in this request.
    /// </summary>
    public class Devices_DisplayDevice_History_StatusHistoryCtrl : CWWConfigSetBaseCtrl
    {
        protected BoundBox boxAlertDetails;
        protected BoundBox_Body BoundBox_Body1;
        protected BoundBox_Foot BoundBox_Foot1;
        protected BoundBox_Foot_Note BoundBox_Foot_Note1;
        protected BoundBox_Foot_Note noteHistory;
        protected BoundBox_Head BoundBox_Head1;
        protected ButtonContainer ButtonContainer1;
        protected System.Web.UI.WebControls.GridView _GridStatusHist;
        protected StyledButton _BtnRefresh;
        protected Controls_AjaxDateRangeCtrl AjaxDateRangeCtrl1;
        private System.Collections.Generic.List<StatusHistory> _StatusHistoryList;

        private void _BtnRefresh_Click(object sender, EventArgs e)
        {
            this.Page.Validate();
            if (this.Page.IsValid)
            {
                // Only runs after validation passes; otherwise the list stays null and OnPreRender
                // falls back to the default month.
                this._StatusHistoryList = HistoryManager.GetStatusHistory(base.PrinterID, this.AjaxDateRangeCtrl1.StartDate, this.AjaxDateRangeCtrl1.EndDate, (LanguageDictionary)base.LangObject, base.LangID);
            }
        }

        protected override void OnInit(EventArgs e)
        {
            this.IgnoreCommunicationError = true;
            base.OnInit(e);
            this._BtnRefresh.Click += new EventHandler(this._BtnRefresh_Click);
            // %n in the localized note is replaced by the number of days status history is kept.
            this.AjaxDateRangeCtrl1.Note = base.getString("SDE_STATUS_HISTORY_DOES").Replace("%n", base.GS.gs_statusHistoryDaysToKeep.ToString());
        }

        protected override void OnPreRender(EventArgs e)
        {
            // Validators are re-enabled on every render so the date range is checked again on the
            // next postback.
            foreach (System.Web.UI.WebControls.BaseValidator validator in this.Page.Validators)
            {
                validator.Enabled = true;
            }
            this._GridStatusHist.EmptyDataText = base.genErrorText(base.getString("SDE_NO_DATA_FOUND"), IconType.warning);
            this.noteHistory.Text = base.LangObject.getString(base.LangID, "SDE_STATUS_HISTORY_ONLY") + base.LangObject.getString(base.LangID, "SDE_STATUS_POLLING_ENABLED");
            for (int i = 0; i < this._GridStatusHist.Columns.Count; i++)
            {
                this._GridStatusHist.Columns[i].HeaderText = base.getString(this._GridStatusHist.Columns[i].HeaderText);
            }
            base.OnPreRender(e);
            // Null here means no valid refresh ran in this request, so the default range is
            // applied and fetched.
            if (this._StatusHistoryList == null)
            {
                this.AjaxDateRangeCtrl1.StartDate = DateTime.Today.AddMonths(-1);
                // End of today at 23:59:59, so records from the whole current day fall inside the
                // range.
                this.AjaxDateRangeCtrl1.EndDate = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day, 0x17, 0x3b, 0x3b);
                this._StatusHistoryList = HistoryManager.GetStatusHistory(base.PrinterID, this.AjaxDateRangeCtrl1.StartDate, this.AjaxDateRangeCtrl1.EndDate, (LanguageDictionary)base.LangObject, base.LangID);
            }
            this._GridStatusHist.DataSource = this._StatusHistoryList;
            this._GridStatusHist.DataBind();
        }
    }
}
