using System;
using System.Web.UI.WebControls;
using Obrefen.Scheduler;

namespace Obrefen.CWW
{
	/// <summary>
	/// Schedule step of a configuration set task (the task tab, the task wizard and the apply-configuration
	/// page): run now or at a date and time, once or again every n intervals (cst_intervalType holds the
	/// scheduler's IntervalEnum, cst_interval the count), and whether the task also runs when a device is
	/// discovered (the action performance option).
	/// </summary>
	public class Devices_ConfigSets_Task_SchedulerCtrl : CWWConfigSetTaskBaseCtrl
	{
		protected RadioButton _RdoRunNow;
		protected RadioButton _RdoRunAt;
		protected TextBox _TxtStartTime;
		protected DropDownList _DdIntervalType;
		protected TextBox _TxtInterval;
		protected CheckBox _ChkOnDiscover;
		protected CustomValidator _DateValidator;

		/// <summary>Shows or hides the option to run the task when a device is discovered.</summary>
		public bool ActionPerformanceVisible
		{
			get { return _ChkOnDiscover.Visible; }
			set { _ChkOnDiscover.Visible = value; }
		}

		/// <summary>Whether the task runs now rather than at the time entered.</summary>
		public bool RunNowChecked
		{
			get { return _RdoRunNow.Checked; }
			set { _RdoRunNow.Checked = value; _RdoRunAt.Checked = !value; }
		}

		/// <summary>Checks the start time entered when the task is to run at a given time; marks the validator.</summary>
		public bool IsValidDate()
		{
			DateTime start;
			bool valid = RunNowChecked || DateTime.TryParse(_TxtStartTime.Text, out start);
			_DateValidator.IsValid = valid;
			if (!valid)
				_DateValidator.ErrorMessage = genErrorText(getString("SDE_INVALID_DATE"), CWWLib.IconType.Error);
			return valid;
		}

		/// <summary>Writes the schedule into the task kept in the session.</summary>
		public void GetValues()
		{
			int intervalType;
			int interval;
			ConfigSetTask.cst_scheduled = true;
			ConfigSetTask.ScheduledTime = RunNowChecked ? DateTime.Now : DateTime.Parse(_TxtStartTime.Text);
			ConfigSetTask.cst_intervalType = int.TryParse(_DdIntervalType.SelectedValue, out intervalType) ? intervalType : (int)IntervalEnum.Once;
			ConfigSetTask.cst_interval = int.TryParse(_TxtInterval.Text, out interval) ? interval : 0;
			if (_ChkOnDiscover.Visible)
				ConfigSetTask.cst_onDiscover = _ChkOnDiscover.Checked;
		}
	}
}
