using System;
using System.Text;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.ConfigurationSet.Default;

namespace Obrefen.CWW
{
	public partial class Devices_ConfigSets_Default_EnergySaveSchedCtrl : CWWConfigSetBaseCtrl
	{
		private bool _showHeader;
		public bool ShowHeader
		{
			get { return _showHeader; }
			set { _showHeader = value; }
		}

		private string _DayOfWeek;
		public string DayOfWeek
		{
			get { return _DayOfWeek; }
			set { _DayOfWeek = value; }
		}

		private int _day;
		public int Day
		{
			get { return _day; }
			set { _day = value; }
		}

		private int _Scheduled;
		public int ScheduleBasedOn
		{
			get { return _Scheduled; }
			set { _Scheduled = value; }
		}

		private int _warmUpTime;
		public int WarmUpTime
		{
			get { return _warmUpTime; }
			set { _warmUpTime = value; }
		}

		private int _energySaverTime;
		public int EnergySaverTime
		{
			get { return _energySaverTime; }
			set { _energySaverTime = value; }
		}

		private EnergySaverSchedule _Schedule;

		protected override void OnInit(EventArgs e)
		{
			base.OnInit (e);

            if (this.DayOfWeek != null)
            {
                _LblDayOfWeek.Text = getString(this.DayOfWeek);
            }

			// The list items are added in OnInit so they exist before SetValues picks the saved
			// selections.
			_HeaderRow.Visible = this.ShowHeader;
			SetupControls();
		}

		public override void SetValues()
		{
            LoadSchedule();
			if (_Schedule != null)
			{
				_DdSchedBased.SelectedValue = _Schedule.SchedBasedOn.ToString();
				_DdWarmUp.SelectedValue = _Schedule.WarmUpTime.ToString();
				_DdEnergy.SelectedValue = _Schedule.EnergySaveTime.ToString();
				// Value 1 means time-based; the hour lists are enabled only then, matching the
				// browser script.
				_DdWarmUp.Enabled = _Schedule.SchedBasedOn == 1;
				_DdEnergy.Enabled = _Schedule.SchedBasedOn == 1;
			}
			base.SetValues ();
		}

		public override void GetValues()
		{
            LoadSchedule();
            // LoadSchedule runs again here so that a day with no entry yet gets one in the shared
            // list before the posted values are written into it.
            _Schedule.SchedBasedOn = Int32.Parse(_DdSchedBased.SelectedValue);
            _Schedule.WarmUpTime = Int32.Parse(_DdWarmUp.SelectedValue);
            _Schedule.EnergySaveTime = Int32.Parse(_DdEnergy.SelectedValue);
			_Schedule.Day = this.Day;
			base.GetValues();
		}

        private void LoadSchedule()
        {
            // find schedule or create new one.
            if (SmartConfigSet.SmartDefault.EnergySaver.ScheduleList.Count > 0)
                _Schedule = SmartConfigSet.SmartDefault.EnergySaver.ScheduleList.Find(delegate(EnergySaverSchedule result) { return result.Day == this.Day; });

            // A new entry takes its starting values from the control's properties and is added to
            // the shared schedule list at once, so later calls for the same Day find it instead of
            // creating a second one.
            if (_Schedule == null)
            {
                _Schedule = new EnergySaverSchedule();
                _Schedule.EnergySaverSchedID = System.Guid.NewGuid();
                _Schedule.Day = this.Day;
                _Schedule.SchedBasedOn = this.ScheduleBasedOn;
                _Schedule.WarmUpTime = this.WarmUpTime;
                _Schedule.EnergySaveTime = this.EnergySaverTime;
                _Schedule.EnergySaverID = SmartConfigSet.SmartDefault.EnergySaver.EnergySaverID;
                SmartConfigSet.SmartDefault.EnergySaver.ScheduleList.Add(_Schedule);
            }
        }

		private void SetupControls()
		{
			if (base.ModeType == Obrefen.CWW.Controls.ModeType.DeviceProperties)
			{
				_DdSchedBased.IsDisplayMode = true;
				_DdWarmUp.IsDisplayMode = true;
				_DdEnergy.IsDisplayMode = true;
			}

			// The texts are string keys that OnPreRender translates; the values 0 and 1 are what
			// SchedBasedOn stores.
			this._DdSchedBased.Items.Add(new ListItem("SDE_ACTIVITY", "0"));
			this._DdSchedBased.Items.Add(new ListItem("SDE_TIME", "1"));


			// Hours 0 to 23 on both lists; each item's value is the bare hour, so 7 shows as
			// "7:00" and is stored as 7.
			for (int i = 0; i < 24; i++)
			{
				this._DdWarmUp.Items.Add(new ListItem(i.ToString() + ":00", i.ToString()));
				this._DdEnergy.Items.Add(new ListItem(i.ToString() + ":00", i.ToString()));
			}
		}


		protected override void OnPreRender(EventArgs e)
		{
			this.SetStringTranslation(_DdSchedBased.Items);
			base.OnPreRender(e);

			// The function name carries ClientID so several day controls on one page each register
			// and call their own script.
			ScriptManager.RegisterClientScriptBlock(this, typeof(string),
				"SetDisplay" + this.ClientID, GetSetDisplayScript(), false);

			_DdSchedBased.Attributes.Add("Onchange", "SetDisplay" + this.ClientID + "(this);");
		}

		// Client Script to handle the disable/enable drop lists based on the schedule selected
		private string GetSetDisplayScript()
		{
			StringBuilder builder = new StringBuilder();

			builder.AppendLine("<script type=\"text/javascript\" language=\"javascript\">");
			builder.AppendLine("function SetDisplay" + this.ClientID + "(ctrl)");
			builder.AppendLine("{");
			builder.AppendLine("     var index  = ctrl.selectedIndex;");
			builder.AppendLine("     var SelValue = ctrl.options[index].value;");
			// The variable is true for the activity schedule ('0'), and it is used as the disabled
			// flag, so the hour lists are enabled only for time-based ('1').
			builder.AppendLine("     var enabled = (SelValue == '0');");
			builder.AppendLine(string.Empty);
			builder.AppendLine("     document.getElementById('" + _DdEnergy.ClientID + "').disabled = enabled;");
			builder.AppendLine("     document.getElementById('" + _DdWarmUp.ClientID + "').disabled = enabled;");
			builder.AppendLine("}");
			builder.AppendLine("</script>");

			return builder.ToString();
		}

		#region Show Device Script

		// Client Script to handle the disable/enable drop lists based on the schedule selected to allow show device implementation
		public string GetScheduleDisplayScript()
		{
			StringBuilder builder = new StringBuilder();

			// The schedule list is enabled first, then the hour lists follow its current selection
			// the same way SetDisplay does.
			builder.AppendLine("     document.getElementById('" + _DdSchedBased.ClientID + "').disabled = false;");
			builder.AppendLine("     var ctrl = document.getElementById('" + _DdSchedBased.ClientID + "')");
			builder.AppendLine("     var selValue = ctrl.options[ctrl.selectedIndex].value;");
			builder.AppendLine("     var enabled = (selValue == '0');");
			builder.AppendLine("     document.getElementById('" + _DdEnergy.ClientID + "').disabled = enabled;");
			builder.AppendLine("     document.getElementById('" + _DdWarmUp.ClientID + "').disabled = enabled;");

			return builder.ToString();
		}


		#endregion
	}
}
