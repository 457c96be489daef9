using System;
using System.Web.UI.WebControls;
using Obrefen.CWW.Controls;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.ConfigurationSet.Other;
using Obrefen.Gardetra.WidgetsServerControls;

namespace Obrefen.CWW
{
	public partial class Devices_ConfigSets_Other_HPDefaults_CopierDefaultsCtrl : CWWConfigSetBaseCtrl
	{
		/// <summary>
		/// Items are added on every request during Init. This runs before posted values and view
		/// state are applied, so the selected item can be restored.
		/// </summary>
		protected override void OnInit(EventArgs e)
		{
			// The base init runs first so the base control is set up before the dropdowns are
			// filled.
			base.OnInit(e);
			// fill Default Copier Output MediaSize Items
			_DdDefaultCopyOutputMediaSize.AddItem(new ListItem("SDE_AUTO", ((int)HPDefaultsBase.MediaType.AUTO).ToString()), true);
			_DdDefaultCopyOutputMediaSize.AddItem(new ListItem("SDE_EXECUTIVE1", ((int)HPDefaultsBase.MediaType.EXECUTIVE1).ToString()), true);
			_DdDefaultCopyOutputMediaSize.AddItem(new ListItem("SDE_LETTER", ((int)HPDefaultsBase.MediaType.LETTER).ToString()), true);
			_DdDefaultCopyOutputMediaSize.AddItem(new ListItem("SDE_LEGAL", ((int)HPDefaultsBase.MediaType.LEGAL).ToString()), true);
			_DdDefaultCopyOutputMediaSize.AddItem(new ListItem("SDE_A51", ((int)HPDefaultsBase.MediaType.A51).ToString()), true);
			_DdDefaultCopyOutputMediaSize.AddItem(new ListItem("SDE_A41", ((int)HPDefaultsBase.MediaType.A41).ToString()), true);
			_DdDefaultCopyOutputMediaSize.AddItem(new ListItem("SDE_JIS_B5", ((int)HPDefaultsBase.MediaType.JIS_B5).ToString()), true);
			// fill Edge To Edge Setting Items
			_DdDefaultEdgeToEdgeSetting.AddItem(new ListItem("SDE_NONE", "1"), true);
			_DdDefaultEdgeToEdgeSetting.AddItem(new ListItem("SDE_CLIP", "3"), true);
			// fill Default Number Of Sides Items
			_DdDefaultNumberOfSides.AddItem(new ListItem("SDE_1_SIDE_ORIGINAL", ((int)HPDefaultsBase.NumberOfSides.OneSideOriginalOneSideocopy).ToString()), true);
			_DdDefaultNumberOfSides.AddItem(new ListItem("SDE_1_SIDE_ORIGINAL1", ((int)HPDefaultsBase.NumberOfSides.TwoSidesOriginalOneSideocopy).ToString()), true);
			_DdDefaultNumberOfSides.AddItem(new ListItem("SDE_2_SIDE_ORIGINAL", ((int)HPDefaultsBase.NumberOfSides.OneSideOriginalTwoSideocopy).ToString()), true);
			_DdDefaultNumberOfSides.AddItem(new ListItem("SDE_2_SIDE_ORIGINAL1", ((int)HPDefaultsBase.NumberOfSides.TwoSidesOriginalTwoSideocopy).ToString()), true);
			// fill Default Original Content Items
			_DdDefaultOriginalContent.AddItem(new ListItem("SDE_TEXT", ((int)HPDefaultsBase.OriginalContent.Text).ToString()), true);
			_DdDefaultOriginalContent.AddItem(new ListItem("SDE_GRAPHIC", ((int)HPDefaultsBase.OriginalContent.Graphic).ToString()), true);
			_DdDefaultOriginalContent.AddItem(new ListItem("SDE_MIXED", ((int)HPDefaultsBase.OriginalContent.Mixed).ToString()), true);

			// Hold off
			_DdHoldOffPrintJobsDuringCopy.ControlTestValue = "0";
			// The hold-off time is registered as a dependent child of the hold-off dropdown, with
			// "0" as the test value used for that dependency.
			_DdHoldOffPrintJobsDuringCopy.DependChildCtrls.Add(_NtxtHoldOffTime);
			// The time field's own check box is hidden, so its enabled state comes only from the
			// parent dropdown.
			_NtxtHoldOffTime.HideCheckBox = true;
		}

		/// <summary>
		/// Copies each stored enabled flag and value from the config set into its control, then
		/// builds the summary list.
		/// </summary>
		public override void SetValues()
		{

			// Copy Job Auto Interrupt
			_DdCopyJobAutoInterrupt.IsEnabled = SmartConfigSet.SmartOther.HPDefaults.CopyJobAutoInterruptEnabled;
			_DdCopyJobAutoInterrupt.BoolValue = SmartConfigSet.SmartOther.HPDefaults.CopyJobAutoInterruptValue;

			// Copy Job Scan Ahead
			_DdCopyJobScanAhead.IsEnabled = SmartConfigSet.SmartOther.HPDefaults.CopyJobScanAheadEnabled;
			_DdCopyJobScanAhead.BoolValue = SmartConfigSet.SmartOther.HPDefaults.CopyJobScanAheadValue;

			// Default Copier Copies
			_NtxtDefaultCopierCopies.IsEnabled = SmartConfigSet.SmartOther.HPDefaults.DefaultCopierCopiesEnabled;
			_NtxtDefaultCopierCopies.Value = SmartConfigSet.SmartOther.HPDefaults.DefaultCopierCopiesValue.ToString();
			// Default Copy Collation
			_DdDefaultCopyCollation.IsEnabled = SmartConfigSet.SmartOther.HPDefaults.DefaultCopyCollationEnabled;
			_DdDefaultCopyCollation.BoolValue = SmartConfigSet.SmartOther.HPDefaults.DefaultCopyCollationValue;
			// Default Copy Output MediaSize
			_DdDefaultCopyOutputMediaSize.IsEnabled = SmartConfigSet.SmartOther.HPDefaults.DefaultCopyOutputMediaSizeEnabled;
			_DdDefaultCopyOutputMediaSize.Value = SmartConfigSet.SmartOther.HPDefaults.DefaultCopyOutputMediaSizeValue.ToString();
			// Default Edge To Edge Setting
			_DdDefaultEdgeToEdgeSetting.IsEnabled = SmartConfigSet.SmartOther.HPDefaults.DefaultEdgeToEdgeSettingEnabled;
			_DdDefaultEdgeToEdgeSetting.Value = SmartConfigSet.SmartOther.HPDefaults.DefaultEdgeToEdgeSettingValue.ToString();
			// Default Number Of Sides
			_DdDefaultNumberOfSides.IsEnabled = SmartConfigSet.SmartOther.HPDefaults.DefaultNumberSidesEnabled;
			_DdDefaultNumberOfSides.Value = SmartConfigSet.SmartOther.HPDefaults.DefaultNumberSidesValue.ToString();
			// Default Original Content
			_DdDefaultOriginalContent.IsEnabled = SmartConfigSet.SmartOther.HPDefaults.DefaultOriginalContentEnabled;
			_DdDefaultOriginalContent.Value = SmartConfigSet.SmartOther.HPDefaults.DefaultOriginalContentValue.ToString();

			// Hold Off
			_DdHoldOffPrintJobsDuringCopy.IsEnabled = SmartConfigSet.SmartOther.HPDefaults.HoldOffPrintJobsDuringCopyEnabled;
			_DdHoldOffPrintJobsDuringCopy.BoolValue = SmartConfigSet.SmartOther.HPDefaults.HoldOffPrintJobsDuringCopyValue;

			// Hold Off Time
			if (ModeType == ModeType.ConfigSetEdit)
			{
				// In edit mode the hold-off time is editable only while the hold-off dropdown is
				// both enabled and set to yes. In other modes it mirrors the stored enabled flag
				// instead.
				_NtxtHoldOffTime.IsEnabled =  _DdHoldOffPrintJobsDuringCopy.IsEnabled && _DdHoldOffPrintJobsDuringCopy.BoolValue;
			}
			else
			{
				_NtxtHoldOffTime.IsEnabled = SmartConfigSet.SmartOther.HPDefaults.HoldOffTimeEnabled;
			}

			_NtxtHoldOffTime.Value = SmartConfigSet.SmartOther.HPDefaults.HoldOffTimeValue.ToString();

			// Interrupt Copy Jobs
			_DdInterruptCopyJobs.IsEnabled = SmartConfigSet.SmartOther.HPDefaults.InterruptCopyJobsEnabled;
			_DdInterruptCopyJobs.BoolValue = SmartConfigSet.SmartOther.HPDefaults.InterruptCopyJobsValue;

			//ResetCopySendTimeout
			_NtxtResetCopySendTimeout.IsEnabled = SmartConfigSet.SmartOther.HPDefaults.ResetCopySendTimeoutEnabled;
			_NtxtResetCopySendTimeout.Value = SmartConfigSet.SmartOther.HPDefaults.ResetCopySendTimeoutValue.ToString();

			//ResetCopyTimeout
			_NtxtResetCopyTimeout.IsEnabled = SmartConfigSet.SmartOther.HPDefaults.ResetCopyTimeoutEnabled;
			_NtxtResetCopyTimeout.Value = SmartConfigSet.SmartOther.HPDefaults.ResetCopyTimeoutValue.ToString();

			// add all controls to summary
            AddToSummaryCollection(_DdCopyJobAutoInterrupt);
            AddToSummaryCollection(_DdCopyJobScanAhead);
            AddToSummaryCollection(_NtxtDefaultCopierCopies);
            AddToSummaryCollection(_DdDefaultCopyCollation);
            AddToSummaryCollection(_DdDefaultCopyOutputMediaSize);
            AddToSummaryCollection(_DdDefaultEdgeToEdgeSetting);
            AddToSummaryCollection(_DdDefaultNumberOfSides);
            AddToSummaryCollection(_DdDefaultOriginalContent);
            AddToSummaryCollection(_DdHoldOffPrintJobsDuringCopy);

			// The hold-off time appears in the summary only when hold-off is set to "1". Otherwise
			// it is removed, so a time entered earlier is not listed after hold-off is turned off.
			if (_DdHoldOffPrintJobsDuringCopy.YesNoDropDownList.SelectedValue == "1")
			{
                AddToSummaryCollection(_NtxtHoldOffTime, true, "", _DdHoldOffPrintJobsDuringCopy);
			}
			else
			{
				RemoveFromSummaryCollection(_NtxtHoldOffTime);
			}

            AddToSummaryCollection(_DdInterruptCopyJobs);
            AddToSummaryCollection(_NtxtResetCopySendTimeout);
            AddToSummaryCollection(_NtxtResetCopyTimeout);            

			// Called last, after every control is filled and the summary is built.
			base.SetValues();
		}

		/// <summary>
		/// Rebuilds the same summary list as SetValues, passing false, then writes each control's
		/// enabled flag and value back to the config set.
		/// </summary>
		public override void GetValues()
		{
            // add all controls to summary
            AddToSummaryCollection(_DdCopyJobAutoInterrupt, false);
            AddToSummaryCollection(_DdCopyJobScanAhead, false);
            AddToSummaryCollection(_NtxtDefaultCopierCopies, false);
            AddToSummaryCollection(_DdDefaultCopyCollation, false);
            AddToSummaryCollection(_DdDefaultCopyOutputMediaSize, false);
            AddToSummaryCollection(_DdDefaultEdgeToEdgeSetting, false);
            AddToSummaryCollection(_DdDefaultNumberOfSides, false);
            AddToSummaryCollection(_DdDefaultOriginalContent, false);
            AddToSummaryCollection(_DdHoldOffPrintJobsDuringCopy, false);

			// This must match the summary branch in SetValues, or the summary lists differ between
			// loading and saving.
			if (_DdHoldOffPrintJobsDuringCopy.YesNoDropDownList.SelectedValue == "1")
			{
				AddToSummaryCollection(_NtxtHoldOffTime, false, "", _DdHoldOffPrintJobsDuringCopy);
			}
			else
			{
				RemoveFromSummaryCollection(_NtxtHoldOffTime);
			}

            AddToSummaryCollection(_DdInterruptCopyJobs, false);
            AddToSummaryCollection(_NtxtResetCopySendTimeout, false);
            AddToSummaryCollection(_NtxtResetCopyTimeout, false);            

			// Copy Job Auto Interrupt
			SmartConfigSet.SmartOther.HPDefaults.CopyJobAutoInterruptEnabled = _DdCopyJobAutoInterrupt.IsEnabled;
			// Boolean values are always written, whether or not the control is enabled.
			SmartConfigSet.SmartOther.HPDefaults.CopyJobAutoInterruptValue = _DdCopyJobAutoInterrupt.BoolValue;

			// Copy Job Scan Ahead
			SmartConfigSet.SmartOther.HPDefaults.CopyJobScanAheadEnabled = _DdCopyJobScanAhead.IsEnabled;
			SmartConfigSet.SmartOther.HPDefaults.CopyJobScanAheadValue = _DdCopyJobScanAhead.BoolValue;

			// Default Copier Copies
			SmartConfigSet.SmartOther.HPDefaults.DefaultCopierCopiesEnabled = _NtxtDefaultCopierCopies.IsEnabled;
			// The copies value is parsed even when the field is disabled. int.Parse throws on
			// empty or non-numeric text, so this field must always hold an integer.
			SmartConfigSet.SmartOther.HPDefaults.DefaultCopierCopiesValue = int.Parse(_NtxtDefaultCopierCopies.Value);

			// Default Copy Collation 
			SmartConfigSet.SmartOther.HPDefaults.DefaultCopyCollationEnabled = _DdDefaultCopyCollation.IsEnabled;
			SmartConfigSet.SmartOther.HPDefaults.DefaultCopyCollationValue = _DdDefaultCopyCollation.BoolValue;

			SmartConfigSet.SmartOther.HPDefaults.DefaultCopyOutputMediaSizeEnabled = _DdDefaultCopyOutputMediaSize.IsEnabled;
			// The stored value is replaced only when the field is enabled. A disabled field leaves
			// the config set's previous value untouched, while its enabled flag is still saved as
			// false.
			if (_DdDefaultCopyOutputMediaSize.IsEnabled)
			{
				SmartConfigSet.SmartOther.HPDefaults.DefaultCopyOutputMediaSizeValue = int.Parse(_DdDefaultCopyOutputMediaSize.Value);
			}

			SmartConfigSet.SmartOther.HPDefaults.DefaultEdgeToEdgeSettingEnabled = _DdDefaultEdgeToEdgeSetting.IsEnabled;
			if (_DdDefaultEdgeToEdgeSetting.IsEnabled)
			{
				SmartConfigSet.SmartOther.HPDefaults.DefaultEdgeToEdgeSettingValue = int.Parse(_DdDefaultEdgeToEdgeSetting.Value);
			}
					
			SmartConfigSet.SmartOther.HPDefaults.DefaultNumberSidesEnabled = _DdDefaultNumberOfSides.IsEnabled;
			if (_DdDefaultNumberOfSides.IsEnabled)
			{
				SmartConfigSet.SmartOther.HPDefaults.DefaultNumberSidesValue = int.Parse(_DdDefaultNumberOfSides.Value);
			}

			// Default Original Content
			SmartConfigSet.SmartOther.HPDefaults.DefaultOriginalContentEnabled = _DdDefaultOriginalContent.IsEnabled;
			if (_DdDefaultOriginalContent.IsEnabled)
			{
				SmartConfigSet.SmartOther.HPDefaults.DefaultOriginalContentValue = int.Parse(_DdDefaultOriginalContent.Value);
			}

			// Hold Off
			SmartConfigSet.SmartOther.HPDefaults.HoldOffPrintJobsDuringCopyEnabled = _DdHoldOffPrintJobsDuringCopy.IsEnabled;
			if (_DdHoldOffPrintJobsDuringCopy.IsEnabled)
			{
				SmartConfigSet.SmartOther.HPDefaults.HoldOffPrintJobsDuringCopyValue = _DdHoldOffPrintJobsDuringCopy.BoolValue;
			}

			// Hold Off Time
			SmartConfigSet.SmartOther.HPDefaults.HoldOffTimeEnabled = _NtxtHoldOffTime.IsEnabled;
			// The time is saved only while enabled. In edit mode that follows the hold-off
			// dropdown, so turning hold-off off keeps the old stored time.
			if (_NtxtHoldOffTime.IsEnabled)
			{
				SmartConfigSet.SmartOther.HPDefaults.HoldOffTimeValue = int.Parse(_NtxtHoldOffTime.Value);
			}

			// Interrupt Copy Jobs
			SmartConfigSet.SmartOther.HPDefaults.InterruptCopyJobsEnabled = _DdInterruptCopyJobs.IsEnabled;
			SmartConfigSet.SmartOther.HPDefaults.InterruptCopyJobsValue = _DdInterruptCopyJobs.BoolValue;

			// ResetCopySendTimeout
			SmartConfigSet.SmartOther.HPDefaults.ResetCopySendTimeoutEnabled = _NtxtResetCopySendTimeout.IsEnabled;
			if (_NtxtResetCopySendTimeout.IsEnabled)
			{
				SmartConfigSet.SmartOther.HPDefaults.ResetCopySendTimeoutValue = int.Parse(_NtxtResetCopySendTimeout.Value);
			}

			// ResetCopyTimeout
			SmartConfigSet.SmartOther.HPDefaults.ResetCopyTimeoutEnabled = _NtxtResetCopyTimeout.IsEnabled;
			if (_NtxtResetCopyTimeout.IsEnabled)
			{
				SmartConfigSet.SmartOther.HPDefaults.ResetCopyTimeoutValue = int.Parse(_NtxtResetCopyTimeout.Value);
			}

			// Called after all values are written back.
			base.GetValues();
		}

		/// <summary>
		/// Returns whether applying the config set reported errors.
		/// </summary>
		public override bool HasErrors()
		{
            // Apply results are recorded before the base check runs, so the base check sees the
            // latest results.
            SetResults(SmartConfigSet.SmartOther.HPDefaults.ConfigSetApplyResult); 
			return base.HasErrors();
		}

	}
}
