using System;
using System.Collections;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Obrefen.CWW.Controls;
using Obrefen.CWW.Discovery.ConfigSet;
using Obrefen.Gardetra.WidgetsServerControls;

namespace Obrefen.CWW
{
    public class Devices_ConfigSets_Security_DiskOverwrite_EnabledTimeCtrl : CWWConfigSetBaseCtrl
    {
        protected Table restrictable;
        protected RadioButton _RdoDaily;
        protected StyledLabel _LblDaily;
        protected DropDownList _DdDailyHour;
        protected StyledLabel _LblDailyColon;
        protected DropDownList _DdDailyMinute;
        protected RadioButton _RdoWeekly;
        protected StyledLabel _LblWeekly;
        protected DropDownList _DdWeeklyHour;
        protected StyledLabel _LblWeeklyColon;
        protected DropDownList _DdWeeklyMinute;
        protected StyledLabel _LblDayOfWeek;
        protected DropDownList _DdDayOfWeek;
        protected RadioButton _RdoMonthly;
        protected StyledLabel _LblMonthly;
        protected DropDownList _DdMonthlyHour;
        protected StyledLabel _LblMonthlyColon;
        protected DropDownList _DdMonthlyMinute;
        protected StyledLabel _lblDayOfMonth;
        protected DropDownList _DdDayOfMonth;

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            // The hour and minute lists are filled once per request in OnInit, before view state
            // and posted values are applied, so later selection by value finds the items.
            _DdDailyHour.Items.AddRange(GetHours());
            _DdDailyMinute.Items.AddRange(GetMinutes());
            _DdWeeklyHour.Items.AddRange(GetHours());
            _DdWeeklyMinute.Items.AddRange(GetMinutes());
            _DdDayOfWeek.Items.AddRange(GetDaysInWeek());
            _DdMonthlyHour.Items.AddRange(GetHours());
            _DdMonthlyMinute.Items.AddRange(GetMinutes());
            _DdDayOfMonth.Items.AddRange(GetDaysInMonth());
        }

        public string DailyTimeValue
        {
            get
            {
                // The result is always two-digit hour and minute joined by a colon, for example
                // "07:05", and the setter parses this same form.
                return _DdDailyHour.SelectedValue + ":" + _DdDailyMinute.SelectedValue;
            }
            set
            {
                if ((value != null))
                {
                    // A value without exactly one colon, such as "0730" or "07:30:00", is ignored
                    // and the current selection stays. Each part must match an item such as "07"
                    // exactly, or setting SelectedValue fails.
                    string[] _Split = value.Split(':');
                    if ((_Split.Length == 2))
                    {
                        _DdDailyHour.SelectedValue = _Split[0].Trim();
                        _DdDailyMinute.SelectedValue = _Split[1].Trim();
                    }
                }
            }
        }

        public string WeeklyTimeValue
        {
            get
            {
                return _DdWeeklyHour.SelectedValue + ":" + _DdWeeklyMinute.SelectedValue;
            }
            set
            {
                if ((value != null))
                {
                    string[] _Split = value.Split(':');
                    if ((_Split.Length == 2))
                    {
                        _DdWeeklyHour.SelectedValue = _Split[0].Trim();
                        _DdWeeklyMinute.SelectedValue = _Split[1].Trim();
                    }
                }
            }
        }
        public string MonthlyTimeValue
        {
            get
            {
                return _DdMonthlyHour.SelectedValue + ":" + _DdMonthlyMinute.SelectedValue;
            }
            set
            {
                if ((value != null))
                {
                    string[] _Split = value.Split(':');
                    if ((_Split.Length == 2))
                    {
                        _DdMonthlyHour.SelectedValue = _Split[0].Trim();
                        _DdMonthlyMinute.SelectedValue = _Split[1].Trim();
                    }
                }
            }
        }

        protected ImageOverwriteDaysOfWeek _DayOfWeek;
        public ImageOverwriteDaysOfWeek DayOfWeek
        {
            get { return _DayOfWeek; }
            set
            {
                _DayOfWeek = value;
                // The dropdown is selected by the enum's numeric value as a string, so the value
                // must be one of the list values "1".."7".
                _DdDayOfWeek.SelectedValue = ((int)_DayOfWeek).ToString();
            }
        }
        public int DayOfMonth
        {
            get
            {
                // Day-of-month is stored by list position, not by item text: the list holds
                // "01".."28", so index 0 is day 1. Example: picking "15" gives SelectedIndex 14,
                // returned as 15.
                return _DdDayOfMonth.SelectedIndex + 1;
            }
            set
            {
                // The setter maps day N to index N-1, so only 1..28 fit the list; 29..31, 0 or a
                // negative value are out of range for SelectedIndex.
                _DdDayOfMonth.SelectedIndex = value - 1;
            }
        }

        protected ImageOverwriteFrequency _FrequencyType;
        public ImageOverwriteFrequency FrequencyType
        {
            get { return _FrequencyType; }
            set
            {
                _FrequencyType = value;
                // Only the radio button for the new frequency is checked. Any other value leaves
                // all three as they were.
                switch (value)
                {
                    case ImageOverwriteFrequency.DAILY:
                        _RdoDaily.Checked = true;
                        break;
                    case ImageOverwriteFrequency.WEEKLY:
                        _RdoWeekly.Checked = true;
                        break;
                    case ImageOverwriteFrequency.MONTHLY:
                        _RdoMonthly.Checked = true;
                        break;
                }
            }
        }

        /// <summary>
        /// Copies the checked radio button and its dropdowns into the properties. If no radio
        /// button is checked, nothing changes.
        /// </summary>
        public void SynchronizePropertiesWithControls()
        {
            if (_RdoDaily.Checked == true)
            {
                this.FrequencyType = ImageOverwriteFrequency.DAILY;
                // The time is rebuilt from the items' text. GetHours and GetMinutes create items
                // from text alone, so text and value are the same two-digit strings and the setter
                // can select them again.
                this.DailyTimeValue = _DdDailyHour.Items[_DdDailyHour.SelectedIndex].Text +
                                        ":" + _DdDailyMinute.Items[_DdDailyMinute.SelectedIndex].Text;

            }
            else if (_RdoWeekly.Checked == true)
            {
                this.FrequencyType = ImageOverwriteFrequency.WEEKLY;
                this.WeeklyTimeValue = _DdWeeklyHour.Items[_DdWeeklyHour.SelectedIndex].Text +
                                        ":" + _DdWeeklyMinute.Items[_DdWeeklyMinute.SelectedIndex].Text;
                // The selected value is the numeric string from GetDaysInWeek, so int.Parse reads
                // the day number, not the translated label.
                this.DayOfWeek = (ImageOverwriteDaysOfWeek)(int.Parse(_DdDayOfWeek.SelectedValue));

            }
            else if (_RdoMonthly.Checked == true)
            {
                this.FrequencyType = ImageOverwriteFrequency.MONTHLY;
                this.MonthlyTimeValue = _DdMonthlyHour.Items[_DdMonthlyHour.SelectedIndex].Text +
                                        ":" + _DdMonthlyMinute.Items[_DdMonthlyMinute.SelectedIndex].Text;
                this.DayOfMonth = _DdDayOfMonth.SelectedIndex + 1;
            }
        }

        protected override void OnPreRender(EventArgs e)
        {
            // The day items' text holds resource keys such as "SDE_SUNDAY". They are translated in
            // PreRender, after SynchronizePropertiesWithControls has read the values, and only the
            // text is replaced while the numeric values stay as they are.
            SetStringTranslation(_DdDayOfWeek.Items);
            base.OnPreRender(e);
            // The function name and the key include ClientID, so several instances of this control
            // on one page each get their own script.
            ScriptManager.RegisterClientScriptBlock(this, typeof(string), "SetDisplay" + this.ClientID, GetJavascript(), true);
            _RdoDaily.Attributes.Add("OnClick", "SetDisplay" + this.ClientID + "()");
            _RdoWeekly.Attributes.Add("OnClick", "SetDisplay" + this.ClientID + "()");
            _RdoMonthly.Attributes.Add("OnClick", "SetDisplay" + this.ClientID + "()");
            // Only the dropdowns of the checked frequency are enabled on the server. The client
            // script repeats this rule when the radio buttons change, so both must stay in step.
            bool _IsTrue = (_RdoDaily.Checked == true);
            _DdDailyHour.Enabled = _IsTrue;
            _DdDailyMinute.Enabled = _IsTrue;
            _IsTrue = (_RdoWeekly.Checked == true);
            _DdWeeklyHour.Enabled = _IsTrue;
            _DdWeeklyMinute.Enabled = _IsTrue;
            _DdDayOfWeek.Enabled = _IsTrue;
            _IsTrue = (_RdoMonthly.Checked == true);
            _DdMonthlyHour.Enabled = _IsTrue;
            _DdMonthlyMinute.Enabled = _IsTrue;
            _DdDayOfMonth.Enabled = _IsTrue;

            // On device property pages the schedule is read-only. Rows for frequencies that are
            // not checked are hidden, the checked row stays visible but disabled, and all radio
            // buttons are hidden.
            if (this.ModeType == ModeType.DeviceProperties)
            {
                if (!_RdoDaily.Checked)
                {
                    _DdDailyHour.Visible = false;
                    _DdDailyMinute.Visible = false;
                    _LblDaily.Visible = false;
                    _LblDailyColon.Visible = false;
                }
                else
                {
                    // This repeats the earlier enablement, which left the checked row enabled, so
                    // the active schedule cannot be edited here.
                    _DdDailyMinute.Enabled = false;
                    _DdDailyHour.Enabled = false;
                }
                if (!_RdoWeekly.Checked)
                {

                    _DdWeeklyHour.Visible = false;
                    _DdWeeklyMinute.Visible = false;
                    _DdDayOfWeek.Visible = false;
                    _LblDayOfWeek.Visible = false;
                    _LblWeekly.Visible = false;
                    _LblWeeklyColon.Visible = false;
                }
                else
                {
                    _DdWeeklyMinute.Enabled = false;
                    _DdWeeklyHour.Enabled = false;
                    _DdDayOfWeek.Enabled = false;
                }
                if (!_RdoMonthly.Checked)
                {
                    _DdMonthlyHour.Visible = false;
                    _DdMonthlyMinute.Visible = false;
                    _DdDayOfMonth.Visible = false;
                    _lblDayOfMonth.Visible = false;
                    _LblMonthly.Visible = false;
                    _LblMonthlyColon.Visible = false;
                }
                else
                {
                    _DdMonthlyHour.Enabled = false;
                    _DdMonthlyMinute.Enabled = false;
                    _DdDayOfMonth.Enabled = false;
                }
                this._RdoDaily.Visible = false;
                this._RdoWeekly.Visible = false;
                this._RdoMonthly.Visible = false;
            }
        }

        /// <summary>
        /// Builds the client-side twin of the enable logic in OnPreRender. $get comes from ASP.NET
        /// AJAX, which the ScriptManager registration depends on.
        /// </summary>
        private string GetJavascript()
        {
            StringBuilder _Javascript = new StringBuilder();
            _Javascript.AppendLine("function SetDisplay" + this.ClientID + "()");
            _Javascript.AppendLine("{");
            _Javascript.Append(
                    "     var disabled = ($get('" + _RdoDaily.ClientID + "').checked)?false:true; " +
                    "     $get('" + _DdDailyHour.ClientID + "').disabled = disabled;" +
                    "     $get('" + _DdDailyMinute.ClientID + "').disabled = disabled;" +
                    "     disabled = ($get('" + _RdoWeekly.ClientID + "').checked)?false:true; " +
                    "     $get('" + _DdWeeklyHour.ClientID + "').disabled = disabled;" +
                    "     $get('" + _DdWeeklyMinute.ClientID + "').disabled = disabled;" +
                    "     $get('" + _DdDayOfWeek.ClientID + "').disabled = disabled;" +
                    "     disabled = ($get('" + _RdoMonthly.ClientID + "').checked)?false:true; " +
                    "     $get('" + _DdMonthlyHour.ClientID + "').disabled = disabled;" +
                    "     $get('" + _DdMonthlyMinute.ClientID + "').disabled = disabled;" +
                    "     $get('" + _DdDayOfMonth.ClientID + "').disabled = disabled;" +
                    "}");
            return _Javascript.ToString();
        }

        private ListItem[] GetHours()
        {
            ArrayList _List = new ArrayList();
            for (int i = 0; i < 24; i++)
            {
                _List.Add(new ListItem(i.ToString("00")));
            }
            return (ListItem[])_List.ToArray(typeof(ListItem));
        }

        private ListItem[] GetMinutes()
        {
            ArrayList _List = new ArrayList();
            for (int i = 0; i < 60; i++)
            {
                _List.Add(new ListItem(i.ToString("00")));
            }
            return (ListItem[])_List.ToArray(typeof(ListItem));
        }

        private ListItem[] GetDaysInWeek()
        {
            // Sunday carries value "7", not "0", and is listed first. DayOfWeek and
            // SynchronizePropertiesWithControls cast these values straight to
            // ImageOverwriteDaysOfWeek, so each value must match the number that enum uses for the
            // day.
            return (ListItem[])(new ArrayList()
                                    {
                                        new ListItem("SDE_SUNDAY", "7"),
                                        new ListItem("SDE_MONDAY", "1"),
                                        new ListItem("SDE_TUESDAY", "2"),
                                        new ListItem("SDE_WEDNESDAY", "3"),
                                        new ListItem("SDE_THURSDAY", "4"),
                                        new ListItem("SDE_FRIDAY", "5"),
                                        new ListItem("SDE_SATURDAY", "6")
                                    }.ToArray(typeof(ListItem)));
        }

        private ListItem[] GetDaysInMonth()
        {
            ArrayList _List = new ArrayList();
            // Only days 1 to 28 are offered, so the chosen day exists in every month, February
            // included.
            for (int i = 1; i < 29; i++)
            {
                _List.Add(new ListItem(i.ToString("00")));
            }
            return (ListItem[])_List.ToArray(typeof(ListItem));
        }
    }
}
