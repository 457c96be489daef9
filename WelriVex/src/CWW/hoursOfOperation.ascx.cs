/*
 * Lets a user choose when the console may contact devices, reading and writing the operation-limit
 * settings held on GS. On every request Page_Load groups the per-day controls into index-aligned
 * arrays, attaches client onclick handlers and registers a startup script. On the first request
 * only, it fills the 32 time dropdowns and then loads the stored mode, day flags and times into
 * them. During a postback, ValidStartTime checks each checked weekday's start and end through
 * those arrays. OnApply writes back the chosen mode and the times of that mode only.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using Obrefen.CWW.CWWLib;
namespace Obrefen.CWW{
/// <summary>
/// User control for the hours when the console may contact devices: no limit, one daily window, or
/// a separate window for each checked weekday.
/// </summary>
public class hoursOfOperation : CWWBaseControl{
/// <summary>
/// The three radios select the mode. Setup_Control checks one of them from
/// GS.gs_operationLimitType, and OnApply tests them in the order no restriction, daily, weekday, so
/// if several were checked the first one found would set the stored type.
/// </summary>
protected RadioButton no_restriction_radio;
protected RadioButton operation_limit_radio;
/// <summary>
/// The four daily dropdowns hold the single window used when operation_limit_radio is checked;
/// OnApply stores them into GS.gs_operationStartTime and GS.gs_operationEndTime only in that mode.
/// </summary>
protected DropDownList ddStartHours;
protected DropDownList ddStartMinutes;
protected CustomValidator validStartDaily;
protected DropDownList ddEndHours;
protected DropDownList ddEndMinutes;
protected System.Web.UI.WebControls.Table Table1;
protected RadioButton operation_weekday_radio;
protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel1;
protected System.Web.UI.WebControls.Table tblWeeklyHours;
/// <summary>
/// Each weekday has the same group: a checkbox, start hour and minute, a validator, and end hour
/// and minute. The checkbox maps to GS.gs_operationLimit&lt;Day&gt; and the times to
/// GS.gs_operationStartTime&lt;Day&gt; and GS.gs_operationEndTime&lt;Day&gt;.
/// </summary>
protected CheckBox chkMonday;
protected DropDownList ddStartHoursMonday;
protected DropDownList ddStartMinutesMonday;
/// <summary>
/// A per-day validator can be matched to its day by ValidStartTime only because it is also placed
/// in validStartArray by Setup_Arrays.
/// </summary>
protected CustomValidator validStartMonday;
protected DropDownList ddEndHoursMonday;
protected DropDownList ddEndMinutesMonday;
protected CheckBox chkTuesday;
protected DropDownList ddStartHoursTuesday;
protected DropDownList ddStartMinutesTuesday;
protected CustomValidator validStartTuesday;
protected DropDownList ddEndHoursTuesday;
protected DropDownList ddEndMinutesTuesday;
protected CheckBox chkWednesday;
protected DropDownList ddStartHoursWednesday;
protected DropDownList ddStartMinutesWednesday;
protected CustomValidator validStartWednesday;
protected DropDownList ddEndHoursWednesday;
protected DropDownList ddEndMinutesWednesday;
protected CheckBox chkThursday;
protected DropDownList ddStartHoursThursday;
protected DropDownList ddStartMinutesThursday;
protected CustomValidator validStartThursday;
protected DropDownList ddEndHoursThursday;
protected DropDownList ddEndMinutesThursday;
protected CheckBox chkFriday;
protected DropDownList ddStartHoursFriday;
protected DropDownList ddStartMinutesFriday;
protected CustomValidator validStartFriday;
protected DropDownList ddEndHoursFriday;
protected DropDownList ddEndMinutesFriday;
protected CheckBox chkSaturday;
protected DropDownList ddStartHoursSaturday;
protected DropDownList ddStartMinutesSaturday;
protected CustomValidator validStartSaturday;
protected DropDownList ddEndHoursSaturday;
protected DropDownList ddEndMinutesSaturday;
protected CheckBox chkSunday;
protected DropDownList ddStartHoursSunday;
protected DropDownList ddStartMinutesSunday;
protected CustomValidator validStartSunday;
protected DropDownList ddEndHoursSunday;
protected DropDownList ddEndMinutesSunday;
/// <summary>
/// Its text is replaced with a localized string only on the first request and only when CWWPro is
/// true; otherwise it keeps whatever text it already has.
/// </summary>
protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot_Note noteHours;
/// <summary>
/// These arrays are filled on every request by Setup_Arrays, so they are null until Page_Load has
/// run.
/// </summary>
protected CustomValidator[] validStartArray;
/// <summary>
/// Same Sunday-first order as validStartArray, so checkArray[i] is the checkbox for validator i.
/// </summary>
protected CheckBox[] checkArray;
protected DropDownList[] ddStartHoursArray;
protected DropDownList[] ddStartMinutesArray;
protected DropDownList[] ddEndHoursArray;
protected DropDownList[] ddEndMinutesArray;
        
        /// <summary>
        /// Only ValidStartTime reads these arrays; Setup_Control and OnApply address each day's
        /// controls by field name, so adding a day control means updating both the arrays and the
        /// named code.
        /// </summary>
        private void Setup_Arrays()
        {
            // Every per-day array is ordered Sunday first, index 0 to 6, so one index picks the
            // same day's validator, checkbox and four dropdowns; ValidStartTime relies on that
            // shared order.
            validStartArray = new CustomValidator[7] {
                validStartSunday,
                validStartMonday,
                validStartTuesday,
                validStartWednesday,
                validStartThursday,
                validStartFriday,
                validStartSaturday};
            // Index 1 is Monday here and in every other array, so a validator found at index 1
            // leads to chkMonday and the Monday dropdowns.
            checkArray = new CheckBox[7] {
                chkSunday,
                chkMonday,
                chkTuesday,
                chkWednesday,
                chkThursday,
                chkFriday,
                chkSaturday};
            // The four time arrays read by ValidStartTime follow, each in the same Sunday-first
            // order.
            ddStartHoursArray = new DropDownList[7] {
                ddStartHoursSunday,
                ddStartHoursMonday,
                ddStartHoursTuesday,
                ddStartHoursWednesday,
                ddStartHoursThursday,
                ddStartHoursFriday,
                ddStartHoursSaturday};
            ddStartMinutesArray = new DropDownList[7] {
                ddStartMinutesSunday,
                ddStartMinutesMonday,
                ddStartMinutesTuesday,
                ddStartMinutesWednesday,
                ddStartMinutesThursday,
                ddStartMinutesFriday,
                ddStartMinutesSaturday};
            ddEndHoursArray = new DropDownList[7] {
                ddEndHoursSunday,
                ddEndHoursMonday,
                ddEndHoursTuesday,
                ddEndHoursWednesday,
                ddEndHoursThursday,
                ddEndHoursFriday,
                ddEndHoursSaturday};
            ddEndMinutesArray = new DropDownList[7] {
                ddEndMinutesSunday,
                ddEndMinutesMonday,
                ddEndMinutesTuesday,
                ddEndMinutesWednesday,
                ddEndMinutesThursday,
                ddEndMinutesFriday,
                ddEndMinutesSaturday};
        }
        
        /// <summary>
        /// Work runs in a fixed order: arrays for validation, then the first-request load from GS,
        /// then client handlers, then the startup script.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // The arrays must be rebuilt on postbacks as well, because server validation runs
            // after Page_Load and indexes them.
            Setup_Arrays();
            // The controls are loaded from GS only on the first request. On a postback, loading
            // them again would replace the user's posted choices with the stored values before
            // OnApply could read them.
            if (!IsPostBack)
            {
                // Without CWWPro the note is left unchanged.
                if (CWWPro)
                {
                    // The string is looked up by key in the current LangID.
                    noteHours.Text = LangObject.getString(LangID, "SDE_STATUS_METERS_ALERTS");
                }
                // Dropdowns are filled before Setup_Control, which selects items by index, so the
                // lists must already exist.
                Setup_TimeDropDowns();
                // Setup_Control uses SelectedIndex, so it needs the items that Setup_TimeDropDowns
                // has just added.
                Setup_Control();
            }
            // The client-side onclick handlers are added on every request, postbacks included, so
            // the page script can enable or disable the controls without a round trip.
            chkMonday.Attributes.Add("OnClick", "EnableDisableControlsWeekDay();");
            // Each weekday checkbox calls the same page script, which works out the state of all
            // seven days itself.
            chkTuesday.Attributes.Add("OnClick", "EnableDisableControlsWeekDay();");
            chkWednesday.Attributes.Add("OnClick", "EnableDisableControlsWeekDay();");
            chkThursday.Attributes.Add("OnClick", "EnableDisableControlsWeekDay();");
            chkFriday.Attributes.Add("OnClick", "EnableDisableControlsWeekDay();");
            chkSaturday.Attributes.Add("OnClick", "EnableDisableControlsWeekDay();");
            chkSunday.Attributes.Add("OnClick", "EnableDisableControlsWeekDay();");
            // All three mode radios share one client handler.
            no_restriction_radio.Attributes.Add("OnClick", "operation_checkedChanged();");
            operation_limit_radio.Attributes.Add("OnClick", "operation_checkedChanged();");
            operation_weekday_radio.Attributes.Add("OnClick", "operation_checkedChanged();");

            // Runs the weekday enable/disable script once the page loads, so the dropdowns match
            // the checkbox state as rendered.
            ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "UpdateWeekdayControls", "EnableDisableControlsWeekDay()", true);
        }
        /// <summary>
        /// Copies the stored settings into the controls. It sets Checked = true on one radio only;
        /// the other two keep the state they already had.
        /// </summary>
        private void Setup_Control()
        {
            // Day flags are loaded whatever the stored mode, so switching to weekday mode on the
            // client shows the days saved earlier.
            chkSunday.Checked = GS.gs_operationLimitSunday;
            chkMonday.Checked = GS.gs_operationLimitMonday;
            chkTuesday.Checked = GS.gs_operationLimitTuesday;
            chkWednesday.Checked = GS.gs_operationLimitWednesday;
            chkThursday.Checked = GS.gs_operationLimitThursday;
            chkFriday.Checked = GS.gs_operationLimitFriday;
            chkSaturday.Checked = GS.gs_operationLimitSaturday;

            // An unknown stored limit type falls back to no restriction.
            switch ((OperationLimitType)GS.gs_operationLimitType)
            {
                // The enum cast accepts any int, and values outside the three cases reach the
                // default branch.
                case OperationLimitType.NoLimit:
                    no_restriction_radio.Checked = true;
                    break;
                case OperationLimitType.Daily:
                    operation_limit_radio.Checked = true;
                    break;
                case OperationLimitType.Weekday:
                    operation_weekday_radio.Checked = true;
                    break;
                default:
                    no_restriction_radio.Checked = true;
                    break;
            }
            // SelectedIndex equals the stored hour or minute only because items 0..23 and 0..59
            // are added in order starting at 0.
            ddStartHours.SelectedIndex = GS.gs_operationStartTime.Hour;
            ddStartMinutes.SelectedIndex = GS.gs_operationStartTime.Minute;
            ddEndHours.SelectedIndex = GS.gs_operationEndTime.Hour;
            ddEndMinutes.SelectedIndex = GS.gs_operationEndTime.Minute;

            // All seven day windows are loaded even when the stored mode is not weekday, matching
            // OnApply, which stores all seven whenever weekday mode is applied.
            ddStartHoursSunday.SelectedIndex = GS.gs_operationStartTimeSunday.Hour;
            ddStartMinutesSunday.SelectedIndex = GS.gs_operationStartTimeSunday.Minute;
            ddEndHoursSunday.SelectedIndex = GS.gs_operationEndTimeSunday.Hour;
            ddEndMinutesSunday.SelectedIndex = GS.gs_operationEndTimeSunday.Minute;
            ddStartHoursMonday.SelectedIndex = GS.gs_operationStartTimeMonday.Hour;
            ddStartMinutesMonday.SelectedIndex = GS.gs_operationStartTimeMonday.Minute;
            ddEndHoursMonday.SelectedIndex = GS.gs_operationEndTimeMonday.Hour;
            ddEndMinutesMonday.SelectedIndex = GS.gs_operationEndTimeMonday.Minute;
            ddStartHoursTuesday.SelectedIndex = GS.gs_operationStartTimeTuesday.Hour;
            ddStartMinutesTuesday.SelectedIndex = GS.gs_operationStartTimeTuesday.Minute;
            ddEndHoursTuesday.SelectedIndex = GS.gs_operationEndTimeTuesday.Hour;
            ddEndMinutesTuesday.SelectedIndex = GS.gs_operationEndTimeTuesday.Minute;
            ddStartHoursWednesday.SelectedIndex = GS.gs_operationStartTimeWednesday.Hour;
            ddStartMinutesWednesday.SelectedIndex = GS.gs_operationStartTimeWednesday.Minute;
            ddEndHoursWednesday.SelectedIndex = GS.gs_operationEndTimeWednesday.Hour;
            ddEndMinutesWednesday.SelectedIndex = GS.gs_operationEndTimeWednesday.Minute;
            ddStartHoursThursday.SelectedIndex = GS.gs_operationStartTimeThursday.Hour;
            ddStartMinutesThursday.SelectedIndex = GS.gs_operationStartTimeThursday.Minute;
            ddEndHoursThursday.SelectedIndex = GS.gs_operationEndTimeThursday.Hour;
            ddEndMinutesThursday.SelectedIndex = GS.gs_operationEndTimeThursday.Minute;
            ddStartHoursFriday.SelectedIndex = GS.gs_operationStartTimeFriday.Hour;
            ddStartMinutesFriday.SelectedIndex = GS.gs_operationStartTimeFriday.Minute;
            ddEndHoursFriday.SelectedIndex = GS.gs_operationEndTimeFriday.Hour;
            ddEndMinutesFriday.SelectedIndex = GS.gs_operationEndTimeFriday.Minute;
            ddStartHoursSaturday.SelectedIndex = GS.gs_operationStartTimeSaturday.Hour;
            ddStartMinutesSaturday.SelectedIndex = GS.gs_operationStartTimeSaturday.Minute;
            ddEndHoursSaturday.SelectedIndex = GS.gs_operationEndTimeSaturday.Hour;
            ddEndMinutesSaturday.SelectedIndex = GS.gs_operationEndTimeSaturday.Minute;
        }
        /// <summary>
        /// Fills all four daily and all 28 per-day lists: each of the four loops adds to eight
        /// lists at once, so the start and end hours and minutes of every day get identical item
        /// sets.
        /// </summary>
        private void Setup_TimeDropDowns()
        {
            // Each group is filled only when it is empty, so a repeated call adds no duplicate
            // items; the check looks only at the daily list of each group.
            if (ddStartHours.Items.Count == 0)
            {
                // Each hour list gets 24 items, and the item at index i has value i, for example
                // index 9 shows "09" with value "9".
                for (int i = 0; i <= 23; ++i)
                {
                    // Text is padded to two digits ("07") while the value stays unpadded ("7") for
                    // Convert.ToInt32.
                    ddStartHours.Items.Add(new ListItem(string.Format("{0:d2}", i), i.ToString()));
                    ddStartHoursSunday.Items.Add(new ListItem(string.Format("{0:d2}", i), i.ToString()));
                    ddStartHoursMonday.Items.Add(new ListItem(string.Format("{0:d2}", i), i.ToString()));
                    ddStartHoursTuesday.Items.Add(new ListItem(string.Format("{0:d2}", i), i.ToString()));
                    ddStartHoursWednesday.Items.Add(new ListItem(string.Format("{0:d2}", i), i.ToString()));
                    ddStartHoursThursday.Items.Add(new ListItem(string.Format("{0:d2}", i), i.ToString()));
                    ddStartHoursFriday.Items.Add(new ListItem(string.Format("{0:d2}", i), i.ToString()));
                    ddStartHoursSaturday.Items.Add(new ListItem(string.Format("{0:d2}", i), i.ToString()));
                }
            }
            // The minute lists are checked and filled separately from the hour lists.
            if (ddStartMinutes.Items.Count == 0)
            {
                // Sixty minute items, indexes 0 to 59, each with its index as its value.
                for (int j = 0; j <= 59; ++j)
                {
                    ddStartMinutes.Items.Add(new ListItem(string.Format("{0:d2}", j), j.ToString()));
                    ddStartMinutesSunday.Items.Add(new ListItem(string.Format("{0:d2}", j), j.ToString()));
                    ddStartMinutesMonday.Items.Add(new ListItem(string.Format("{0:d2}", j), j.ToString()));
                    ddStartMinutesTuesday.Items.Add(new ListItem(string.Format("{0:d2}", j), j.ToString()));
                    ddStartMinutesWednesday.Items.Add(new ListItem(string.Format("{0:d2}", j), j.ToString()));
                    ddStartMinutesThursday.Items.Add(new ListItem(string.Format("{0:d2}", j), j.ToString()));
                    ddStartMinutesFriday.Items.Add(new ListItem(string.Format("{0:d2}", j), j.ToString()));
                    ddStartMinutesSaturday.Items.Add(new ListItem(string.Format("{0:d2}", j), j.ToString()));
                }
            }
            // End hours get the same 24 items as start hours, so the same index means the same
            // hour on both sides.
            if (ddEndHours.Items.Count == 0)
            {
                for (int k = 0; k <= 23; ++k)
                {
                    ddEndHours.Items.Add(new ListItem(string.Format("{0:d2}", k), k.ToString()));
                    ddEndHoursSunday.Items.Add(new ListItem(string.Format("{0:d2}", k), k.ToString()));
                    ddEndHoursMonday.Items.Add(new ListItem(string.Format("{0:d2}", k), k.ToString()));
                    ddEndHoursTuesday.Items.Add(new ListItem(string.Format("{0:d2}", k), k.ToString()));
                    ddEndHoursWednesday.Items.Add(new ListItem(string.Format("{0:d2}", k), k.ToString()));
                    ddEndHoursThursday.Items.Add(new ListItem(string.Format("{0:d2}", k), k.ToString()));
                    ddEndHoursFriday.Items.Add(new ListItem(string.Format("{0:d2}", k), k.ToString()));
                    ddEndHoursSaturday.Items.Add(new ListItem(string.Format("{0:d2}", k), k.ToString()));
                }
            }
            // End minutes get the same 60 items as start minutes.
            if (ddEndMinutes.Items.Count == 0)
            {
                for (int m = 0; m <= 59; ++m)
                {
                    ddEndMinutes.Items.Add(new ListItem(string.Format("{0:d2}", m), m.ToString()));
                    ddEndMinutesSunday.Items.Add(new ListItem(string.Format("{0:d2}", m), m.ToString()));
                    ddEndMinutesMonday.Items.Add(new ListItem(string.Format("{0:d2}", m), m.ToString()));
                    ddEndMinutesTuesday.Items.Add(new ListItem(string.Format("{0:d2}", m), m.ToString()));
                    ddEndMinutesWednesday.Items.Add(new ListItem(string.Format("{0:d2}", m), m.ToString()));
                    ddEndMinutesThursday.Items.Add(new ListItem(string.Format("{0:d2}", m), m.ToString()));
                    ddEndMinutesFriday.Items.Add(new ListItem(string.Format("{0:d2}", m), m.ToString()));
                    ddEndMinutesSaturday.Items.Add(new ListItem(string.Format("{0:d2}", m), m.ToString()));
                }
            }
        }

        /// <summary>
        /// Server-side counterparts of the client script; a disabled dropdown is not posted back.
        /// </summary>
        protected void chkSunday_Changed(object sender, EventArgs e)
        {
            // All four of the day's dropdowns follow the checkbox; the same pattern repeats in
            // each handler below.
            ddStartHoursSunday.Enabled = chkSunday.Checked;
            ddStartMinutesSunday.Enabled = chkSunday.Checked;
            ddEndHoursSunday.Enabled = chkSunday.Checked;
            ddEndMinutesSunday.Enabled = chkSunday.Checked;
        }
        /// <summary>
        /// Monday's handler, the same as Sunday's but for Monday's controls; the remaining days
        /// follow.
        /// </summary>
        protected void chkMonday_Changed(object sender, EventArgs e)
        {
            ddStartHoursMonday.Enabled = chkMonday.Checked;
            ddStartMinutesMonday.Enabled = chkMonday.Checked;
            ddEndHoursMonday.Enabled = chkMonday.Checked;
            ddEndMinutesMonday.Enabled = chkMonday.Checked;
        }
        protected void chkTuesday_Changed(object sender, EventArgs e)
        {
            ddStartHoursTuesday.Enabled = chkTuesday.Checked;
            ddStartMinutesTuesday.Enabled = chkTuesday.Checked;
            ddEndHoursTuesday.Enabled = chkTuesday.Checked;
            ddEndMinutesTuesday.Enabled = chkTuesday.Checked;
        }
        protected void chkWednesday_Changed(object sender, EventArgs e)
        {
            ddStartHoursWednesday.Enabled = chkWednesday.Checked;
            ddStartMinutesWednesday.Enabled = chkWednesday.Checked;
            ddEndHoursWednesday.Enabled = chkWednesday.Checked;
            ddEndMinutesWednesday.Enabled = chkWednesday.Checked;
        }
        protected void chkThursday_Changed(object sender, EventArgs e)
        {
            ddStartHoursThursday.Enabled = chkThursday.Checked;
            ddStartMinutesThursday.Enabled = chkThursday.Checked;
            ddEndHoursThursday.Enabled = chkThursday.Checked;
            ddEndMinutesThursday.Enabled = chkThursday.Checked;
        }
        protected void chkFriday_Changed(object sender, EventArgs e)
        {
            ddStartHoursFriday.Enabled = chkFriday.Checked;
            ddStartMinutesFriday.Enabled = chkFriday.Checked;
            ddEndHoursFriday.Enabled = chkFriday.Checked;
            ddEndMinutesFriday.Enabled = chkFriday.Checked;
        }
        protected void chkSaturday_Changed(object sender, EventArgs e)
        {
            ddStartHoursSaturday.Enabled = chkSaturday.Checked;
            ddStartMinutesSaturday.Enabled = chkSaturday.Checked;
            ddEndHoursSaturday.Enabled = chkSaturday.Checked;
            ddEndMinutesSaturday.Enabled = chkSaturday.Checked;
        }
        /// <summary>
        /// Server-side validation handler for the per-day validators. It sets args.IsValid to false
        /// only on a failure and never sets it to true, so a passing day leaves the value it came
        /// in with. On a range failure it also marks the validator itself and gives it a localized
        /// message.
        /// </summary>
        public void ValidStartTime(object source, ServerValidateEventArgs args)
        {
            // Per-day windows are checked only in weekday mode; a day whose box is unchecked is
            // never checked, whatever its dropdowns hold.
            if (operation_weekday_radio.Checked)
            {
                try
                {
                    // Declared before the loop because its final value, the matched day, is used
                    // after the search.
                    int i = 0;
                    // Finds the index of the validator that raised this event; the source must be
                    // one of the seven, or i runs past the end and the catch marks the input
                    // invalid.
                    for (; validStartArray[i] != source; i++) ;
                    // Days found unchecked pass without any time being read.
                    if (checkArray[i].Checked)
                    {
                        // Packs a time as hours*100 + minutes, so 08:30 becomes 830 and 17:05
                        // becomes 1705; with minutes at most 59, comparing the packed numbers
                        // orders the times correctly.
                        int startDateTime = Convert.ToInt32(ddStartHoursArray[i].SelectedValue) * 100 + Convert.ToInt32(ddStartMinutesArray[i].SelectedValue);
                        // Start 09:00 packs to 900 and end 08:59 to 859; 900 >= 859, so the day
                        // fails.
                        int endDateTime = Convert.ToInt32(ddEndHoursArray[i].SelectedValue) * 100 + Convert.ToInt32(ddEndMinutesArray[i].SelectedValue);
                        // An equal start and end fails too, so each checked day needs a window of
                        // at least one minute within one calendar day; a window that crosses
                        // midnight is rejected.
                        if (startDateTime >= endDateTime)
                        {
                            validStartArray[i].IsValid = false;
                            // Builds the message from the localized text for the key
                            // SDE_START_TIME_MUST and an error icon, using genErrorText.
                            validStartArray[i].ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_START_TIME_MUST"), IconType.Error);
                            // This result goes back to the validator that raised the event.
                            args.IsValid = false;
                        }
                    }
                }
                catch (Exception)
                {
                    // This catches any exception: a search running past the end of the array, or a
                    // selected value that Convert.ToInt32 cannot parse. Here only args.IsValid is
                    // set; the validator's ErrorMessage is not changed.
                    args.IsValid = false;
                }
            }
        }
        /// <summary>
        /// The stored limit type changes only if a radio is checked; with none checked, the earlier
        /// setting stays.
        /// </summary>
        public override bool OnApply()
        {
            // The mode is written first, then the times of that same mode below.
            if ( no_restriction_radio.Checked )
            {
                GS.gs_operationLimitType = (int)OperationLimitType.NoLimit;
            }
            else if ( operation_limit_radio.Checked )
            {
                GS.gs_operationLimitType = (int)OperationLimitType.Daily;
            }
            else if ( operation_weekday_radio.Checked )
            {
                GS.gs_operationLimitType = (int)OperationLimitType.Weekday;
            }
            // Only the active mode's times are stored; the settings of the other modes keep their
            // earlier values.
            if ( operation_limit_radio.Checked )
            {
                // Only the time of day counts; the date part is a fixed placeholder, and seconds
                // are always zero.
                GS.gs_operationStartTime = new DateTime(2003, 1, 1, Convert.ToInt32(ddStartHours.SelectedItem.Value), Convert.ToInt32(ddStartMinutes.SelectedItem.Value), 0);
                // Each SelectedItem.Value is one of the unpadded numbers added by
                // Setup_TimeDropDowns, so the hour is 0 to 23 and the minute 0 to 59, which the
                // DateTime constructor accepts.
                GS.gs_operationEndTime = new DateTime(2003, 1, 1, Convert.ToInt32(ddEndHours.SelectedItem.Value), Convert.ToInt32(ddEndMinutes.SelectedItem.Value), 0);
            }
            else if (operation_weekday_radio.Checked)
            {
                // Weekday flags and times are stored for all seven days, including unchecked ones,
                // so their dropdown values are kept.
                GS.gs_operationLimitSunday = chkSunday.Checked;
                // Each day flag is copied directly from its checkbox.
                GS.gs_operationLimitMonday = chkMonday.Checked;
                GS.gs_operationLimitTuesday = chkTuesday.Checked;
                GS.gs_operationLimitWednesday = chkWednesday.Checked;
                GS.gs_operationLimitThursday = chkThursday.Checked;
                GS.gs_operationLimitFriday = chkFriday.Checked;
                GS.gs_operationLimitSaturday = chkSaturday.Checked;

                // Each day's start and end use the same placeholder date as the daily times, so
                // only the hour and minute differ between stored values.
                GS.gs_operationStartTimeSunday = new DateTime(2003, 1, 1, Convert.ToInt32(ddStartHoursSunday.SelectedItem.Value), Convert.ToInt32(ddStartMinutesSunday.SelectedItem.Value), 0);
                GS.gs_operationEndTimeSunday = new DateTime(2003, 1, 1, Convert.ToInt32(ddEndHoursSunday.SelectedItem.Value), Convert.ToInt32(ddEndMinutesSunday.SelectedItem.Value), 0);
                GS.gs_operationStartTimeMonday = new DateTime(2003, 1, 1, Convert.ToInt32(ddStartHoursMonday.SelectedItem.Value), Convert.ToInt32(ddStartMinutesMonday.SelectedItem.Value), 0);
                GS.gs_operationEndTimeMonday = new DateTime(2003, 1, 1, Convert.ToInt32(ddEndHoursMonday.SelectedItem.Value), Convert.ToInt32(ddEndMinutesMonday.SelectedItem.Value), 0);
                GS.gs_operationStartTimeTuesday = new DateTime(2003, 1, 1, Convert.ToInt32(ddStartHoursTuesday.SelectedItem.Value), Convert.ToInt32(ddStartMinutesTuesday.SelectedItem.Value), 0);
                GS.gs_operationEndTimeTuesday = new DateTime(2003, 1, 1, Convert.ToInt32(ddEndHoursTuesday.SelectedItem.Value), Convert.ToInt32(ddEndMinutesTuesday.SelectedItem.Value), 0);
                GS.gs_operationStartTimeWednesday = new DateTime(2003, 1, 1, Convert.ToInt32(ddStartHoursWednesday.SelectedItem.Value), Convert.ToInt32(ddStartMinutesWednesday.SelectedItem.Value), 0);
                GS.gs_operationEndTimeWednesday = new DateTime(2003, 1, 1, Convert.ToInt32(ddEndHoursWednesday.SelectedItem.Value), Convert.ToInt32(ddEndMinutesWednesday.SelectedItem.Value), 0);
                GS.gs_operationStartTimeThursday = new DateTime(2003, 1, 1, Convert.ToInt32(ddStartHoursThursday.SelectedItem.Value), Convert.ToInt32(ddStartMinutesThursday.SelectedItem.Value), 0);
                GS.gs_operationEndTimeThursday = new DateTime(2003, 1, 1, Convert.ToInt32(ddEndHoursThursday.SelectedItem.Value), Convert.ToInt32(ddEndMinutesThursday.SelectedItem.Value), 0);
                GS.gs_operationStartTimeFriday = new DateTime(2003, 1, 1, Convert.ToInt32(ddStartHoursFriday.SelectedItem.Value), Convert.ToInt32(ddStartMinutesFriday.SelectedItem.Value), 0);
                GS.gs_operationEndTimeFriday = new DateTime(2003, 1, 1, Convert.ToInt32(ddEndHoursFriday.SelectedItem.Value), Convert.ToInt32(ddEndMinutesFriday.SelectedItem.Value), 0);
                GS.gs_operationStartTimeSaturday = new DateTime(2003, 1, 1, Convert.ToInt32(ddStartHoursSaturday.SelectedItem.Value), Convert.ToInt32(ddStartMinutesSaturday.SelectedItem.Value), 0);
                GS.gs_operationEndTimeSaturday = new DateTime(2003, 1, 1, Convert.ToInt32(ddEndHoursSaturday.SelectedItem.Value), Convert.ToInt32(ddEndMinutesSaturday.SelectedItem.Value), 0);
            }
            // True is returned on every path that completes. Nothing is caught here, so an
            // exception from a conversion or constructor above reaches the caller instead.
            return true;
        }
        /// <summary>
        /// Like the other controls, it calls InitializeComponent before the base OnInit.
        /// </summary>
        override protected void OnInit(EventArgs e)
        {
            // CODEGEN: This call is required by the ASP.NET Web Form Designer.
            InitializeComponent();
            // InitializeComponent runs before the base OnInit.
            base.OnInit(e);
        }
        
        /// <summary>
        /// Empty: no event handlers are attached in code here.
        /// </summary>
        private void InitializeComponent()
        {    

        }
}
}
