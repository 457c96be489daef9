using System;
using System.ComponentModel;
using System.Web.UI.WebControls;
using Obrefen.CWW.CWWLib;
using Obrefen.Gardetra.WidgetsServerControls;
using Obrefen.Scheduler;

namespace Obrefen.CWW
{
    /// <summary>
    /// The asset manager export settings box on the asset manager, group and directory settings
    /// pages: when the printers are exported (the parent's or the system's schedule, never, or every
    /// n intervals from a next date), whether an event triggers an export, what goes with the
    /// export, and an Export Now button. The hosting page loads and saves the values; Export Now
    /// asks the page first (OnExportNow, which can cancel) and then reports through dispMsg.
    /// </summary>
    public class uc_config_assetMgrExport : CWWBaseControl
    {
        protected TableRow tr_radUseParent;
        protected RadioButton radUseParent;
        protected TableRow tr_radUseSystemDefault;
        protected RadioButton radUseSystemDefault;
        protected StyledLabel label_SysDefaultNumber;
        protected RadioButton radNever;
        protected RadioButton radEvery;
        protected TextBox txtInterval;
        protected DropDownList intervalDropDown;
        protected TextBox txtNextExport;
        protected CustomValidator valInterval;
        protected RadioButton radEventUseParent;
        protected RadioButton radEventUseSystemDefault;
        protected RadioButton radEventNever;
        protected RadioButton radEventEnabled;
        protected CheckBox chkJobData;
        protected CheckBox chkPowerUsage;
        protected CheckBox chkStatusAndAlertHistory;
        protected TableRow tr_DeleteNonNetworkPrinters;
        protected CheckBox chkDeleteNonNetworkPrinters;
        protected StyledButton btnExportNow;

        public event DisplayProgressMessage dispMsg;
        public event CancelEventHandler OnExportNow;

        public bool LoadAndSaveYourOwnData { get; set; }
        public string GroupID { get; set; }
        public int FootNoteNumber { get; set; }

        public bool showUseParent
        {
            get { return tr_radUseParent.Visible; }
            set { tr_radUseParent.Visible = value; }
        }

        public bool showUseSystemDefault
        {
            get { return tr_radUseSystemDefault.Visible; }
            set { tr_radUseSystemDefault.Visible = value; }
        }

        /// <summary>Whether the box can be changed (the page turns it off while an export runs).</summary>
        public bool Enabled
        {
            get { object o = ViewState["Enabled"]; return o == null || (bool)o; }
            set
            {
                ViewState["Enabled"] = value;
                foreach (WebControl control in new WebControl[] { radUseParent, radUseSystemDefault, radNever, radEvery, txtInterval,
                    intervalDropDown, txtNextExport, chkJobData, chkPowerUsage, chkStatusAndAlertHistory, chkDeleteNonNetworkPrinters })
                {
                    if (control != null)
                    {
                        control.Enabled = value;
                    }
                }
            }
        }

        public bool EnableExportButton
        {
            set { btnExportNow.Enabled = value; }
        }

        /// <summary>The scheduled export choice.</summary>
        public enumUserSelection schedScheduleType
        {
            get
            {
                if (radUseParent.Checked) return enumUserSelection.UseParent;
                if (radUseSystemDefault.Checked) return enumUserSelection.UseSysDefault;
                if (radEvery.Checked) return enumUserSelection.UserEntered;
                return enumUserSelection.Never;
            }
            set
            {
                radUseParent.Checked = value == enumUserSelection.UseParent;
                radUseSystemDefault.Checked = value == enumUserSelection.UseSysDefault;
                radEvery.Checked = value == enumUserSelection.UserEntered;
                radNever.Checked = value == enumUserSelection.Never;
            }
        }

        public enumUserSelection ScheduleType
        {
            get { return schedScheduleType; }
            set { schedScheduleType = value; }
        }

        /// <summary>The export-on-event choice.</summary>
        public enumUserSelection eventScheduleType
        {
            get
            {
                if (radEventUseParent.Checked) return enumUserSelection.UseParent;
                if (radEventUseSystemDefault.Checked) return enumUserSelection.UseSysDefault;
                if (radEventEnabled.Checked) return enumUserSelection.UserEntered;
                return enumUserSelection.Never;
            }
            set
            {
                radEventUseParent.Checked = value == enumUserSelection.UseParent;
                radEventUseSystemDefault.Checked = value == enumUserSelection.UseSysDefault;
                radEventEnabled.Checked = value == enumUserSelection.UserEntered;
                radEventNever.Checked = value == enumUserSelection.Never;
            }
        }

        public IntervalEnum IntervalType
        {
            get { return (IntervalEnum)Enum.Parse(typeof(IntervalEnum), intervalDropDown.SelectedValue); }
            set
            {
                ListItem item = intervalDropDown.Items.FindByValue(value.ToString());
                if (item == null)
                {
                    item = new ListItem(value.ToString(), value.ToString());
                    intervalDropDown.Items.Add(item);
                }
                intervalDropDown.ClearSelection();
                item.Selected = true;
            }
        }

        public int IntervalValue
        {
            get { int value; return int.TryParse(txtInterval.Text.Trim(), out value) ? value : 0; }
            set { txtInterval.Text = value.ToString(); }
        }

        public DateTime NextScheduledExport
        {
            get { DateTime value; return DateTime.TryParse(txtNextExport.Text.Trim(), out value) ? value : DateTime.Now; }
            set { txtNextExport.Text = value.ToString(); }
        }

        public bool JobDataExportEnabled
        {
            get { return chkJobData.Checked; }
            set { chkJobData.Checked = value; }
        }

        public bool PowerUsageExportEnabled
        {
            get { return chkPowerUsage.Checked; }
            set { chkPowerUsage.Checked = value; }
        }

        public bool StatusAndAlertHistoryExportEnabled
        {
            get { return chkStatusAndAlertHistory.Checked; }
            set { chkStatusAndAlertHistory.Checked = value; }
        }

        public bool DeleteNonNetworkPrintersEnabled
        {
            get { return chkDeleteNonNetworkPrinters.Checked; }
            set { chkDeleteNonNetworkPrinters.Checked = value; }
        }

        protected override void OnInit(EventArgs e)
        {
            if (btnExportNow != null)
            {
                btnExportNow.Click += new EventHandler(btnExportNow_Click);
            }
            base.OnInit(e);
        }

        /// <summary>
        /// A regular export needs a whole number of intervals above zero and a next export time
        /// that reads as a date.
        /// </summary>
        public bool isValid()
        {
            bool valid = true;
            if (schedScheduleType == enumUserSelection.UserEntered)
            {
                int interval;
                DateTime next;
                valid = int.TryParse(txtInterval.Text.Trim(), out interval) && interval > 0
                    && DateTime.TryParse(txtNextExport.Text.Trim(), out next);
            }
            if (!valid && valInterval != null)
            {
                valInterval.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_ENTER_INTERVAL_NUMBER"), IconType.Error);
                valInterval.IsValid = false;
            }
            return valid;
        }

        private void btnExportNow_Click(object sender, EventArgs e)
        {
            CancelEventArgs args = new CancelEventArgs();
            if (OnExportNow != null)
            {
                OnExportNow(this, args);
            }
            if (!args.Cancel && dispMsg != null)
            {
                int groupID;
                int.TryParse(GroupID, out groupID);
                dispMsg(genErrorText(getString("SDE_EXPORT_XAM_PROGRESS"), IconType.Info), groupID);
            }
        }
    }
}
