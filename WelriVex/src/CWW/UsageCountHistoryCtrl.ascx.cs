namespace Obrefen.CWW
{
    using Obrefen.CWW.CWWLib;
    using Obrefen.Gardetra.WidgetsServerControls;
    using System;
    using System.Web.UI.WebControls;

    /// <summary>
    /// Shows usage-counter history through a table control that is filtered by a SQL fragment on
    /// pmh_pollDate.
    /// </summary>
    public class Devices_DisplayDevice_History_UsageCountHistoryCtrl : CWWConfigSetBaseCtrl
    {
        protected ButtonContainer ButtonContainer1;
        protected TableCell TableCell1;
        protected Table pageCountNoteTable;
        protected Label labelPageCountHistNote;
        protected TableControl tableControlPMH;
        protected Table Table1;
        protected StyledButton _BtnRefresh;
        protected Spacer Spacer2;
        protected Spacer Spacer3;
        protected Controls_AjaxDateRangeCtrl AjaxDateRangeCtrl1;
        /// <summary>
        /// Stays true until a valid refresh, and tells OnPreRender to apply the default last-month
        /// range.
        /// </summary>
        private bool init_dates = true;

        private void _BtnRefresh_Click(object sender, EventArgs e)
        {
            base.Page.Validate();

            string sdFormatted = Common.formatCanonicalDate(AjaxDateRangeCtrl1.StartDate);
            string edFormatted = Common.formatCanonicalDate(AjaxDateRangeCtrl1.EndDate);

            if (this.Page.IsValid)
            {
                // Keeps OnPreRender from overwriting the range the user has just chosen.
                this.init_dates = false;
                // Both ends are inclusive and use the canonical date format, because they are
                // compared as text inside SQL.
                this.tableControlPMH.AdditionalSql = " pmh_pollDate >= '" + sdFormatted + "' AND pmh_pollDate <= '" + edFormatted + "' ";
            }
            else
            {
                // An always-false condition, so an invalid range shows no rows instead of stale
                // ones.
                this.tableControlPMH.AdditionalSql = " 1 <> 1";
            }
        }

        private void SetupPage()
        {
            this.tableControlPMH.TableTitle = LangObject.getString(base.LangID, "SDE_HISTORY");
            this.tableControlPMH.SortOption = false;
            this.tableControlPMH.CheckBoxOption = false;
            this.tableControlPMH.RadioButtonOption = false;
            this.tableControlPMH.DetailsOption = false;
            this.tableControlPMH.EditOption = false;
            this.tableControlPMH.SearchOption = false;
            this.tableControlPMH.Mode = GridModes.readOnly;

            string historicalDataLink = "<a href=\"../../Administration/Network/statData.aspx\" rel=\"noopener noreferrer\">" + LangObject.getString(base.LangID, "SDE_HISTORICAL_DATA") + "</a>";

            // {HistoricalData} in the localized note is replaced by a link to the historical data
            // page.
            string note = LangObject.getString(base.LangID, "SDE_USAGE_COUNTER_HISTORY7").Replace("{HistoricalData}", historicalDataLink);

            this.labelPageCountHistNote.Text = note;
        }

        protected override void OnInit(EventArgs e)
        {
            base.IgnoreCommunicationError = true;
            base.OnInit(e);
            this._BtnRefresh.Click += new EventHandler(this._BtnRefresh_Click);
            this.SetupPage();
        }

        protected override void OnPreRender(EventArgs e)
        {
            foreach (BaseValidator validator in this.Page.Validators)
            {
                validator.Enabled = true;
            }

            try
            {
                // Validates again here because a first request never goes through the refresh
                // handler.
                this.Page.Validate();
                if (this.Page.IsValid && this.init_dates)
                {
                    // Unlike the other history controls, this range runs from the current time one
                    // month back to now, not to the end of the day.
                    this.AjaxDateRangeCtrl1.StartDate = DateTime.Now.AddMonths(-1);
                    this.AjaxDateRangeCtrl1.EndDate = DateTime.Now;
                    string sdFormatted = Common.formatCanonicalDate(AjaxDateRangeCtrl1.StartDate);
                    string edFormatted = Common.formatCanonicalDate(AjaxDateRangeCtrl1.EndDate);
                    tableControlPMH.AdditionalSql = " pmh_pollDate >= '" + sdFormatted + "' AND pmh_pollDate <= '" + edFormatted + "' ";
                }
            }
            catch (FormatException err)
            {
                ErrorLog.getInstance().logInfo(err.Message);
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
