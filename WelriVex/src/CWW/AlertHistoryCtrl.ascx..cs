namespace Obrefen.CWW
{
    using Obrefen.CWW.CWWLib;
    using Obrefen.CWW.CWWLib.ConfigurationSet.History;
    using MimeZo.SecurityProvider;
    using Obrefen.Gardetra.WidgetsServerControls;
    using System;
    using SecurityCommon = Obrefen.CWW.CWWLib.SecurityCommon;

    /// <summary>
    /// Shows a printer's alert history for a date range, defaulting to the last month when no
    /// refresh has run in this request.
    /// </summary>
    public class Devices_DisplayDevice_History_AlertHistoryCtrl : CWWConfigSetBaseCtrl
    {
        protected BoundBox boxAlertDetails;
        protected BoundBox_Body BoundBox_Body1;
        protected BoundBox_Foot BoundBox_Foot1;
        protected BoundBox_Foot_Note BoundBox_Foot_Note1;
        protected BoundBox_Foot_Note noteHistory;
        protected BoundBox_Head BoundBox_Head1;
        protected ButtonContainer ButtonContainer1;
        protected System.Web.UI.WebControls.GridView _GridAlertDetails;
        protected StyledButton _BtnRefresh;
        protected Controls_AjaxDateRangeCtrl AjaxDateRangeCtrl1;
        private System.Collections.Generic.List<AlertHistory> _AlertHistoryList;

        private void _BtnRefresh_Click(object sender, EventArgs e)
        {
            this.Page.Validate();
            if (this.Page.IsValid)
            {
                // Only runs after validation passes; with an invalid range the list stays null and
                // OnPreRender falls back to the default month.
                this._AlertHistoryList = HistoryManager.GetAlertHistory(base.PrinterID, this.AjaxDateRangeCtrl1.StartDate, this.AjaxDateRangeCtrl1.EndDate, (LanguageDictionary)base.LangObject, base.LangID);
            }
        }

        private void _GridAlertDetails_RowDataBound(object sender, System.Web.UI.WebControls.GridViewRowEventArgs e)
        {
            if (e.Row.RowType == System.Web.UI.WebControls.DataControlRowType.DataRow)
            {
                AlertHistory dataItem = (AlertHistory) e.Row.DataItem;
                // DateTime.MinValue marks a row with no poll date, shown as a localized "not
                // available" text instead of a date.
                if (dataItem.PollDate == DateTime.MinValue)
                {
                    e.Row.Cells[3].Text = base.LangObject.getString(base.LangID, "SDE_NOT_AVAILABLE1");
                }
                else
                {
                    // Cell 3 is the poll-date column; the date and its age are escaped together
                    // before going into the cell text.
                    e.Row.Cells[3].Text = SecurityCommon.Escape($"{dataItem.PollDate:G}<BR>({base.getStatusAge(dataItem.PollDate)})");
                }
            }
        }

        protected override void OnInit(EventArgs e)
        {
            // Set before base.OnInit so the base control sees it during its own initialisation.
            this.IgnoreCommunicationError = true;
            base.OnInit(e);
            this._BtnRefresh.Click += new EventHandler(this._BtnRefresh_Click);
            this._GridAlertDetails.RowDataBound += new System.Web.UI.WebControls.GridViewRowEventHandler(this._GridAlertDetails_RowDataBound);
        }

        protected override void OnPreRender(EventArgs e)
        {
            // Validators are re-enabled on every render so the date range is checked again on the
            // next postback.
            foreach (System.Web.UI.WebControls.BaseValidator validator in this.Page.Validators)
            {
                validator.Enabled = true;
            }
            this._GridAlertDetails.EmptyDataText = base.genErrorText(base.getString("SDE_NO_DATA_FOUND"), IconType.warning);
            this.noteHistory.Text = base.LangObject.getString(base.LangID, "SDE_ALERT_HISTORY_ONLY") + base.LangObject.getString(base.LangID, "SDE_FOR_HISTORICAL_DATA");
            for (int i = 0; i < this._GridAlertDetails.Columns.Count; i++)
            {
                this._GridAlertDetails.Columns[i].HeaderText = base.getString(this._GridAlertDetails.Columns[i].HeaderText);
            }
            base.OnPreRender(e);
            // Null here means no valid refresh ran in this request, so the default range is
            // applied and fetched.
            if (this._AlertHistoryList == null)
            {
                this.AjaxDateRangeCtrl1.StartDate = DateTime.Today.AddMonths(-1);
                // End of today at 23:59:59, so records from the whole current day fall inside the
                // range.
                this.AjaxDateRangeCtrl1.EndDate = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day, 0x17, 0x3b, 0x3b);
                this._AlertHistoryList = HistoryManager.GetAlertHistory(base.PrinterID, this.AjaxDateRangeCtrl1.StartDate, this.AjaxDateRangeCtrl1.EndDate, (LanguageDictionary)base.LangObject, base.LangID);
            }
            this._GridAlertDetails.DataSource = this._AlertHistoryList;
            this._GridAlertDetails.DataBind();
        }
    }
}
