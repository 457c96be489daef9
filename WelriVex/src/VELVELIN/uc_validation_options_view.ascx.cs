/*
 * Shows one printer's stored accounting validation settings as read-only labels. Page_Load calls
 * SetupContent, which loads the printer's configuration once and fills either the off-box row
 * (server role and address) or the on-box row (deployment mode and last deployment), depending on
 * the off-box flag. The walk-up scope and communication-failure policy labels are filled in both
 * cases. The two last-deployment properties are write-only and only set label text and the status
 * image.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data.SqlTypes;
using System.Web.Configuration;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.Objects;
using Obrefen.CWW.CWWLib.Objects.Accounting;

namespace Obrefen.VELVELIN
{
    public partial class Controls_uc_validation_options_view : CWW.CWWBaseControl
    {
       
        /// <summary>
        /// Runs on every request, postbacks included, so the labels are rebuilt from the database
        /// each time.
        /// </summary>
        protected void Page_Load(object sender, System.EventArgs e)
        {            
            SetupContent();
        }

        /// <summary>
        /// Expects a configuration row for PrinterID; a null result or null flags cast to bool
        /// throw.
        /// </summary>
        public void SetupContent()
        {

            // Every branch below reads only this one object, so one database read serves the whole
            // display.
            DeviceAccountingConf DevAccountingConf = new DeviceAccountingConfDB(Dsn).GetDeviceAccountingConfByPrinterID(PrinterID);

            // OffBoxEnabled shows exactly one of the two rows and hides the other.
            if (DevAccountingConf.OffBoxEnabled)
            {
                lblValidationModeValue.Text = getString("SDE_OFF_BOX_VALIDATION");
                trOnBox.Visible = false;
                trOffbox.Visible = true;

                // When this server validates, the stored address is shown with its kind (DNS name
                // or IP); otherwise only the raw address is shown.
                if (DevAccountingConf.setThisServerAsValidationServer)
                {
                    lblValidationServer.Text = LangObject.getString(LangID, "SDE_VALIDATES_SERVER");
                    if (DevAccountingConf.OffboxServerDnsAddressing)
                        lblDns.Text = LangObject.getString(LangID, "SDE_DNS_NAME") + " (" + DevAccountingConf.validationServer + ")";
                    else
                        lblDns.Text = LangObject.getString(LangID, "SDE_IP_ADDRESS") + " (" + DevAccountingConf.validationServer + ")";
                }
                else
                {
                    lblValidationServer.Text = LangObject.getString(LangID, "SDE_VALIDATE_ANOTHER_SERVER");
                    lblDns.Text = DevAccountingConf.validationServer;
                }
            }
            else
            {
                lblValidationModeValue.Text = LangObject.getString(LangID, "SDE_ON_BOX_VALIDATION");

                trOnBox.Visible = true;
                trOffbox.Visible = false;

                // True puts the "all users" text in both deployment labels; false puts "-" in
                // both.
                if (DevAccountingConf.SetValidationUsers)
                {
                    lblDeployMode.Text = LangObject.getString(LangID, "SDE_DEPLOY_ALL_USERS");
                    lblDeploymentModeValue.Text = LangObject.getString(LangID, "SDE_DEPLOY_ALL_USERS");
                }
                else
                {
                    lblDeploymentModeValue.Text = "-";
                    lblDeployMode.Text = "-";
                }
                // Set the date before the success flag, because that setter copies the date
                // label's text.
                UserLastDeployDate = DevAccountingConf.UserLastDeployDate;
                UserLastDeployAttemptSuccess = DevAccountingConf.UserLastDeploySuccess;

            }

            // Any scope other than the two known values is shown as not supported.
            if (DevAccountingConf.ValidateWalkUpUsersOnly == DeviceAccountingConf.ePrintAuthorizationBypass.ValidateWalkupUsersOnly)
                lblValidateWalupUsers.Text = LangObject.getString(LangID, "SDE_VALIDATE_WALKUP_USERS");
            else if (DevAccountingConf.ValidateWalkUpUsersOnly == DeviceAccountingConf.ePrintAuthorizationBypass.ValidateWalkupAndPrintUsers)
                lblValidateWalupUsers.Text = LangObject.getString(LangID, "SDE_VALIDATE_PRINT_JOBS1");
            else
                lblValidateWalupUsers.Text = LangObject.getString(LangID, "SDE_NOT_SUPPORTED");


            // Filled whatever the mode, so it is set even when the off-box row is hidden.
            if (DevAccountingConf.OffboxValidationFailurePolicyAcceptJob)
                lblCommunicationFailurePolicy.Text = getString("SDE_GRANT_ACCESS_DEVICES");
            else
                lblCommunicationFailurePolicy.Text = getString("SDE_BLOCK_ACCESS_DEVICE");

        }

        /// <summary>
        /// SqlDateTime.MinValue stands for "never deployed" and is shown as "-".
        /// </summary>
        public DateTime UserLastDeployDate
        {
            set
            {
                DateTime             d = value;
                // SqlDateTime.MinValue is the earliest value SQL Server's datetime type can hold.
                // Only a DateTime equal to it gives "-"; default(DateTime) is earlier, so it does
                // not match and is formatted as a date.
                System.Data.SqlTypes.SqlDateTime s = System.Data.SqlTypes.SqlDateTime.MinValue;
                if (d != s.Value)
                {                   
                    // The "G" format uses the current culture's short date plus long time pattern.
                    lblLastDeployDate.Text = String.Format("{0:G}", value);
                }
                else
                {                  
                    lblLastDeployDate.Text = "-";
                }
            }
        }

        /// <summary>
        /// Depends on UserLastDeployDate being set first and reuses its label text; with no date
        /// the status icon is hidden.
        /// </summary>
        public bool UserLastDeployAttemptSuccess
        {
            set
            {               
                // The attempt label shows the same text as the date label, so it reads "-" when
                // nothing was deployed.
                lblLastDeploymentAttempt.Text = lblLastDeployDate.Text;
                if (lblLastDeploymentAttempt.Text != "-")
                {
                    // True shows the okay image and false the error image; Visible is not set on
                    // these paths, so the image keeps the visibility it already has.
                    if (value == true)
                    {
                        imgUserLastDeployAttempt.ImageUrl = "~/images/3okay.gif";
                    }
                    else if (value == false)
                    {
                        imgUserLastDeployAttempt.ImageUrl = "~/images/1error.gif";
                    }
                    else
                    {                       
                        imgUserLastDeployAttempt.Visible = false;
                    }
                }
                else
                {                    
                    imgUserLastDeployAttempt.Visible = false;
                }                
            }           
        }
    }
}
