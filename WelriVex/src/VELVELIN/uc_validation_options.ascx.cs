using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.Objects;
using Obrefen.CWW.CWWLib.Objects.Accounting;
using Obrefen.CWW.CWWLib.Objects.ConfigSet;

namespace Obrefen.VELVELIN
{
    public partial class Controls_uc_validation_options : CWW.CWWBaseControl
    {


        /// <summary>
        /// Mode values are cast to the child controls' own ModeType enums in Page_Load, so the
        /// member order here must match theirs.
        /// </summary>
        public enum ModeType { DeviceProperties, DeviceEdit, ConfigSetEdit };
        private ModeType mode = ModeType.ConfigSetEdit;
        public ModeType Mode
        {
            get { return mode; }
            set { mode = value; }
        }


        #region Properties


        private bool checkboxVisible;
        public bool CheckBoxVisible
        {
            get { return checkboxVisible; }
            set { checkboxVisible = value; }
        }

        public bool SetVAlidationScope
        {
            get { return chkValidationScope.Checked; }

            set
            {
                chkValidationScope.Checked = value;
            }
        }

        private DeviceAccountingConf.ePrintAuthorizationBypass validateWalkupUsersOnly;

        /// <summary>
        /// With neither radio checked, DeviceEdit reports NotSupported while the other modes fall
        /// back to ValidateWalkUpUsersOnly.
        /// </summary>
        public DeviceAccountingConf.ePrintAuthorizationBypass ValidateWalkUpUsersOnly
        {
            get
            {
                if (rbtnWalkUpUsersOnly.Checked == true)
                    return DeviceAccountingConf.ePrintAuthorizationBypass.ValidateWalkupUsersOnly;
                else if (rbtnPrintJobAndWalkUpUsers.Checked)
                    return DeviceAccountingConf.ePrintAuthorizationBypass.ValidateWalkupAndPrintUsers;
                else
                { if (Mode == ModeType.DeviceEdit)
                        return DeviceAccountingConf.ePrintAuthorizationBypass.NotSupported;
                    else
                        return DeviceAccountingConf.ePrintAuthorizationBypass.ValidateWalkupUsersOnly;
                }
            }
            // A value other than the two scopes clears and disables both radios only in
            // DeviceEdit; in other modes the current selection stays as it is.
            set
            {
                if (value == DeviceAccountingConf.ePrintAuthorizationBypass.ValidateWalkupUsersOnly)
                    rbtnWalkUpUsersOnly.Checked = true;
                else if (value == DeviceAccountingConf.ePrintAuthorizationBypass.ValidateWalkupAndPrintUsers)
                    rbtnPrintJobAndWalkUpUsers.Checked = true;
                else if (Mode == ModeType.DeviceEdit)
                       disableValidationScope();

                validateWalkupUsersOnly = value;

            }
        }

      
        private int validationModeType;

        public bool SupportOffBox
        {
            get { return rbtnOffBox.Checked; }

            set
            {
                rbtnOffBox.Checked = value;
            }
        }


        public bool SetValidationMode
        {
            get { return chkValidationMode.Checked; }

            set
            {
                chkValidationMode.Checked = value;
            }
        }

        /// <summary>
        /// Reads the radios in order OnBox, OffBox, then the "when supported" radio's value
        /// Not_Applicable, so OnBox wins if both are somehow checked.
        /// </summary>
        public ConfigSetDeviceAccountingConf.eValidationModeType ValidationModeType
        {
            get
            {
                if (rbtnOnBox.Checked == true)
                    return ConfigSetDeviceAccountingConf.eValidationModeType.Onbox;
                else if (rbtnOffBox.Checked == true)
                    return ConfigSetDeviceAccountingConf.eValidationModeType.Offbox;
                else
                    return ConfigSetDeviceAccountingConf.eValidationModeType.OffboxElseOnbox;
            }

            // Setting a value only checks one radio and never unchecks the others.
            set
            {
                if (value == ConfigSetDeviceAccountingConf.eValidationModeType.OffboxElseOnbox)
                    radOffBoxValWhenSuported.Checked = true;
                if (value == ConfigSetDeviceAccountingConf.eValidationModeType.Offbox)
                    rbtnOffBox.Checked = true;
                if (value == ConfigSetDeviceAccountingConf.eValidationModeType.Onbox)
                    rbtnOnBox.Checked = true;
            }

        }

        private bool isOffboxSupport;
        public bool IsoffBoxSupport
        {
            get { return isOffboxSupport; }
            set { isOffboxSupport = value; }
        }

        private bool isOnBoxSupported;

        public bool IsOnBoxSupported
        {
            get { return isOnBoxSupported; }
            set { isOnBoxSupported = value; }
        }


        #endregion
        /// <summary>
        /// Mode must be assigned before this runs, because it picks the child modes and the row
        /// visibility.
        /// </summary>
        protected void Page_Load(object sender, System.EventArgs e)
        {

            chkValidationMode.Attributes.Add("onclick", "enableDisable('')");
            chkValidationScope.Attributes.Add("onclick", "enableDisableValidationScope('')");
            rbtnOffBox.Attributes.Add("onclick", "javascript:getValidation('True')");
            rbtnOnBox.Attributes.Add("onclick", "javascript:getValidation('False')");
            // validationModeType is never assigned here, so the script argument is always '0'.
            radOffBoxValWhenSuported.Attributes.Add("onclick", "javascript:getValidation1('" + validationModeType + "')");

            // The direct cast relies on the child ModeType enums sharing this enum's numeric
            // order.
            CWW.uc_offbox_validation.Mode = (CWW.uc_offbox_validation.ModeType)Mode;
            CWW.uc_onbox_validation.Mode = (CWW.uc_onbox_validation.ModeType)Mode;

            if (Mode == ModeType.DeviceEdit)
            {
                trOffBoxValidation.Visible = false;
                trOffboxSupported.Visible = false;
            }

            // Reads back the current radio state and checks the same radio again, so a posted-back
            // choice is kept.
            if (ValidationModeType == ConfigSetDeviceAccountingConf.eValidationModeType.OffboxElseOnbox)
            {
                radOffBoxValWhenSuported.Checked = true;
            }
            if (ValidationModeType == ConfigSetDeviceAccountingConf.eValidationModeType.Offbox)
            {
                rbtnOffBox.Checked = true;
            }
            if (ValidationModeType == ConfigSetDeviceAccountingConf.eValidationModeType.Onbox)
            {
                rbtnOnBox.Checked = true;
            }

            // ConfigSetEdit always shows both rows, even where DeviceEdit would hide them.
            if (Mode == ModeType.ConfigSetEdit)
            {
                trOffBoxValidation.Visible = true;
                trOffboxSupported.Visible = true;
            }

            if (!IsPostBack)
            {

                // Loads stored settings on the first request only; on postback the radios keep
                // what the user posted.
                setUpControls();                
                
                // Outside ConfigSetEdit, the device's support flags enable or disable each mode
                // radio.
                if (Mode != ModeType.ConfigSetEdit)
                {
                    if (IsoffBoxSupport == true)
                    {
                        rbtnOffBox.Enabled = true;
                    }
                    else
                    {
                        rbtnOffBox.Enabled = false;
                    }

                    if (IsOnBoxSupported == true)
                    {
                        rbtnOnBox.Enabled = true;
                    }
                    else
                    {
                        rbtnOnBox.Enabled = false;
                    }

                    // SupportOffBox reads rbtnOffBox.Checked, so when no radio is checked yet
                    // On-box is selected by default.
                    if (SupportOffBox == true)
                    {
                        rbtnOffBox.Checked = true;

                    }
                    else
                    {
                        rbtnOnBox.Checked = true;
                    }

                }

            }

            this.DataBind();

        }

        /// <summary>
        /// Throws if the printer has no accounting configuration, and the whole load fails.
        /// </summary>
        private void SetupJobAccountingControls(int printerID)
        {

            DeviceAccountingConfDB DevAccountingConfDb = new DeviceAccountingConfDB(Dsn);
            DeviceAccountingConf DevAccountingConf = DevAccountingConfDb.GetDeviceAccountingConfByPrinterID(printerID);
            if (DevAccountingConf != null)
            {
                // This server counts as the validation server when the stored address equals its
                // name, DNS name or IP address.
                bool bSetThisServerAsValidationServer = ((DevAccountingConf.validationServer == GS.gs_localServerName)
                                                          || (DevAccountingConf.validationServer == GS.gs_localServerDNSName)
                                                          || (DevAccountingConf.validationServer == GS.gs_localServerIPAddress));
                uc_offbox_validation1.SetThisServerAsValidationServer = bSetThisServerAsValidationServer;
                uc_offbox_validation1.ValidationServerIp = DevAccountingConf.validationServer;
                uc_offbox_validation1.OffBoxValidationFailurePolicy = DevAccountingConf.OffboxValidationFailurePolicyAcceptJob;
                uc_offbox_validation1.OffboxServerDnsAddressing = DevAccountingConf.OffboxServerDnsAddressing;
                uc_on_validation1.SetValidationUsers = DevAccountingConf.SetValidationUsers;
                // Goes through the property setter, so an unsupported scope disables the scope
                // radios here.
                ValidateWalkUpUsersOnly = DevAccountingConf.ValidateWalkUpUsersOnly;
            }
            else
            {
                throw new System.ArgumentOutOfRangeException("printerID", String.Format("DeviceAccountingConfDB.GetDeviceAccountingConfByPrinterID({0}) returned null.", printerID));
            }
        }


        public void setUpControls()
        {
            if (Mode == ModeType.ConfigSetEdit)
            {
                setUPConfigSetControls();
            }

            if (Mode == ModeType.DeviceEdit)
            {
                SetupJobAccountingControls(PrinterID);

                // Repeats the radio choice the setter already made, and disables the scope for any
                // other value.
                if (ValidateWalkUpUsersOnly == DeviceAccountingConf.ePrintAuthorizationBypass.ValidateWalkupUsersOnly)
                    rbtnWalkUpUsersOnly.Checked = true;
                else if (ValidateWalkUpUsersOnly == DeviceAccountingConf.ePrintAuthorizationBypass.ValidateWalkupAndPrintUsers)
                    rbtnPrintJobAndWalkUpUsers.Checked = true;
                else 
                       disableValidationScope();
            }

        }


        /// <summary>
        /// With no stored configuration, the child controls keep their defaults and nothing is
        /// thrown.
        /// </summary>
        public void setUPConfigSetControls()
        {
            ConfigSetDeviceAccountingConfDB dbConfDevAccoutingConf = new ConfigSetDeviceAccountingConfDB(Dsn);

            ConfigSetDeviceAccountingConf confDevAccoutingConf = dbConfDevAccoutingConf.Get(ConfigSetID_int);


            if (confDevAccoutingConf != null)
            {

                uc_offbox_validation1.SetThisServerAsValidationServer = confDevAccoutingConf.IsThisValidationServer;
                uc_offbox_validation1.OffboxServerDnsAddressing = confDevAccoutingConf.OffboxServerDnsAddressing;
                uc_offbox_validation1.SetValidationFailurePolicy = confDevAccoutingConf.SetValidationFailurePolicy;
                uc_offbox_validation1.OffBoxValidationFailurePolicy = confDevAccoutingConf.OffboxValidationFailurePolicyAcceptJob;
                uc_on_validation1.SetValidationUsers = confDevAccoutingConf.SetValidationUsers;

            }


            if (SetValidationMode == true)
                chkValidationMode.Checked = true;
            else
                chkValidationMode.Checked = false;

        }


        public CWW.uc_offbox_validation getOffBoxValidationObject()
        {
            return uc_offbox_validation1;
        }

        public CWW.uc_onbox_validation getOnBoxValidationObject()
        {
            return uc_on_validation1;
        }
 

        /// <summary>
        /// Both radios are cleared so the ValidateWalkUpUsersOnly getter then reports NotSupported
        /// in DeviceEdit.
        /// </summary>
        public void disableValidationScope()
        {
            rbtnPrintJobAndWalkUpUsers.Checked = false;
            
            trPrintJobAndWalkUpUsers.Enabled = false;

            rbtnWalkUpUsersOnly.Checked = false;
            trWalkUpUsersOnly.Enabled = false;
        }


        /// <summary>
        /// Only re-enables the rows and does not restore any checked radio.
        /// </summary>
        public void enableValidationScope()
        {

            trPrintJobAndWalkUpUsers.Enabled = true;
            trWalkUpUsersOnly.Enabled = true;
        }


    }
}
