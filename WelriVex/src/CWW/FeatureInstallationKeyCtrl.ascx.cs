using Obrefen.CWW.CWWLib.ConfigurationSet;
using Obrefen.CWW.CWWLib.ConfigurationSet.Default;
using Obrefen.CWW.Controls;
using Obrefen.CWW.Discovery.ConfigSet;
using Obrefen.Gardetra.WidgetsServerControls;
using System;
using System.Web.UI.WebControls;

namespace Obrefen.CWW
{
    public partial class Devices_ConfigSets_Default_FeatureInstallationKeyCtrl : CWWConfigSetBaseCtrl
    {
        #region Variables Declaration

        #endregion
        
        #region Privates
        /// <summary>
        /// Reflects the item control's current state, not the stored AllowPrintFileUpdateEnabled.
        /// </summary>
        public bool AllowPrintFileUpdateEnabled
        {
            get { return _allowprintfileupdate.IsEnabled; }
        }

		/// <summary>
		/// Picks the visible table and preselects the radio and label from the stored setting.
		/// SmartConfigSet must be set when this runs.
		/// </summary>
		private void loadIntialSetup()
		{
			if (ModeType == ModeType.DeviceProperties)
			{
				_tblallowprintfileupdateValues.Visible = false;
				_tblallowprintfileupdateView.Visible = true;
			}
			else if (ModeType == ModeType.DeviceEdit)
			{
				_tblallowprintfileupdateValues.Visible = true;
				_tblallowprintfileupdateView.Visible = false;
			}
			else
			{
				_tblallowprintfileupdateValues.Visible = true;
				_tblallowprintfileupdateView.Visible = false;
			}

			// 1 means enabled and 2 disabled, and any other value selects Disabled with the
			// invalid label. When the setting is off, the radios and label are left untouched.
			if (SmartConfigSet.SmartDefault.FeatureInstallation.AllowPrintFileUpdateEnabled)
			{
				if (SmartConfigSet.SmartDefault.FeatureInstallation.AllowPrintFileUpdateValue == 1)
				{
					_rdoEnabled.Checked = true;
					_lblValue.Text = LangObject.getString(LangID, "SDE_ENABLED");
				}
				else if (SmartConfigSet.SmartDefault.FeatureInstallation.AllowPrintFileUpdateValue == 2)
				{
					_rdoDisabled.Checked = true;
					_lblValue.Text = LangObject.getString(LangID, "SDE_DISABLED");
				}
				else
				{
					_rdoDisabled.Checked = true;
					_lblValue.Text = LangObject.getString(LangID, "SDE_INVALID");
				}
			}
		}
        #endregion

        #region Events
        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            // The radio table is always attached; the view table is attached only for printers.
            _allowprintfileupdate.AddCtrlToCustomControl(_tblallowprintfileupdateValues);

            if (IsPrinter)
            {
                _allowprintfileupdate.AddCtrlToCustomControl(_tblallowprintfileupdateView);
            }

			loadIntialSetup();
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
        }
        #endregion

        #region Etc
        public override void SetValues()
        {
            if (SmartConfigSet != null)
            {
                _allowprintfileupdate.IsEnabled = SmartConfigSet.SmartDefault.FeatureInstallation.AllowPrintFileUpdateEnabled;
                // Same mapping as the initial setup, but applied even when the setting is off.
                if (SmartConfigSet.SmartDefault.FeatureInstallation.AllowPrintFileUpdateValue == 1)
                {
                    _rdoEnabled.Checked = true;
                    _lblValue.Text = LangObject.getString(LangID, "SDE_ENABLED");
                }
                else if (SmartConfigSet.SmartDefault.FeatureInstallation.AllowPrintFileUpdateValue == 2)
                {
                    _rdoDisabled.Checked = true;
                    _lblValue.Text = LangObject.getString(LangID, "SDE_DISABLED");
                }
                else
                {
					_rdoDisabled.Checked = true;
                    _lblValue.Text = LangObject.getString(LangID, "SDE_INVALID");
                }

				// Only an enabled setting gets a summary entry, worded from the chosen radio's
				// label; otherwise any entry is removed.
				if (_allowprintfileupdate.IsEnabled && _rdoEnabled.Checked)
				{
					AddToSummaryCollection(_allowprintfileupdate, true, Obrefen.CWW.CWWLib.Common.GetString(_lblEnabled.Text), _allowprintfileupdate, "", false);
				}
				else if (_allowprintfileupdate.IsEnabled && _rdoDisabled.Checked)
				{
					AddToSummaryCollection(_allowprintfileupdate, true, Obrefen.CWW.CWWLib.Common.GetString(_lblDisabled.Text), _allowprintfileupdate, "", false);
				}
				else
				{
					RemoveFromSummaryCollection(_allowprintfileupdate);
				}
            }
            base.SetValues();
        }

        public override void GetValues()
        {
			if (_allowprintfileupdate.IsEnabled && _rdoEnabled.Checked)
			{
				AddToSummaryCollection(_allowprintfileupdate, false, Obrefen.CWW.CWWLib.Common.GetString(_lblEnabled.Text), _allowprintfileupdate, "", false);
			}
			else if (_allowprintfileupdate.IsEnabled && _rdoDisabled.Checked)
			{
				AddToSummaryCollection(_allowprintfileupdate, false, Obrefen.CWW.CWWLib.Common.GetString(_lblDisabled.Text), _allowprintfileupdate, "", false);
			}
			else
			{
				RemoveFromSummaryCollection(_allowprintfileupdate);
			}

            if (SmartConfigSet != null)
            {
                SmartConfigSet.SmartDefault.FeatureInstallation.AllowPrintFileUpdateEnabled = _allowprintfileupdate.IsEnabled;
                // Anything but the Enabled radio saves as 2, so a stored value such as 0, shown as
                // invalid, becomes 2 after a save. The value is written even while the setting is
                // off.
                if (_rdoEnabled.Checked)
                {
                    SmartConfigSet.SmartDefault.FeatureInstallation.AllowPrintFileUpdateValue = 1;
                }
                else
                {
                    SmartConfigSet.SmartDefault.FeatureInstallation.AllowPrintFileUpdateValue = 2;
                }
            }
            base.GetValues();
        }
        #endregion
        public override Boolean HasErrors()
        {
            SetResults(SmartConfigSet.SmartDefault.FeatureInstallation.ConfigSetApplyResult);
            // Errors for PrintFileUpdateOpt are checked only while the setting is enabled.
            if (_allowprintfileupdate.IsEnabled)
            {
                _allowprintfileupdate.CheckForError(SmartConfigSet.SmartDefault.FeatureInstallation.ConfigSetApplyResult.FindByDeviceProperty(DeviceProperty.PrintFileUpdateOpt));
            }
            return base.HasErrors();
        }
    }
}
