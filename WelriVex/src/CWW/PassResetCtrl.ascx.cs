using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using Obrefen.Gardetra.WidgetsServerControls;

using Obrefen.CWW.CWWLib.ConfigurationSet.Security;

namespace Obrefen.CWW {
    public partial class Devices_ConfigSets_Security_AdminAccess_PassResetCtrl
        : CWWConfigSetBaseCtrl {
        #region SetValues

        //------------------------------------------------------------------------
        // SetValues
        //------------------------------------------------------------------------
        public override void SetValues() {
            // Each item copies both its enabled flag and its value, so a disabled item still shows
            // the stored value.
            _DdPassReset.IsEnabled = SmartConfigSet.SmartSecurity.AdminAccess.PassResetEnabled;
            _DdPassReset.BoolValue = SmartConfigSet.SmartSecurity.AdminAccess.PassResetValue;
            _DdDisablePromptToChangeDefaultAdminPassword.IsEnabled = SmartConfigSet.SmartSecurity.AdminAccess.DisablePromptToChangeDefaultAdminEnabled;
            _DdDisablePromptToChangeDefaultAdminPassword.BoolValue = SmartConfigSet.SmartSecurity.AdminAccess.DisablePromptToChangeDefaultAdminValue;
            _DdPassMinLength.IsEnabled = SmartConfigSet.SmartSecurity.AdminAccess.MinPasswordLengthEnabled;
            // A stored length of -1 is shown as an empty box rather than the number.
            if (-1 == SmartConfigSet.SmartSecurity.AdminAccess.MinPasswordLengthValue) {
                _DdPassMinLength.Value = "";
            }
            else {
                _DdPassMinLength.Value = SmartConfigSet.SmartSecurity.AdminAccess.MinPasswordLengthValue.ToString();
            }

            // Add controls to summary collection
            AddToSummaryCollection(_DdPassReset, true, "");
            AddToSummaryCollection(_DdDisablePromptToChangeDefaultAdminPassword, true, "");
            AddToSummaryCollection(_DdPassMinLength, true, "");

            // The base call comes after the three summary entries are added, so it runs with them
            // already in place.
            base.SetValues();
        }

        #endregion

        #region GetValues

        //------------------------------------------------------------------------
        // GetValues
        //------------------------------------------------------------------------
        public override void GetValues() {
            // The summary entries are added with false here, where SetValues adds the same three
            // controls with true.
            AddToSummaryCollection(_DdPassReset, false, "");
            AddToSummaryCollection(_DdDisablePromptToChangeDefaultAdminPassword, false, "");
            AddToSummaryCollection(_DdPassMinLength, false, "");

            SmartConfigSet.SmartSecurity.AdminAccess.PassResetEnabled = _DdPassReset.IsEnabled;
            SmartConfigSet.SmartSecurity.AdminAccess.PassResetValue = _DdPassReset.BoolValue;
            SmartConfigSet.SmartSecurity.AdminAccess.DisablePromptToChangeDefaultAdminEnabled = _DdDisablePromptToChangeDefaultAdminPassword.IsEnabled;
            SmartConfigSet.SmartSecurity.AdminAccess.DisablePromptToChangeDefaultAdminValue = _DdDisablePromptToChangeDefaultAdminPassword.BoolValue;
            SmartConfigSet.SmartSecurity.AdminAccess.MinPasswordLengthEnabled = _DdPassMinLength.IsEnabled;
            // The length is written back only while the item is enabled; a disabled item keeps
            // whatever value the set already held.
            if (SmartConfigSet.SmartSecurity.AdminAccess.MinPasswordLengthEnabled) {
                int minPasswordLengthValue = 0;
                // If the text is empty or not a whole number, TryParse leaves 0, so an empty box
                // is saved as 0 rather than as -1.
                int.TryParse(_DdPassMinLength.Value, out minPasswordLengthValue);
                SmartConfigSet.SmartSecurity.AdminAccess.MinPasswordLengthValue = minPasswordLengthValue;
            }

            // The base call comes after the config set is updated from the controls.
            base.GetValues();
        }

        #endregion

        #region ControlMode
        //------------------------------------------------------------------------
        // ControlMode
        //------------------------------------------------------------------------
        private AccessControlMode _ControlMode = AccessControlMode.ConfigsSet;
        public AccessControlMode ControlMode
        {
            set { _ControlMode = value; }
            get { return _ControlMode; }
        }

        /// <summary>
        /// ConfigsSet starts at 1, so the default value of this enum is not a named member; the
        /// field below is set explicitly for that reason.
        /// </summary>
        public enum AccessControlMode {
            ConfigsSet = 1,
            ConfigSetTask,
        }
        #endregion

        #region OnInit()

        //------------------------------------------------------------------------
        // OnInit
        //------------------------------------------------------------------------
        protected override void OnInit(EventArgs e) {
            // Base initialisation runs first so that ModeType is ready before the layout checks
            // that use it.
            base.OnInit(e);

            // In edit mode the surrounding box is drawn without a border.
            if (Obrefen.CWW.Controls.ModeType.ConfigSetEdit == ModeType) {
                ((BoundBox)FindControl("PassResetBox")).BoxType = BoxSurroundType.None;

            }

            //----------------------------------------------------------------
            //Don't show this in Task
            _DdPassReset.Visible = (AccessControlMode.ConfigsSet == _ControlMode &&
                                    !(Obrefen.CWW.Controls.ModeType.ConfigSetEdit == ModeType));
            
        }
        #endregion
        

    }
}
