using System;
using System.Data;
using System.Globalization;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.SqlTypes;
using Obrefen.Gardetra.WidgetsServerControls;
using StringLocalizer = MimeZo.Internationalization.StringLocalizer;

namespace Obrefen.VELVELIN
{
	/// <summary>
	/// Edit control for one configuration task; SetValues copies the task into the controls and
	/// GetValues copies them back, each then calling the base class.
	/// </summary>
	public class Devices_ConfigSets_Task_DetailCtrl : CWW.CWWConfigSetTaskBaseCtrl
	{

        #region Controls

        protected BoundBox _StatusBox;
        protected BoundBox_Head _StatusHead;
        protected BoundBox_Body _StatusBody;
        protected System.Web.UI.WebControls.Table StatusTable;
        protected StyledLabel lblTaskStatus;
        protected System.Web.UI.WebControls.Table StatusActionTable;
        protected StyledImage _ImgStatusIcon;
        protected StyledLabel _LblStatusAction;
        protected StyledButton _BtnStatusAction;
        protected StyledLabel StyledLabel1;
        protected StyledLabel _LblLastStartDate;
        protected StyledLabel StyledLabel2;
        protected StyledLabel _LblLastEndDate;
        protected StyledLabel StyledLabel3;
        protected StyledLabel _LblLastStatus;
        protected StyledLabel StyledLabel4;
        protected StyledLabel _LblNextScheduled;
        protected BoundBox _Identity;
        protected BoundBox_Head BoundBox_Head2;
        protected BoundBox_Body BoundBox_Body2;
        protected System.Web.UI.WebControls.Table Table1;
        protected Obrefen.CWW.Controls.ConfigSetItemCtrl _DdEnabled;
        protected Obrefen.CWW.Controls.ConfigSetItemCtrl _TxtTaskName;
        protected Obrefen.CWW.Controls.ConfigSetItemCtrl _TxtDescription;
        protected BoundBox BoundBox3;
        protected BoundBox_Head BoundBox_Head3;
        protected BoundBox_Body BoundBox_Body3;
        protected System.Web.UI.WebControls.Table Table2;
        protected System.Web.UI.WebControls.Table Table3;
        protected StyledLabel labTaskName;
        protected System.Web.UI.WebControls.TextBox txtTaskName;
        protected System.Web.UI.WebControls.DropDownList _DdConfigSet;
        protected System.Web.UI.WebControls.CheckBox chk_IgnoreNonCompliantSettings;
        protected StyledLabel StyledLabel15;
        protected System.Web.UI.WebControls.RadioButton rad_Action_Check;
        protected StyledLabel StyledLabel9;
        protected StyledLabel StyledLabel10;
        protected System.Web.UI.WebControls.RadioButton rad_Action_Check_Apply;
        protected StyledLabel StyledLabel8;
        protected StyledLabel StyledLabel12;
        protected System.Web.UI.WebControls.RadioButton rad_ResetPrinters;
        protected StyledLabel StyledLabel13;
        protected StyledLabel StyledLabel14;
        protected System.Web.UI.WebControls.TableRow Tablerow1;
        protected StyledLabel Styledlabel6;
        protected System.Web.UI.WebControls.CheckBox chk_Reboot;
        protected StyledLabel StyledLabel7;

        #endregion

        #region Private Members

        private CWW.DisplayMode _DisplayMode = CWW.DisplayMode.Default;

        #endregion

        #region Public Properties

        /// <summary>
        /// Sets and Gets the display mode of the control
        /// </summary>
        public CWW.DisplayMode DisplayMode
        {
            get { return _DisplayMode; }
            set { _DisplayMode = value; }
        }

        #endregion

        #region Event Handlers

        protected override void OnInit(System.EventArgs e)
        {
            base.OnInit(e);

            // Hide the Status box button field and fields that are not functional yet (task runs in GUI space for now)
            _BtnStatusAction.Visible = false;
            StyledLabel3.Visible = false;
            _LblLastStatus.Visible = false;

            // In read mode the enabled dropdown runs the client script EnabledOptions both on its
            // checkbox and on change, passing its own client id.
            if (_DisplayMode == CWW.DisplayMode.Default)
            {
                _DdEnabled.ChkEnabledClientScript = "EnabledOptions('" + _DdEnabled.ControlID + "');";
                _DdEnabled.AddControlAttrib("OnChange", "EnabledOptions('" + _DdEnabled.ControlID + "');");
            }
        }

        // Add the Config Sets items to pick from to the drop down and set the initial selection
        protected override void OnPreRender(System.EventArgs e)
        {

            // Fills the list only when it is empty, so items kept from an earlier request are not
            // added a second time.
            if (this._DdConfigSet.Items.Count == 0)
            {
                foreach (DataRow dr in Obrefen.CWW.CWWLib.ConfigurationSet.ConfigurationSetDB.GetList(GS.Dsn).Rows)
                {
                    // Rows whose ConfigsetType is not "1" keep their stored name; type "1" names
                    // go through the localizer.
                    if (SanitizerCenter.GetSafeHtmlFragment(Convert.ToString(dr["ConfigsetType"])) != "1")
                    {
                        this._DdConfigSet.Items.Add(new ListItem(SanitizerCenter.GetSafeHtmlFragment(dr["cs_Name"].ToString()), SanitizerCenter.GetSafeHtmlFragment(dr["cs_configsetID"].ToString())));
                    }
                    else if (SanitizerCenter.GetSafeHtmlFragment(dr["cs_configsetID"].ToString()).Contains("Copy of ") && (SanitizerCenter.GetSafeHtmlFragment(dr["cs_configsetID"].ToString()).Contains("SDE_")))
                    {
                        this._DdConfigSet.Items.Add(new ListItem("Copy of "+ SanitizerCenter.GetSafeHtmlFragment(StringLocalizer.getString(dr["cs_Name"].ToString(), 0)), SanitizerCenter.GetSafeHtmlFragment(dr["cs_configsetID"].ToString())));
                    }
                    else
                    {
                        this._DdConfigSet.Items.Add(new ListItem(SanitizerCenter.GetSafeHtmlFragment(StringLocalizer.getString(dr["cs_Name"].ToString(), 0)), SanitizerCenter.GetSafeHtmlFragment(dr["cs_configsetID"].ToString())));
                    }
                }
            }

            // The list is filled before the base pre-render runs, so the base sees the items.
            base.OnPreRender(e);

            // With no config sets at all, only a reset can run: reset is forced and the other two
            // actions are disabled, whatever SetValues chose.
            if (Obrefen.CWW.CWWLib.ConfigurationSet.ConfigSetManager.GetNumConfigSets() == 0)
            {
                rad_ResetPrinters.Checked = true;
                rad_Action_Check.Checked = false;
                rad_Action_Check_Apply.Checked = false;
                // The startup key is built from ClientID, so each instance of the control on a
                // page registers its own script.
                ScriptManager.RegisterStartupScript(this, this.GetType(), this.ClientID + "_startup", "EnableDisableRebootCheck()", true);
                rad_Action_Check.Enabled = false;
                rad_Action_Check_Apply.Enabled = false;
                // The default name is a localized label plus the current time, fixed to the
                // invariant culture, e.g. "label 03/07/2024 14:05:09".
                txtTaskName.Text = getString("SDE_RESET_DEVICES1") + " " + System.DateTime.Now.ToString(@"MM/dd/yyyy HH:mm:ss", CultureInfo.InvariantCulture);
            }  
        }

        #endregion

        #region Implementation

        /// <summary>
        /// The editable identity box and the plain name textbox are shown one at a time; setting
        /// true hides the textbox and its label.
        /// </summary>
        public bool IdentityVisible
        {
            set 
            {
                _Identity.Visible = value;
                txtTaskName.Visible = !value;
                labTaskName.Visible = !value;
            }
        }

        public override void SetValues()
        {
            // Status is shown only for a task with a positive id, so a new task (id 0 or less) has
            // no status box.
            _StatusBox.Visible = (ConfigSetTask.cst_id > 0);
            if (_StatusBox.Visible)
            {
                _ImgStatusIcon.ImageName = ConfigSetTask.StatusIcon;
                _LblStatusAction.Text = getString(ConfigSetTask.StatusStringEnum);
                // SqlDateTime.MinValue (1 Jan 1753) marks an unset time; the label is then left as
                // it was.
                if (ConfigSetTask.StartTime != System.Data.SqlTypes.SqlDateTime.MinValue.Value)
                    _LblLastStartDate.Text = ConfigSetTask.StartTime.ToString("ddd, dd MMM yyyy HH':'mm':'ss");

                if (ConfigSetTask.EndTime != System.Data.SqlTypes.SqlDateTime.MinValue.Value)
                    _LblLastEndDate.Text = ConfigSetTask.EndTime.ToString("ddd, dd MMM yyyy HH':'mm':'ss");

                if (ConfigSetTask.ScheduledTime != System.Data.SqlTypes.SqlDateTime.MinValue.Value)
                    _LblNextScheduled.Text = ConfigSetTask.ScheduledTime.ToString("ddd, dd MMM yyyy HH':'mm':'ss");
            }
            _DdEnabled.BoolValue = ConfigSetTask.cst_enabled;
            _TxtTaskName.Value = ConfigSetTask.cst_name;
            _TxtDescription.Value = ConfigSetTask.cst_description;

            // A reset task (type 4) never preselects a config set, because GetValues can give it a
            // placeholder set that is not in the list.
            if (ConfigSetTask.cst_configSetID > 0 && ConfigSetTask.cst_type != 4)
            {
                // Setting SelectedValue to a value that is not in the list makes ASP.NET throw
                // when the page renders.
                _DdConfigSet.SelectedValue = ConfigSetTask.cst_configSetID.ToString();
            }

            // When apply-only tasks are not allowed, type 2 is shown as check-and-apply (3); the
            // task object itself is changed.
            if (!new Obrefen.CWW.CWWLib.GlobalSettings().gs_AllowApplyOnlyConfigTasks && ConfigSetTask.cst_type == 2)
            {
                ConfigSetTask.cst_type = 3;             
            }
            
            switch (ConfigSetTask.cst_type)
            {
                case 1:
                    rad_Action_Check.Checked = true;
                    txtTaskName.Text = getString("SDE_AUDIT_CHECK") + " " + System.DateTime.Now.ToString(@"MM/dd/yyyy HH:mm:ss", CultureInfo.InvariantCulture);
                    break;
                case 3:
                    rad_Action_Check_Apply.Checked = true;
                    txtTaskName.Text = getString("SDE_AUDIT_CHECK_APPLY") + " " + System.DateTime.Now.ToString(@"MM/dd/yyyy HH:mm:ss", CultureInfo.InvariantCulture);
                    break;
                case 4:
                    rad_ResetPrinters.Checked = true;
                    txtTaskName.Text = getString("SDE_RESET_DEVICES1") + " " + System.DateTime.Now.ToString(@"MM/dd/yyyy HH:mm:ss", CultureInfo.InvariantCulture);
                    break;
                // Any other type is shown as check-and-apply; the time in its name uses dashes,
                // unlike the other branches.
                default:
                    rad_Action_Check_Apply.Checked = true;
                    txtTaskName.Text = getString("SDE_AUDIT_CHECK_APPLY") + " " + System.DateTime.Now.ToString(@"MM-dd-yyyy HH:mm:ss", CultureInfo.InvariantCulture);
                    break;
            }

            chk_Reboot.Checked = ConfigSetTask.cst_rebootable;
            chk_IgnoreNonCompliantSettings.Checked = ConfigSetTask.cst_ignoreNonCompliantSettings;
            base.SetValues();
        }
        /// <summary>
        /// Copies the control values back into the task before the base class saves it.
        /// </summary>
        public override void GetValues()
        {

            // Replace tabs with single spaces, then collapse runs of three spaces to one.
            string TrimmedName = this._TxtTaskName.Value.Replace("\t", " ");
            // IndexOf > 0 stops the loop when the first match is at index 0, so spaces at the
            // start can remain; each pass turns three spaces into one.
            while (TrimmedName.IndexOf("   ") > 0)
                TrimmedName = TrimmedName.Replace("   ", " ");

            this._TxtTaskName.Value = TrimmedName;

            ConfigSetTask.cst_enabled = _DdEnabled.BoolValue;
            ConfigSetTask.cst_name = _TxtTaskName.Value;
            ConfigSetTask.cst_description = _TxtDescription.Value;

            // An empty name falls back to the generated textbox name, which is used for both the
            // name and the description.
            if (string.IsNullOrEmpty(_TxtTaskName.Value))
            {
                ConfigSetTask.cst_name = txtTaskName.Text;
                ConfigSetTask.cst_description = txtTaskName.Text;
            }
            
            if (rad_ResetPrinters.Checked)
            {
                // A reset only creates a placeholder config set when the task has none (-1);
                // otherwise it keeps its current set.
                if (ConfigSetTask.cst_configSetID == -1)
                {
                    ConfigSetTask.cst_configSetID = Obrefen.CWW.CWWLib.ConfigurationSet.ConfigSetManager.CreateDummyConfigSet(mCommunicationSystem).ConfigSet.cs_configsetID;
                }
            }
            else
            {
                // An empty selection leaves the config set id unchanged; any other value must
                // parse as an int, or int.Parse throws.
                if (_DdConfigSet.SelectedValue != "")
                {
                    ConfigSetTask.cst_configSetID = int.Parse(_DdConfigSet.SelectedValue);
                }
            }

            // With no action selected, cst_type keeps its previous value.
            if (rad_Action_Check.Checked)
            {
                ConfigSetTask.cst_type = 1;
            }
            else if (rad_Action_Check_Apply.Checked)
            {
                ConfigSetTask.cst_type = 3;
            }
            else if (rad_ResetPrinters.Checked)
            {
                ConfigSetTask.cst_type = 4;
            }
            ConfigSetTask.cst_rebootable = chk_Reboot.Checked;
            ConfigSetTask.cst_ignoreNonCompliantSettings = chk_IgnoreNonCompliantSettings.Checked;

            base.GetValues();
        }

        #endregion

	}
}
