/*
 * Serves the asset manager administration page, which connects this site to a remote services
 * manager and controls exports, remote commands, status reports and data synchronization.
 * Page_Load reads the settings row through XsmSettingsService on every request. The first GET
 * stores that row in session as the comparison snapshot and fills the controls from it. Postback
 * handlers validate the form, change a copy of the row, save it, register with the remote manager
 * through schedUpdateXAM, update scheduler events and log the changes against the snapshot.
 * displayStatistics shows progress from refreshed global settings and the scheduler; it runs in
 * Page_Load and again in PreRender, so handlers must run between the two.
 */
using MimeZo.SecurityProvider;
using System;
using System.ComponentModel;
using System.Text;
using System.Web;
using System.Net;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Security;
using System.Net.Http;
using Obrefen.CWW.CWWLib;
using CaldaNex.ConstantsLib;
using Obrefen.DeviceManagement.PrintControl;
using Obrefen.DeviceManagement.Data.PrintControl;
using Obrefen.DeviceManagement.Business.MobilePrinting;
using Obrefen.DeviceManagement.Entities.MobilePrinting;
using Obrefen.CWW.CWWLib.Services;
using Obrefen.CWW.CWWLib.Entities;
using Obrefen.CWW.CWWLib.AutoUpgrade;
using CaldaNex.Process;
using Obrefen.Scheduler;
using CaldaNex.Utilities;
using Entities = Obrefen.CWW.CWWLib.Entities;
using Common = Obrefen.CWW.CWWLib.Common;
using SecurityCommon = MimeZo.SecurityProvider.SecurityCommon;

namespace Obrefen.CWW
{
    /// <summary>
    /// This web page contains the controls for the Asset Manager options.
    /// </summary>
    public partial class assetManager : CWWBasePage
    {
        /// <summary>
        /// Handlers set its DisableSmartNav flag on entry, before any validation or early return.
        /// </summary>
        protected Obrefen.CWW.MasterPageAdmin MasterPage;
        /// <summary>
        /// Integer interval value from the html control in the interface(validated input) 
        /// </summary>
        public int intTxtInterval          = 0;
        /// <summary>
        /// Integer interval value from the html control in the interface(validated input) 
        /// </summary>    
        public int intTxtRemoteCommandsInterval = 0;
        /// <summary>
        /// Integer interval value from the html control in the interface(validated input) 
        /// </summary>    
        public int intTxtReportStatusInterval = 0;
        /// <summary>
        ///  This member variable indicates whether the form is valid or not. If this variable is true then some of the input fields are invalid because of which the form is perceived invalid.
        /// </summary>  
        public bool blnInvalidFields       = false; // set to true to indicate that the form is invalid because one of the input fields is invalid
        /// <summary>
        /// Assigned a relative image path near the end of Page_Load on every request.
        /// </summary>
        public string infoImage = "";
        /// <summary>
        /// Set by sync_now_onclick once a sync task has been started. displayStatistics then shows
        /// the in-progress label for the rest of that request, even when the scheduler does not yet
        /// report the event as running.
        /// </summary>
        private bool syncStarted = false;
    #region Private Member Variables

        /// <summary>
        /// Working settings row, read again from the database at the start of every Page_Load. The
        /// controls are filled from it, and save_button_click builds its changed copy from it.
        /// After a save or sync it is replaced by a copy of the row read back from the database.
        /// </summary>
        private XsmSettings currentXsmSettings;
        /// <summary>
        /// Snapshot used to keep values the user did not change and as the "before" side of
        /// LogChanges. It is assigned from session only in the postback branch of Page_Load and
        /// after a save or sync, so on a first GET it is left unassigned.
        /// </summary>
        private XsmSettings originalXsmSettings;

        /// <summary>
        /// Boolean indicates if the printer destination is selected. In the event that page is submitted, this variable will hold the value so that the information is not lost.
        /// </summary>
        public static bool blnPrinterDest          = false;
        /// <summary>
        /// Boolean indicates if the destination is set to queue. In the event that page is submitted, this variable will hold the value so that the information is not lost.
        /// </summary>
        public static bool blnQueueDest            = false;
        /// <summary>
        /// Integer indicates the interval value. In the event that page is submitted, this variable will hold the value so that the information is not lost.
        /// </summary>
        public static string strInterval           = "";
        /// <summary>
        /// Boolean indicates if the schdeule option is set to never. In the event that page is submitted, this variable will hold the value so that the information is not lost.
        /// </summary>
        public static bool blnSchedNever           = false;
        /// <summary>
        /// Boolean indicates if the asset number only option is set . In the event that page is submitted, this variable will hold the value so that the information is not lost.
        /// </summary>
        public static bool blnAssetNbrOnly         = false;
        /// <summary>
        /// Instance of the Data Source Synchronization Business object. Used in calling the functions pertaining to the Data Source Synchronization
        /// </summary>  
        private SchedUpdateAssetManager schedUpdateXAM;

        /// <summary>
        /// Characters that may require escaping when displaying to the end user.
        /// </summary>
        private char[] specialChars  = {'"', '<', '>', '®'};

        /// <summary>
        /// Session key for storing an XsmSettings instance for comparison against changes made by the user.
        /// </summary>
        private const string mSessionKeyOriginalXsmSettings = "assetManager.aspx OriginalXsmSettings";

        /// <summary>
        /// Constant value used for Auditing configuration to represent a saving of configuration values.
        /// </summary>
        private const String AUDIT_LOG_DESCRIPTION_SAVE = "SDE_GALDELOR_SUITE_SAVEAPPLY";

        /// <summary>
        /// Constant value used for Auditing configuration to represent a syncing of configuration values.
        /// </summary>
        private const String AUDIT_LOG_DESCRIPTION_SYNC = "SDE_GALDELOR_SUITE_SYNC";

        /// <summary>
        /// Constant value used for Auditing configuration relating to their identification in the ExportAuditLog Method.
        /// </summary>
        private const short AUDIT_LOG_GALDELOR_EVENTID = 100;

    #endregion

        /// <summary>
        /// Page_Init is attached in the constructor, so InitializeComponent and the export-now
        /// handlers are connected before the page processes postback events.
        /// </summary>
        public assetManager()
        {
            this.Page.Init += new EventHandler(Page_Init);
        }

    #region Page Events
        /// <summary>
        /// Leaves without saving. Neither the working copy, the session snapshot nor the database
        /// is written.
        /// </summary>
        protected void cancel_button_click(Object sender, EventArgs e)
        {
           Response.Redirect(Page.ResolveUrl("~/Administration/toolAdmin.aspx"));
        }
        #region Save/Apply/ExportAndImport

        /// <summary>
        /// Returns false and sets the message on the given validator when the ID is empty or is not
        /// a valid Guid. Parsing with the Guid constructor is the only format check, so "abc" fails
        /// with a FormatException and any well-formed Guid passes. Callers pass a value already
        /// filtered by ValidateRequestData, so text that the filter rejected arrives empty and is
        /// reported as required, not as badly formed.
        /// </summary>
        protected Boolean validCompanyID(string strCompanyID, CustomValidator custVal)
        {
            bool isValid = true;
            // An empty ID is reported as required, not as badly formed.
            if (strCompanyID.Length > 0)
            {
                try
                {
                    // The Guid is built only to test the format and is then discarded.
                    new Guid(strCompanyID);
                }
                catch (ArgumentNullException)
                {
                    // Each of the three catch blocks shows the same invalid-ID message, so the
                    // user cannot tell which parse error occurred.
                    custVal.IsValid = false;
                    custVal.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_ACCOUNT_ID_INVALID"), IconType.Error);
                    isValid = false;
                }
                catch (FormatException)
                {
                    custVal.IsValid = false;
                    custVal.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_ACCOUNT_ID_INVALID"), IconType.Error);
                    isValid = false;
                }
                catch (OverflowException)
                {
                    custVal.IsValid = false;
                    custVal.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_ACCOUNT_ID_INVALID"), IconType.Error);
                    isValid = false;
                }
            }
            else
            {
                custVal.IsValid = false;
                custVal.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_ACCOUNT_ID_REQUIRED"), IconType.Error);
                isValid = false;
            }
            return isValid;
        }

        /// <summary>
        /// Method called to validate the user input for Communication. If the input returns false back to the caller then the form input is invalid.
        /// </summary>    
        /// <returns>boolean response indicating the validation</returns>
    protected bool validateUserInputForXSMCommunication()
        {
            // Starts valid. With the disable option selected nothing below runs and true is
            // returned, so callers must check the disable radio themselves before acting.
            bool blValidationOfInput = true;
            if (disable_asset_manager_radio.Checked)
            {
                blValidationOfInput = true;
            }

            // Both stay empty when ValidateRequestData rejects the text, so rejected input is
            // reported with the same required-field messages as a blank box.
            string urlValue = "";
            string accountID = "";
            
            if (enable_asset_manager_radio.Checked)
            {
                // Only text that passes the URL filter is copied, trimmed of spaces at both ends.
                if (SecurityCommon.ValidateRequestData((txtNameOrIP.Text).Trim(), SecurityCommon.ObjectDataType.Url))
                    urlValue = (txtNameOrIP.Text).Trim();

                if (SecurityCommon.ValidateRequestData((txtCompanyID.Text).Trim(), SecurityCommon.ObjectDataType.Guid))
                    accountID = (txtCompanyID.Text).Trim();

                // A non-empty value that is still not an absolute URI after manipulateURL marks
                // the URL validator invalid.
                if (urlValue.Length > 0)
                {
                    Uri uriResult = null;
                    // The value is checked after manipulateURL adds a scheme, so a bare host such
                    // as "server01" counts as an absolute URL.
                    if (!Uri.TryCreate(manipulateURL(urlValue), UriKind.Absolute, out uriResult) || !(uriResult is Uri))
                    {
                        valURLBlankOrSpecialChar.IsValid = false;
                        valURLBlankOrSpecialChar.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_INVALID_URL1"), IconType.Error);
                        blValidationOfInput = false;
                    }
                }
                else
                {
                    // A blank box, or one whose text the filter rejected, gets the URL-required
                    // message.
                    valURLBlankOrSpecialChar.IsValid = false;
                    valURLBlankOrSpecialChar.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_URL_REQUIRED"), IconType.Error);
                    blValidationOfInput = false;
                }

                // Account ID checking runs even when the URL has failed, so both errors can show
                // at once.
                blValidationOfInput = blValidationOfInput && validCompanyID(accountID, valCompanyID1);
            }

            // True only when the enable radio is not selected or both the URL and the account ID
            // passed.
            return blValidationOfInput;
        }

        /// <summary>
        /// Method called to validate the user input for the remote commands and report status buttons. If the input returns false back to the caller then the form input is invalid.
        /// </summary>    
        /// <returns>boolean response indicating the validation</returns>
        protected bool ValidateReportStatusAndRemoteCommandButtonsInput()
        {
            // The remote-commands interval is checked only when its row is visible and Every is
            // chosen; the report interval is checked whenever its Every radio is chosen. Both
            // checks run before the result is returned, so both validators can fail in one pass.
            bool blValidation = true;

            // This local variable has the same name as the static field strInterval, so assigning
            // it here leaves the static value unchanged.
            string strInterval = "";
            if (trRemoteCommandsCheckEveryWebService.Visible && radioRemoteCommandsEvery.Checked)
            {
                // The box is enabled whenever Every is chosen, whatever state it was in when the
                // form was rendered.
                txtRemoteCommandsInterval.Enabled = true;
                strInterval = (txtRemoteCommandsInterval.Text).Trim();
                if (strInterval.Length > 0)
                {
                    try
                    {
                        int piVlaue = 0;
                        // If ValidateRequestData rejects the text, the field keeps its earlier
                        // value, which starts at 0 and then fails the "greater than zero" check.
                        if (SecurityCommon.ValidateRequestData(out piVlaue, strInterval))
                            intTxtRemoteCommandsInterval = piVlaue;
                        
                        // Any whole number of 1 or more passes. For example "0" or "-5" gets the
                        // must-be message, while "30" is accepted and stored for the save.
                        if (intTxtRemoteCommandsInterval <= 0)
                        {
                            valRemoteCommandsInterval.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_INTERVAL_MUST_BE"), IconType.Error);
                            valRemoteCommandsInterval.IsValid = false;
                            blValidation = false;
                        }
                    }
                    catch (ArgumentException)
                    {
                        // Each catch block gives the same "must be a number" message.
                        valRemoteCommandsInterval.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_INTERVAL_NUMBER_MUST"), IconType.Error);
                        valRemoteCommandsInterval.IsValid = false;
                        blValidation = false;
                    }
                    catch (FormatException)
                    {
                        valRemoteCommandsInterval.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_INTERVAL_NUMBER_MUST"), IconType.Error);
                        valRemoteCommandsInterval.IsValid = false;
                        blValidation = false;
                    }
                    catch (System.InvalidCastException)
                    {
                        valRemoteCommandsInterval.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_INTERVAL_NUMBER_MUST"), IconType.Error);
                        valRemoteCommandsInterval.IsValid = false;
                        blValidation = false;
                    }
                    catch (System.OverflowException)
                    {
                        valRemoteCommandsInterval.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_INTERVAL_NUMBER_MUST"), IconType.Error);
                        valRemoteCommandsInterval.IsValid = false;
                        blValidation = false;
                    }
                }
                else
                {
                    // An empty or all-space box gets the enter-a-number message.
                    valRemoteCommandsInterval.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_ENTER_INTERVAL_NUMBER"), IconType.Error);
                    valRemoteCommandsInterval.IsValid = false;
                    blValidation = false;
                }
            }

            // Cleared so the report check does not see the remote-commands text.
            strInterval = "";
            int iVlaue = 0;
            if (radioReportStatusEvery.Checked)
            {
                txtReportStatusInterval.Enabled = true;
                strInterval = (txtReportStatusInterval.Text).Trim();
                if (strInterval.Length > 0)
                {
                    try
                    {
                        // As with the remote-commands box, text the filter rejects leaves the
                        // field at its starting value of 0, which then fails the 15 minimum.
                        if (SecurityCommon.ValidateRequestData(out iVlaue, strInterval))
                            intTxtReportStatusInterval = iVlaue;

                        // The report interval must be between 15 and 999 minutes inclusive, so 14
                        // and 1000 are both rejected.
                        if (intTxtReportStatusInterval < 15 || intTxtReportStatusInterval > 999)
                        {
                            valReportStatusInterval.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_INTERVAL_MUST_BE5"), IconType.Error);
                            valReportStatusInterval.IsValid = false;
                            blValidation = false;
                        }
                    }
                    catch (ArgumentException)
                    {
                        valReportStatusInterval.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_INTERVAL_NUMBER_MUST"), IconType.Error);
                        valReportStatusInterval.IsValid = false;
                        blValidation = false;
                    }
                    catch (FormatException)
                    {
                        valReportStatusInterval.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_INTERVAL_NUMBER_MUST"), IconType.Error);
                        valReportStatusInterval.IsValid = false;
                        blValidation = false;
                    }
                    catch (System.InvalidCastException)
                    {
                        valReportStatusInterval.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_INTERVAL_NUMBER_MUST"), IconType.Error);
                        valReportStatusInterval.IsValid = false;
                        blValidation = false;
                    }
                    catch (System.OverflowException)
                    {
                        valReportStatusInterval.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_INTERVAL_NUMBER_MUST"), IconType.Error);
                        valReportStatusInterval.IsValid = false;
                        blValidation = false;
                    }
                }
                else
                {
                    valReportStatusInterval.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_ENTER_INTERVAL_NUMBER"), IconType.Error);
                    valReportStatusInterval.IsValid = false;
                    blValidation = false;
                }
            }

            return blValidation;
        }

        /// <summary>
        /// Used to fix formatting of url is errors were typed by the user.
        /// </summary>
        /// <param name="strURL">String containing the URL to be modified.</param>
        /// <returns>If no modifications were made, returns original object. Otherwise, returns fixed URL.</returns>
        protected string manipulateURL(string strURL)
        {
            string strTemp = strURL.ToLower();

            // A blank or all-space value is returned lower-cased but otherwise unchanged.
            if (strTemp.Trim().Length !=0)
            {
                //Ensure we have one of http:// or https://.
                if (strTemp.IndexOf("://") == -1)
                {
                    strTemp = "http://" + strTemp;
                }

                //Strip off ".asmx" and anything after that, if present.
                if (strTemp.LastIndexOf(".asmx") != -1)
                {
                    int iIndex = strTemp.LastIndexOf("/");
                    // The cut is made at the last slash, so "host/svc/x.asmx?a=b/c" is cut at the
                    // slash inside the query and not before the .asmx segment.
                    strTemp = strTemp.Substring(0, iIndex);
                }
            }

            // Callers use the result both to check the URL and to build the stored service URI.
            return strTemp;
        } // manipulateURL method

        /// <summary>
        /// Exports XDM Settings to the XSM. 
        /// </summary>
        protected void ExportSettings(Object sender, EventArgs e)
        {
            // Validates the connection fields, then asks schedUpdateXAM to start a settings
            // export. The info label shows only when the task reports Started. Statistics are
            // refreshed and an action log entry is written for any result returned by the export
            // call.
            try
            {
                // Set first, so it holds on every path, including the early returns below.
                MasterPage.DisableSmartNav = true;

                if (!validateUserInputForXSMCommunication())
                    return;

                if (disable_asset_manager_radio.Checked)
                    return;

                if (enable_asset_manager_radio.Checked)
                {
                    AMTaskStatus exportStatus = schedUpdateXAM.ExportSettingsToXSM();
                    if (exportStatus == AMTaskStatus.Started)
                    {
                        lblExportImportSettings.Visible = true;
                        lblExportImportSettings.Text = genErrorText(getString("SDE_EXPORT_XDM_SETTINGS"), IconType.Info);
                    }

                    displayStatistics();

                    ActionLog.addActionLog(GS, "SDE_ADMINISTRATION", "SDE_EXPORT_SETTINGS",
                                        "SDE_EXPORT_XDM_SETTINGS", getRemoteUserID(),
                                        DateTime.Now, getRemoteUserAddress());
                }
            }
            catch (Exception ex)
            {
                // The error is logged and then thrown again, so the request still fails after
                // logging.
                CWWLib.ErrorLog.getInstance().logError("Exception occurred at ExportSettings: ", ex);
                throw (ex);
            }

        }

        /// <summary>
        /// Imports XDM Settings from the XSM. 
        /// </summary>
        protected void ImportSettings(Object sender, EventArgs e)
        {
            // Same flow as ExportSettings, but it asks schedUpdateXAM to fetch settings from the
            // remote manager and uses the import messages.
            try
            {
                MasterPage.DisableSmartNav = true;

                if (!validateUserInputForXSMCommunication())
                    return;

                if (disable_asset_manager_radio.Checked)
                    return;

                if (enable_asset_manager_radio.Checked)
                {
                    AMTaskStatus importStatus = schedUpdateXAM.GetSettingsFromXSM();
                    if (importStatus == AMTaskStatus.Started)
                    {
                        lblExportImportSettings.Visible = true;
                        lblExportImportSettings.Text = genErrorText(getString("SDE_IMPORT_SERVICES_MANAGER"), IconType.Info);
                    }

                    displayStatistics();

                    ActionLog.addActionLog(GS, "SDE_ADMINISTRATION", "SDE_IMPORT_SETTINGS",
                        "SDE_IMPORT_SERVICES_MANAGER", getRemoteUserID(),
                        DateTime.Now, getRemoteUserAddress());
                }
            }
            catch (Exception ex)
            {
                // Logged and thrown again, as in ExportSettings.
                CWWLib.ErrorLog.getInstance().logError("Exception occurred at ImportSettings: ", ex);
                throw (ex);
            }
        }//end of ImportSettings

        /// <summary>
        /// Method called to get the Response string corresponding to different errors. In the event of some xml invalid entries/ database connection refusal then this string will be displayed.
        /// </summary>
        /// <param name="pushStatus">AMPushError enum</param>
        /// <returns>String corresponding to the errorcode</returns>
        public string getAMPushErrorString(AMPushError pushStatus)
        {
            // Starts from the plain not-available text, which is returned unchanged, without icon
            // markup, for any value that has no case below.
            string retString = getString("SDE_NOT_AVAILABLE1");

            switch (pushStatus)
            {
                case AMPushError.ContactingXAM:
                    // Each case wraps one localized message with an icon that marks it as error,
                    // warning or info.
                    retString = genErrorText(getString("SDE_ERROR_CONTACTING_XAM1"), IconType.Error);
                    break;
                case AMPushError.AccountIdNotFound:
                    retString = genErrorText(getString("SDE_ACCOUNT_ID_INVALID"), IconType.Error);
                    break;
                case AMPushError.CommunicatingReceiverXAM:
                    // Two localized messages are joined with a single space.
                    retString = genErrorText(getString("SDE_COULD_NOT_COMMUNICATE") + " " + getString("SDE_URL_MAY_BE"), IconType.Error);
                    break;
                case AMPushError.InitializingPackager:
                    retString = genErrorText(getString("SDE_COULD_NOT_INITIALIZE"), IconType.Error);
                    break;
                case AMPushError.SendingDataXAM:
                    retString = genErrorText(getString("SDE_COULD_NOT_SEND"), IconType.Error);
                    break;
                case AMPushError.XAMData:
                    retString = genErrorText(getString("SDE_ERROR_XAM_DATA"), IconType.Error);
                    break;
                // OK and OkNoContent share the exported-successfully text.
                case AMPushError.OK:
                case AMPushError.OkNoContent:
                    retString = genErrorText(getString("SDE_XAM_DATA_EXPORTED1"), IconType.Info);
                    break;
                case AMPushError.SiteNotRegistered:
                    retString = genErrorText(getString("SDE_SITE_NOT_REGISTERED"), IconType.Warning);
                    break;
                case AMPushError.ExportingData:
                    retString = genErrorText(getString("SDE_COULD_NOT_EXPORT"), IconType.Error);
                    break;
                case AMPushError.CompressingData:
                    retString = genErrorText(getString("SDE_COULD_NOT_COMPRESS"), IconType.Error);
                    break;
                case AMPushError.EncryptingData:
                    retString = genErrorText(getString("SDE_COULD_NOT_ENCRYPT"), IconType.Error);
                    break;
                case AMPushError.EmailExportTooManyFound:
                    retString = genErrorText(getString("SDE_EMAIL_EXPORT_TOO"), IconType.Error);
                    break;
                case AMPushError.SendingEmailNotification:
                    retString = genErrorText(getString("SDE_UNABLE_SEND_EMAIL"), IconType.Error);
                    break;
                // In-progress and starting share the same info text.
                case AMPushError.DataExportInProgress:
                    retString = genErrorText(getString("SDE_EXPORT_XAM_PROGRESS"), IconType.Info);
                    break;
                case AMPushError.DataExportStarting:
                    retString = genErrorText(getString("SDE_EXPORT_XAM_PROGRESS"), IconType.Info);
                    break;
                case AMPushError.XAMVersionNotCompatible:
                    // The %XAMVERSION% placeholder in the localized message is filled with the
                    // fixed version text given here.
                    retString = genErrorText(getString("SDE_XAM_VERSION_NOT").Replace("%XAMVERSION%", "3.7"), IconType.Warning);
                    break;
                case AMPushError.XAMExperiencedInternalError:
                    retString = genErrorText(getString("SDE_XAM_EXPERIENCED_INTERNAL"), IconType.Error);
                    break;
                case AMPushError.XDMSiteNotFound:
                    retString = genErrorText(getString("SDE_XDM_SITE_NOT"), IconType.Error);
                    break;
                case AMPushError.InvalidXDMAuthentication:
                    retString = genErrorText(getString("SDE_INVALID_XDM_AUTHENTICATION"), IconType.Error);
                    break;
                case AMPushError.XDMAlreadyRegistered:
                    retString = genErrorText(getString("SDE_XDM_ALREADY_REGISTERED"), IconType.Error);
                    break;
                // The four registration progress statuses are shown as info, not as errors.
                case AMPushError.XSMRegistrationInProgress:
                    retString = genErrorText(getString("SDE_REGISTRATION_OBREFEN_SERVICES"), IconType.Info);
                    break;
                case AMPushError.XSMRegistrationPending:
                    retString = genErrorText(getString("SDE_REGISTRATION_CHECK_OBREFEN"), IconType.Info);
                    break;
                case AMPushError.XSMExportSecureSettings:
                    retString = genErrorText(getString("SDE_XDM_REGISTRATION_SETTINGS"), IconType.Info);
                    break;
                case AMPushError.XSMRegistrationStarting:
                    retString = genErrorText(getString("SDE_REGISTRATION_OBREFEN_SERVICES1"), IconType.Info);
                    break;
            } //end switch

            return retString;
        }//end function getAMPushErrorString

        /// <summary>
        /// Combines the connection checks, both interval checks, the four schedule user controls,
        /// the data sync schedule and validSave. It returns true only when all of them pass.
        /// </summary>
        private bool ValidateUIElements()
        {
            // Every check runs, with no short-circuit, so all the validator messages show
            // together.
            bool isvalid1 = validateUserInputForXSMCommunication();
            bool isvalid2 = ValidateReportStatusAndRemoteCommandButtonsInput();
            bool isvalid3 = uc_config_assetMgrExportManaged.isValid();
            bool isvalid4 = uc_config_assetMgrExportUnManaged.isValid();
            bool isvalid5 = uc_config_statusManaged.isValid();
            bool isvalid6 = uc_config_statusUnmanaged.isValid();
            bool isvalid7 = true;
            // The data sync schedule is checked only when it is turned on and the schedule box is
            // enabled.
            if (!scheduleGeneric1.Never && !radNever.Checked && boxSchedule.Enabled)
            {
                // The control's own validation is used only in that case; otherwise the schedule
                // counts as valid.
                isvalid7 = scheduleGeneric1.isValid();
            }
            // validSave returns Page.IsValid, which takes in every validator on the page, so
            // validators set invalid by the earlier checks also make this false.
            bool isvalid8 = validSave();

            // Any single false result makes the whole form invalid.
            if (!isvalid1 || !isvalid2 || !isvalid3 || !isvalid4 || !isvalid5 || !isvalid6 || !isvalid7 || !isvalid8)
                return false;
            return true;
        }

        /// <summary>
        /// Copies the URL and account ID from the form into the new settings, into schedUpdateXAM
        /// and into the proxy constants. It returns whether the publisher URL is unchanged. Nothing
        /// is written to the database here; save_button_click saves the settings afterwards.
        /// </summary>
        private bool SetTheUserEnteredValuesInDB(Obrefen.CWW.CWWLib.Entities.XsmSettings newXsmSettings)
        {
            string urlValue = string.Empty;
            bool isCompanyURLSame = true;

            if (SecurityCommon.ValidateRequestData((txtNameOrIP.Text).Trim(), SecurityCommon.ObjectDataType.Url))
                urlValue = manipulateURL((txtNameOrIP.Text).Trim());

            newXsmSettings.Registration.CommunicationMethod = Entities.XsmSettingsRegistrationCommunicationMethod.WebService;
            // Both push flags on schedUpdateXAM are set whenever this method runs.
            schedUpdateXAM.BoolAssetMgrPushEnabled = true;
            schedUpdateXAM.BoolAssetMgrWebService = true;

            if (txtCompanyID.Text.Trim().Length > 0)
            {
                //Validate the value is a guaranteed good type before assigning it.
                if (SecurityCommon.ValidateRequestData((txtCompanyID.Text).Trim(), SecurityCommon.ObjectDataType.Guid))
                    newXsmSettings.Registration.WebServiceAccountID = new Guid(txtCompanyID.Text.Trim());
            }
            else
            {
                //Don't save the field value because it is an update, but we don't know the password.
                newXsmSettings.Registration.WebServiceAccountID = originalXsmSettings.Registration.WebServiceAccountID;
            }
            
            // The ID saved in the settings, new or kept, is passed on as text.
            schedUpdateXAM.StrAssetMgrCompanyGUID = newXsmSettings.Registration.WebServiceAccountID.ToString();

            if (urlValue.Length > 0)
            {
                string serviceUrl = urlValue.Trim();
                serviceUrl = serviceUrl.TrimEnd(new char[]{'\\', '/'});
                if (serviceUrl.EndsWith("/xcg", true, System.Globalization.CultureInfo.CurrentCulture))
                    serviceUrl = serviceUrl.Substring (0, serviceUrl.Length - 4);
                newXsmSettings.Registration.WebServiceUri = new Uri(serviceUrl + "/UI");
            }
            else
            {
                //Don't save the field value because it is an update, but we don't know the password.
                newXsmSettings.Registration.WebServiceUri = originalXsmSettings.Registration.WebServiceUri;
            }
            // Filled only when schedUpdateXAM has no URL yet; a URL already held there is kept.
            if (schedUpdateXAM.StrAssetMgrURL.Length <= 0)
                schedUpdateXAM.StrAssetMgrURL = newXsmSettings.Registration.WebServiceUri.ToString();


            //Enable communication with the XSM.
            CaldaNex.ConstantsLib.XCGProxyConstants.CanCommunicate = true;
            // The old proxy URL and token are read before they are overwritten, so the change test
            // below can compare against them.
            string oldUrl = CaldaNex.ConstantsLib.XCGProxyConstants.XcgUrl;
            // Like the URL, the token is read before it is replaced.
            string oldToken = CaldaNex.ConstantsLib.XCGProxyConstants.AuthorizationToken;

            //Append the publisher path to the URL.
            urlValue = urlValue.TrimEnd(new char[]{'\\', '/'});
            if (urlValue.EndsWith("/xcg", true, System.Globalization.CultureInfo.CurrentCulture))
                urlValue = urlValue.Substring(0, urlValue.Length - 4);
            urlValue += "/xcg/xcg_publisher.asmx";

            //Update the authentication GUID.
            CaldaNex.ConstantsLib.XCGProxyConstants.XcgUrl = urlValue;
            // The token is the trimmed text from the box, not the parsed Guid.
            CaldaNex.ConstantsLib.XCGProxyConstants.AuthorizationToken = txtCompanyID.Text.Trim();

            //if the complete company URL is not same. The old company URL that is present in the service settings is different from the regsitration page
            if (urlValue != oldUrl)
            {
                // Returned to the caller, where PerformRegistrationWithXSM receives it.
                isCompanyURLSame = false;
            }

            // A change of either the account ID or the URL resets all cached export state and the
            // exported-row marks, so the next export starts from the beginning for the new target.
            if (CaldaNex.ConstantsLib.XCGProxyConstants.AuthorizationToken!=oldToken || urlValue != oldUrl)
            {
                //Reset status for communications with XSM.
                GS.gs_assetMgrRegisterServicesNeeded = true;
                // The stored dates and statuses go back to their empty values, and the
                // registration status becomes Unregistered until registration succeeds again.
                ResetXAMStatus();
                // Cleared together with the status, so the export tracking restarts from the
                // beginning for the new target.
                schedUpdateXAM.ResetExportedRows();
            }

            return isCompanyURLSame;
        }

        /// <summary>
        /// Maps the last stored registration error onto the URL or account validator. Contact
        /// errors mark the URL and site or account errors mark the account ID. Any other value,
        /// including OK and the in-progress statuses, leaves both validators alone and returns
        /// true.
        /// </summary>
        private bool SetTheRegistrationError()
        {
            bool blFlag = true;
            switch ((AMPushError)GS.gs_xcgRegistrationError)
            {
                // Both contact failures are shown on the URL field.
                case AMPushError.CommunicatingReceiverXAM:
                case AMPushError.ContactingXAM:
                    valURL.IsValid = false;
                    valURL.ErrorMessage = getAMPushErrorString((AMPushError)GS.gs_xcgRegistrationError);
                    blFlag = false;
                    break;
                // These errors are all shown on the account ID field.
                case AMPushError.AccountIdNotFound:
                case AMPushError.XAMVersionNotCompatible:
                case AMPushError.XAMExperiencedInternalError:
                case AMPushError.XDMSiteNotFound:
                case AMPushError.InvalidXDMAuthentication:
                case AMPushError.XDMAlreadyRegistered:
                    valCompanyID1.IsValid = false;
                    valCompanyID1.ErrorMessage = getAMPushErrorString((AMPushError)GS.gs_xcgRegistrationError);
                    blFlag = false;
                    break;
            }
            return blFlag;
        }

        /// <summary>
        /// Starts registration through schedUpdateXAM, may wait on the request thread while the
        /// XSMRegistration scheduler event runs, updates the in-progress label and the status
        /// links, and returns the result of SetTheRegistrationError. An exception is logged and
        /// gives false, so the save treats it as invalid.
        /// </summary>
        private bool PerformRegistrationWithXSM(bool isCompanyURLSame)
        {
            try
            {

                // Perform registration with XSM.
                AMPushError registrationStatus = schedUpdateXAM.PerformXSMRegistration();

                // The status before the call is kept so the loop can tell a newly reached
                // Registered status from one that was already stored.
                AMRegistrationStatus iPreStatus = (AMRegistrationStatus)CaldaNex.ConstantsLib.XCGProxyConstants.gs_amRegistrationStatus;
                AMRegistrationStatus iCurStatus = iPreStatus;

                // Looks up the scheduler event by name; its IsRunning result decides both the wait
                // and the in-progress label.
                SchedulerEvent registrationScheduler = new SchedulerEvent(GS, "XSMRegistration");

                // Waiting happens only when the call reports XSMRegistrationStarting; other
                // results go straight to the checks below.
                if (registrationStatus == AMPushError.XSMRegistrationStarting)
                {
                    // we actually used to send registration request to XSM defore we enable AMS in serviceManager page. Now, we don't need to send registraion request to XSM. XSM hub will push registration request to XDM.
                    int registrationTimeout = GS.gs_trafficSwitches & 16;
                    // Masking with 16 gives either 0 or 16. With the bit clear the loop is
                    // skipped. With it set the loop sleeps at most 16 more times after this first
                    // one-second sleep, so about 17 seconds in all.
                    System.Threading.Thread.Sleep(1000);
                    iCurStatus = (AMRegistrationStatus)CaldaNex.ConstantsLib.XCGProxyConstants.gs_amRegistrationStatus;

                    // Each pass sleeps one second on the request thread, so the page response
                    // waits for as long as registration runs.
                    while (registrationScheduler.IsRunning() && registrationTimeout > 0)
                    {
                        // Leaving early needs a change from the status read before registration,
                        // so a site that was already Registered never exits here and waits for the
                        // timeout to run out or the scheduler event to stop.
                        if ((iPreStatus != iCurStatus) && (iCurStatus == AMRegistrationStatus.Registered))
                        {
                            break;
                        }
                        System.Threading.Thread.Sleep(1000);
                        registrationTimeout--;
                        // The status is read again after each sleep so the next pass tests the
                        // latest value.
                        iCurStatus = (AMRegistrationStatus)CaldaNex.ConstantsLib.XCGProxyConstants.gs_amRegistrationStatus;
                    }
                }

                // When the site is registered and the event is still running, the label shows the
                // in-progress text that matches the security mode. Export, import and the
                // registration button are then disabled for this response.
                if (iCurStatus == AMRegistrationStatus.Registered && registrationScheduler.IsRunning())
                {
                    lblRegistrationInProgress.Visible = true;
                    if (currentXsmSettings.DataSync.SecurityMode == Entities.XsmSettingsDataSyncSecurityModes.Normal)
                        lblRegistrationInProgress.Text = getAMPushErrorString(AMPushError.XSMRegistrationInProgress);
                    else
                        lblRegistrationInProgress.Text = getAMPushErrorString(AMPushError.XSMExportSecureSettings);
                    button_export.Enabled = false;
                    button_import.Enabled = false;
                    RequestRegistrationID.Enabled = false;
                }

                if (iCurStatus == AMRegistrationStatus.Registered)
                {
                    // Passing null settings makes LoadStatusSummaryXSMLinkDisplay read the row
                    // itself. Passing false for the disabled flag lets it fill the operations
                    // center and account names.
                    LoadStatusSummaryXSMLinkDisplay(this.GS, null, false);
                }
                    // Display status of the registration.
                    return SetTheRegistrationError();
            }
            catch (Exception ex)
            {
                // Logged and not thrown again, unlike the button handlers; the caller gets false.
                CWWLib.ErrorLog.getInstance().logError("Exception occurred at Perform XSM registration: ", ex);
                return false;
            }
        }
        /// <summary>
        /// This Method handles cancel event raised from the exportandimport web user control.
        /// </summary>
        public void OnExportCancelEventHandler(Object sender, CancelEventArgs e)
        {
            // Export Now is cancelled when the form is invalid; otherwise the whole page is saved
            // first, so the export uses the saved settings.
            e.Cancel = !ValidateUIElements();
            // ValidateUIElements has already filled the validators when the export is cancelled,
            // so the user sees why.
            if (!e.Cancel)
            {
                // The save runs with the export control as sender. The Apply-only steps, the
                // immediate export and status report, and the redirect or reload are therefore
                // skipped.
                save_button_click(sender, new EventArgs());
            }
        }

        /// <summary>
        /// Method called when the save button is clicked to handle the updation of the input values entered in the client.
        /// </summary>    
        /// <param name="sender">Callback object</param>
        /// <param name="e">Information about save button click</param>
        protected void save_button_click(Object sender, EventArgs e)
        {
            try
            {
                // Cleared first so a message from an earlier registration does not stay on the
                // page.
                lblRegistrationInProgress.Text = string.Empty;
                XsmSettingsService xsmSettings = new XsmSettingsService();
                // Work is done on a copy, with URI and account restored from the session snapshot,
                // so nothing reaches the database until validation passes.
                XsmSettings newXsmSettings = currentXsmSettings.Copy();
                newXsmSettings.Registration.WebServiceUri = originalXsmSettings.Registration.WebServiceUri;
                newXsmSettings.Registration.WebServiceAccountID = originalXsmSettings.Registration.WebServiceAccountID;
                MasterPage.DisableSmartNav = true;
                // Validation runs after the copy is taken, so an invalid form leaves both the copy
                // and the database untouched.
                bool isValid = ValidateUIElements();
                // On this path displayStatistics is not called here, but PreRender still runs it
                // before the page renders.
                if (!isValid) return;

                // The high-security radio is read only when the page is not disabled; otherwise
                // the mode from the working copy stays.
                if (!disable_asset_manager_radio.Checked)
                {
                    if (RadiohighSecEnable.Checked) newXsmSettings.DataSync.SecurityMode = Entities.XsmSettingsDataSyncSecurityModes.Secure;
                    else newXsmSettings.DataSync.SecurityMode = Entities.XsmSettingsDataSyncSecurityModes.Normal;
                }

                // The connection fields, the first save and registration happen only for the
                // enable option.
                if (enable_asset_manager_radio.Checked)
                {
                    bool isCompanyURLSame = SetTheUserEnteredValuesInDB(newXsmSettings);

                    // A blank site name is filled from the DNS name, then the IP address, then a
                    // fixed name; an existing name is kept.
                    if (GS.gs_siteName == null || GS.gs_siteName == "")
                    {
                        if (GS.gs_localServerDNSName != null)
                            GS.gs_siteName = GS.gs_localServerDNSName;
                        else if (GS.gs_localServerIPAddress != null)
                            GS.gs_siteName = GS.gs_localServerIPAddress;
                        else
                            GS.gs_siteName = "XDM";
                    }

                    // Save settings in the DB
                    xsmSettings.Save(newXsmSettings);

                    // Set the upgrade compatibility in XSM configuration via registration
                    Registration registration = new Registration();
                    // Runs after the first save, which has stored the URL and account ID; the full
                    // settings save comes later in this method.
                    registration.SetUpgradeCompatableToXSM(newXsmSettings.Registration.WebServiceUri);

                    // A registration error returns false here, and the schedule and data-sync
                    // settings below are then not saved.
                    isValid = PerformRegistrationWithXSM(isCompanyURLSame);

                    // Some registration errors lead to invalid input fields. Do not save new values and just setup page when input fields are invalid.
                }

                // With the disable option registration is skipped, so isValid is still true from
                // validation and this block runs.
                if (isValid)
                {
                    // Web requests are always turned off on save whatever the previous value was.
                    newXsmSettings.RemoteAccess.WebRequestsEnabled = false;

                    // When getScheduler returns null the whole block, including the second save
                    // and the change log, is skipped.
                    BradaVia scheduler = getScheduler();
                    if (scheduler != null)
                    {
                        // Seed values for the GetScheduleForEvent calls in the disable branch;
                        // intvl stays 1 unless a call replaces it.
                        Obrefen.Scheduler.IntervalEnum intvEnum = IntervalEnum.None; long intvl = 1;
                        DateTime nextDT = DateTime.Now;


                        // Set the Remote Commands options in the scheduler.
                        if (radioInstantCommands.Checked)
                        {
                            newXsmSettings.RemoteAccess.CommandSchedule.ScheduleType = Entities.ScheduleTypes.Now;
                        }
                        else if (radioRemoteCommandsNever.Checked)
                        {
                            newXsmSettings.RemoteAccess.CommandSchedule.ScheduleType = Entities.ScheduleTypes.None;
                        }
                        else if (radioRemoteCommandsEvery.Checked)
                        {
                            newXsmSettings.RemoteAccess.CommandSchedule.ScheduleType = Entities.ScheduleTypes.Recurring;
                            newXsmSettings.RemoteAccess.CommandSchedule.IntervalType = Entities.ScheduleIntervalTypes.Minutes;
                            // The interval checked during validation is stored in minutes, and the
                            // first run is set to now.
                            newXsmSettings.RemoteAccess.CommandSchedule.IntervalValue = (long)intTxtRemoteCommandsInterval;
                            newXsmSettings.RemoteAccess.CommandSchedule.NextScheduledDateTime = DateTime.Now;
                        }
                        // Writes the command check boxes and the exclude check boxes into the
                        // copy; both methods invert the box values.
                        SetDisableRemoteBit(newXsmSettings);
                        GetExcludeDataElementsFromUserInterface(newXsmSettings);

                        // Set the Report Application status options in the scheduler.
                        if (radioReportStatusNever.Checked)
                        {
                            // Never keeps the previous next-run time from the working copy and
                            // stores an interval of 1.
                            newXsmSettings.DataSync.ReportApplicationStatusSchedule.ScheduleType = Entities.ScheduleTypes.None;
                            newXsmSettings.DataSync.ReportApplicationStatusSchedule.IntervalType = Entities.ScheduleIntervalTypes.None;
                            newXsmSettings.DataSync.ReportApplicationStatusSchedule.IntervalValue = 1;
                            newXsmSettings.DataSync.ReportApplicationStatusSchedule.NextScheduledDateTime = currentXsmSettings.DataSync.ReportApplicationStatusSchedule.NextScheduledDateTime;
                        }
                        else if (radioReportStatusEvery.Checked)
                        {
                            // The validated report interval, between 15 and 999, is stored in
                            // minutes starting now.
                            newXsmSettings.DataSync.ReportApplicationStatusSchedule.ScheduleType = Entities.ScheduleTypes.Recurring;
                            newXsmSettings.DataSync.ReportApplicationStatusSchedule.IntervalType = Entities.ScheduleIntervalTypes.Minutes;
                            newXsmSettings.DataSync.ReportApplicationStatusSchedule.IntervalValue = (long)intTxtReportStatusInterval;
                            newXsmSettings.DataSync.ReportApplicationStatusSchedule.NextScheduledDateTime = DateTime.Now;
                        }

                        // Set the Push AM option for the scheduler.
                        if (enable_asset_manager_radio.Checked)
                        {
                            newXsmSettings.Registration.CommunicationMethod = Entities.XsmSettingsRegistrationCommunicationMethod.WebService;
                            CaldaNex.ConstantsLib.XCGProxyConstants.CanCommunicate = true;

                            DateTime dt = DateTime.Now;
                            // The hour is drawn from Next(5) and the minute from Next(59), which
                            // spreads the daily settings retrieval across the early hours of today
                            // so that sites do not all call in at once.
                            int hh = MimeZo.SecurityProvider.SecureRandomNumberGenerator.Next(5);
                            int mm = MimeZo.SecurityProvider.SecureRandomNumberGenerator.Next(59);

                            // The time is built on today's date, so it may already be in the past;
                            // the scheduler is left to decide when a past first run fires.
                            DateTime nextTime = new DateTime(dt.Year, dt.Month, dt.Day, hh, mm, 0);

                            // now set scheduler for settings retrieval from XSM
                            if (newXsmSettings.DataSync.SecurityMode == Entities.XsmSettingsDataSyncSecurityModes.Normal)
                                scheduler.SetScheduleForEvent("GetXSMSettings", Obrefen.Scheduler.IntervalEnum.Daily, 1, nextTime);
                            else
                                scheduler.SetScheduleForEvent("GetXSMSettings", Obrefen.Scheduler.IntervalEnum.None, 1, nextTime);

                            
                            // Event names are the numeric event id followed by "PushAM"; for
                            // example an id of 7 gives "7PushAM". displayStatistics reads the same
                            // names.
                            scheduler.SetEventIncludeInSummary((int)Obrefen.Scheduler.EVENT.SchedUpdateAssetManagerManaged + "PushAM", true);
                            scheduler.SetEventIncludeInSummary((int)Obrefen.Scheduler.EVENT.SchedUpdateAssetManagerUnManaged + "PushAM", true);
                            scheduler.SetEventIncludeInSummary("LSync", true);
                            
                            // Both discovery methods are created with the current language id.
                            CaldaNex.Process.DiscoveryProcessComponentXDM dm = new CaldaNex.Process.DiscoveryProcessComponentXDM();
                            dm.CreateBackDoorXSMDiscoveryMethod(LangID);
                            dm.CreateXSMReDiscoveryMethod(LangID);
                        }
                        else if (disable_asset_manager_radio.Checked)
                        {
                            // Communication is turned off in the settings and in the static proxy
                            // flag.
                            newXsmSettings.Registration.CommunicationMethod = Entities.XsmSettingsRegistrationCommunicationMethod.Disabled;
                            CaldaNex.ConstantsLib.XCGProxyConstants.CanCommunicate = false;
                            intvl = 1;
                            string managedEventName = (int)Obrefen.Scheduler.EVENT.SchedUpdateAssetManagerManaged + "PushAM";
                            // Each push event that the scheduler finds gets the interval type
                            // None. The interval and next time read back by GetScheduleForEvent
                            // are written again unchanged.
                            if (scheduler.GetScheduleForEvent(managedEventName, ref intvEnum, ref intvl, ref nextDT))
                            {
                                scheduler.SetScheduleForEvent(managedEventName, Obrefen.Scheduler.IntervalEnum.None, intvl, nextDT);
                            }

                            string unmanagedEventName = (int)Obrefen.Scheduler.EVENT.SchedUpdateAssetManagerUnManaged + "PushAM";
                            if (scheduler.GetScheduleForEvent(unmanagedEventName, ref intvEnum, ref intvl, ref nextDT))
                            {
                                scheduler.SetScheduleForEvent(unmanagedEventName, Obrefen.Scheduler.IntervalEnum.None, intvl, nextDT);
                            }

                            // The remote command and report schedules are set to None here,
                            // overriding what the radios set earlier in this method.
                            newXsmSettings.RemoteAccess.CommandSchedule.ScheduleType = Entities.ScheduleTypes.None;
                            newXsmSettings.RemoteAccess.CommandSchedule.IntervalValue = 1;
                            newXsmSettings.DataSync.ReportApplicationStatusSchedule.ScheduleType = Entities.ScheduleTypes.None;
                            newXsmSettings.DataSync.ReportApplicationStatusSchedule.IntervalType = Entities.ScheduleIntervalTypes.None;
                            newXsmSettings.DataSync.ReportApplicationStatusSchedule.IntervalValue = 1;
                            newXsmSettings.DataSync.ReportApplicationStatusSchedule.NextScheduledDateTime = currentXsmSettings.DataSync.ReportApplicationStatusSchedule.NextScheduledDateTime;
                            // Used by other tasks, but not one controlled by this page.  Data Sync tasks (Managed and Unmanged) rely on this bit being on.
                            scheduler.SetEventIntervalType("GetXSMSettings", Obrefen.Scheduler.IntervalEnum.None);
                        }

                        // The security data export control gives a daily recurring schedule at its
                        // own date. Any other interval type stores None and keeps the previous
                        // next time.
                        if (SecurityCompDataExp.IntervalType == IntervalEnum.Daily)
                        {
                            newXsmSettings.DataSync.SecurityCompDataExportScheule.ScheduleType = Entities.ScheduleTypes.Recurring;
                            newXsmSettings.DataSync.SecurityCompDataExportScheule.IntervalType = Entities.ScheduleIntervalTypes.Days;
                            newXsmSettings.DataSync.SecurityCompDataExportScheule.IntervalValue = 1;
                            newXsmSettings.DataSync.SecurityCompDataExportScheule.NextScheduledDateTime = SecurityCompDataExp.ScheduleDateTime;
                        }
                        else
                        {
                            newXsmSettings.DataSync.SecurityCompDataExportScheule.ScheduleType = Entities.ScheduleTypes.None;
                            newXsmSettings.DataSync.SecurityCompDataExportScheule.IntervalType = Entities.ScheduleIntervalTypes.None;
                            newXsmSettings.DataSync.SecurityCompDataExportScheule.IntervalValue = 1;
                            newXsmSettings.DataSync.SecurityCompDataExportScheule.NextScheduledDateTime = currentXsmSettings.DataSync.SecurityCompDataExportScheule.NextScheduledDateTime;
                        }

                        // If Apply was actually clicked, the registration updates need to be exported to the XSM.  This is as opposed to other
                        //  events which also use this function to call save (ie: Export).
                        if (sender == save_button || sender == apply_button)
                        {
                            // Runs only for the save and apply buttons, before the export and
                            // status report below.
                            Apply();

                            if (enable_asset_manager_radio.Checked)
                            {
                                // Both the settings export and the status report are started at
                                // once after Apply, but only for the enable option.
                                schedUpdateXAM.ExportSettingsToXSM();
                                schedUpdateXAM.reportStatusThread();
                            }
                        }

                        // A registration request forces remote commands to run at once after the
                        // schedule chosen above has been applied.
                        if (sender == RequestRegistrationID)
                            newXsmSettings.RemoteAccess.CommandSchedule.ScheduleType = Entities.ScheduleTypes.Now;

                        // The data sync schedule is changed only when at least one sync option is
                        // chosen; otherwise the copied schedule from the working settings stays.
                        if (radSyncCustChargeBackCodesWithXSM.Checked || radAssman.Checked || radPrinter.Checked || mImpressionCheckBox.Checked)
                        {
                            // With data sync turned off in the schedule control, the original
                            // schedule is copied and then marked None, so its interval and next
                            // run date survive for later.
                            if (!scheduleGeneric1.enableDiscovery)
                            {
                                // Do not touch
                                newXsmSettings.DataSync.DataSyncSchedule = originalXsmSettings.DataSync.DataSyncSchedule.Copy();
                                newXsmSettings.DataSync.DataSyncSchedule.ScheduleType = Entities.ScheduleTypes.None;
                            }
                            else
                            {
                                // If this is being saved for the first time it would be hard to get it set by earlier calls 
                                newXsmSettings.DataSync.DataSyncSchedule.IntervalValue = (long)scheduleGeneric1.interval;
                                newXsmSettings.DataSync.DataSyncSchedule.IntervalType = ScheduleService.GetScheduleIntervalType((IntervalEnum)scheduleGeneric1.intervalType);
                                newXsmSettings.DataSync.DataSyncSchedule.NextScheduledDateTime = scheduleGeneric1.nextSchedTime;
                                newXsmSettings.DataSync.DataSyncSchedule.ScheduleType = Entities.ScheduleTypes.Recurring;

                            }
                        }

                        // Copies the source radios, destination boxes, audit log box and
                        // chargeback choice into the copy.
                        GetDataSynchronizationSettings(newXsmSettings);

                        // Disabled controls keep the saved values; their shown values may be
                        // defaults and must not overwrite the settings.
                        if (uc_config_statusManaged.Enabled)
                        {
                            // Managed printers are always stored with the Full retrieval type; the
                            // unmanaged branch below uses the control's selection.
                            newXsmSettings.DataSync.ManagedPrintersStatusRetrievalSettings.PrinterStatusRetrievalType
                                = PrinterStatusRetrievalTypes.Full;
                            newXsmSettings.DataSync.ManagedPrintersStatusRetrievalSettings.Schedule.ScheduleType
                                = ScheduleService.GetScheduleType(uc_config_statusManaged.scheduleType);
                            newXsmSettings.DataSync.ManagedPrintersStatusRetrievalSettings.Schedule.IntervalValue
                                = uc_config_statusManaged.pollInterval;
                            Entities.ScheduleIntervalTypes siMang = ScheduleService.GetScheduleIntervalType(uc_config_statusManaged.PollIntervalType);
                            newXsmSettings.DataSync.ManagedPrintersStatusRetrievalSettings.Schedule.IntervalType = siMang;
                            // Only the Hours and Seconds interval types set a new next-run time
                            // here; for other types the copied time stays.
                            if (siMang == Entities.ScheduleIntervalTypes.Hours)
                            {
                                newXsmSettings.DataSync.ManagedPrintersStatusRetrievalSettings.Schedule.NextScheduledDateTime = DateTime.Now.AddHours(uc_config_statusManaged.pollInterval);
                            }
                            else if (siMang == Entities.ScheduleIntervalTypes.Seconds)
                            {
                                newXsmSettings.DataSync.ManagedPrintersStatusRetrievalSettings.Schedule.NextScheduledDateTime = DateTime.Now.AddMinutes(uc_config_statusManaged.pollInterval);
                            }
                        }
                        else
                        {
                            // Haven't adjusted these, then just copy prior value
                            newXsmSettings.DataSync.ManagedPrintersStatusRetrievalSettings = originalXsmSettings.DataSync.ManagedPrintersStatusRetrievalSettings.Copy();
                        }

                        if (uc_config_assetMgrExportManaged.Enabled)
                        {
                            newXsmSettings.DataSync.ManagedPrintersExportSettings.Schedule.ScheduleType
                                = ScheduleService.GetScheduleType(uc_config_assetMgrExportManaged.ScheduleType);
                            newXsmSettings.DataSync.ManagedPrintersExportSettings.Schedule.IntervalType
                                = ScheduleService.GetScheduleIntervalType(uc_config_assetMgrExportManaged.IntervalType);
                            newXsmSettings.DataSync.ManagedPrintersExportSettings.Schedule.IntervalValue
                                = uc_config_assetMgrExportManaged.IntervalValue;
                            newXsmSettings.DataSync.ManagedPrintersExportSettings.Schedule.NextScheduledDateTime
                                = uc_config_assetMgrExportManaged.NextScheduledExport;

                            // Deleting non-network printers is always off for managed printers,
                            // whatever the control shows.
                            newXsmSettings.DataSync.ManagedPrintersExportSettings.DeleteNonNetworkPrintersEnabled = false;
                            newXsmSettings.DataSync.ManagedPrintersExportSettings.JobDataExportEnabled
                                = uc_config_assetMgrExportManaged.JobDataExportEnabled;
                            newXsmSettings.DataSync.ManagedPrintersExportSettings.PowerUsageExportEnabled
                                = uc_config_assetMgrExportManaged.PowerUsageExportEnabled;
                            newXsmSettings.DataSync.ManagedPrintersExportSettings.StatusAndAlertHistoryExportEnabled
                                = uc_config_assetMgrExportManaged.StatusAndAlertHistoryExportEnabled;
                        }
                        else
                        {
                            // Haven't adjusted these, then just copy prior value
                            newXsmSettings.DataSync.ManagedPrintersExportSettings = originalXsmSettings.DataSync.ManagedPrintersExportSettings.Copy();
                        }

                        if (uc_config_statusUnmanaged.Enabled)
                        {
                            newXsmSettings.DataSync.UnmanagedPrintersStatusRetrievalSettings.PrinterStatusRetrievalType
                                = GetPrinterStatusRetrievalType(uc_config_statusUnmanaged.StatusSelection);
                            newXsmSettings.DataSync.UnmanagedPrintersStatusRetrievalSettings.Schedule.ScheduleType
                                = ScheduleService.GetScheduleType(uc_config_statusUnmanaged.scheduleType);
                            newXsmSettings.DataSync.UnmanagedPrintersStatusRetrievalSettings.Schedule.IntervalValue
                                = uc_config_statusUnmanaged.pollInterval;
                            Entities.ScheduleIntervalTypes siUnmang = ScheduleService.GetScheduleIntervalType(uc_config_statusUnmanaged.PollIntervalType);
                            newXsmSettings.DataSync.UnmanagedPrintersStatusRetrievalSettings.Schedule.IntervalType = siUnmang;
                            // Starts at now. Hours and Days add the poll interval, so 2 with Days
                            // gives now plus two days; any other type runs from now.
                            DateTime unmangDt = DateTime.Now;
                            if (siUnmang == Entities.ScheduleIntervalTypes.Hours)
                            {
                                unmangDt = unmangDt.AddHours(uc_config_statusUnmanaged.pollInterval);
                            }
                            else if (siUnmang == Entities.ScheduleIntervalTypes.Days)
                            {
                                unmangDt = unmangDt.AddDays(uc_config_statusUnmanaged.pollInterval);
                            }
                            newXsmSettings.DataSync.UnmanagedPrintersStatusRetrievalSettings.Schedule.NextScheduledDateTime = unmangDt;
                        }
                        else
                        {
                            // Haven't adjusted these, then just copy prior value
                            newXsmSettings.DataSync.UnmanagedPrintersStatusRetrievalSettings = originalXsmSettings.DataSync.UnmanagedPrintersStatusRetrievalSettings.Copy();
                        }

                        if (uc_config_assetMgrExportUnManaged.Enabled)
                        {
                            newXsmSettings.DataSync.UnmanagedPrintersExportSettings.Schedule.ScheduleType
                                = ScheduleService.GetScheduleType(uc_config_assetMgrExportUnManaged.ScheduleType);
                            newXsmSettings.DataSync.UnmanagedPrintersExportSettings.Schedule.IntervalType
                                = ScheduleService.GetScheduleIntervalType(uc_config_assetMgrExportUnManaged.IntervalType);
                            newXsmSettings.DataSync.UnmanagedPrintersExportSettings.Schedule.IntervalValue
                                = uc_config_assetMgrExportUnManaged.IntervalValue;
                            newXsmSettings.DataSync.UnmanagedPrintersExportSettings.Schedule.NextScheduledDateTime
                                = uc_config_assetMgrExportUnManaged.NextScheduledExport;

                            // Unlike the managed group, the unmanaged group takes the delete
                            // choice from its control.
                            newXsmSettings.DataSync.UnmanagedPrintersExportSettings.DeleteNonNetworkPrintersEnabled
                                = uc_config_assetMgrExportUnManaged.DeleteNonNetworkPrintersEnabled;
                            newXsmSettings.DataSync.UnmanagedPrintersExportSettings.JobDataExportEnabled
                                = uc_config_assetMgrExportUnManaged.JobDataExportEnabled;
                            newXsmSettings.DataSync.UnmanagedPrintersExportSettings.PowerUsageExportEnabled
                                = uc_config_assetMgrExportUnManaged.PowerUsageExportEnabled;
                            newXsmSettings.DataSync.UnmanagedPrintersExportSettings.StatusAndAlertHistoryExportEnabled
                                = uc_config_assetMgrExportUnManaged.StatusAndAlertHistoryExportEnabled;
                        }
                        else
                        {
                            // Haven't adjusted these, then just copy prior value
                            newXsmSettings.DataSync.UnmanagedPrintersExportSettings = originalXsmSettings.DataSync.UnmanagedPrintersExportSettings.Copy();
                        }
                        
                        // The encryption choice is stored in global settings, not in the settings
                        // row.
                        GS.gs_xsmEnableEncryption = rbCommunicationEncryptionEnabled.Checked;
                        // Save the row to the DB.
                        xsmSettings.Save(newXsmSettings);

                        // The quota default for impressions is loaded and saved back. The
                        // cost-per-click choice itself is stored in the global setting.
                        QuotaSettingsDefault qcsd = PrintControlQuotaManager.GetQuotaSettingsDefaultByItem(PrintControlQuotaMode.NumberOfImpressions);
                        GS.gs_GetCostPerClick = mImpressionCheckBox.Checked;
                        qcsd.Save();

                        // Records the differences between the session snapshot and the saved copy,
                        // with the save description and the shared event id.
                        xsmSettings.LogChanges(Entities.LogEntrySources.CWW,
                                                getRemoteUserID(),
                                                originalXsmSettings,
                                                newXsmSettings,
                                                getRemoteUserAddress(),
                                                AUDIT_LOG_DESCRIPTION_SAVE,
                                                AUDIT_LOG_GALDELOR_EVENTID);

                        // After saving, the settings are read back and become both the new
                        // snapshot and the working copy, so a later Apply compares against what
                        // was really stored.
                        originalXsmSettings = xsmSettings.Get();
                        currentXsmSettings = originalXsmSettings.Copy();
                        // The new snapshot replaces the session value, so the next postback
                        // compares against this save.
                        Session[mSessionKeyOriginalXsmSettings] = originalXsmSettings;
                        }
                }

                // Display statistics. These are the values that come from the XSM.
                displayStatistics();

                // The global settings were just refreshed by displayStatistics. When customer and
                // chargeback sync is on there, the mobile print admin settings are switched so
                // unknown e-mail types are decided by the remote manager. This also runs when
                // registration failed.
                if (GS.gs_SynchCustomersAndChargebackCodesWithXSM)
                {
                    MobilePrintAdmin mpAdmin = MobilePrintManager.GetAdminSettings();
                    // This repeats the outer condition and is always true here.
                    if (GS.gs_SynchCustomersAndChargebackCodesWithXSM)
                    {
                        mpAdmin.OnUnknownEmailType = OnUnknownEmail.DeterminedByXsm;
                        MobilePrintManager.SetAdminSettings(mpAdmin, true);
                    }
                }
                // When registration failed, no redirect or reload happens and the page shows the
                // validator messages.
                if (isValid)
                {
                // Save leaves the page; Apply stays on it and reloads the controls from the
                // settings just saved.
                if (sender == save_button)
                {
                    // Redirect back to the Administration page
                        LoadMasterPage(Page.ResolveUrl("~/Administration/toolAdmin.aspx"));
                }
                
                // asset_manager_checkedChanged refills the controls from the working copy just
                // read back, so a second Apply starts from the saved state.
                if (sender == apply_button)
                    {
                        // Retain page for more than one Apply
                        asset_manager_checkedChanged(sender, e);
                        // Shows the security export schedule the scheduler now holds.
                        SetXPSASExportScheule();
                    }

                    // SYNC button doesn't invoke the save_button click call, but we do need to refresh the display accordingly.
                    if (sender == RequestRegistrationID)
                        SetXPSASExportScheule();
                }

            }
            catch (Exception ex)
            {
                // Logged and thrown again, as in the other handlers.
                CWWLib.ErrorLog.getInstance().logError("Exception occurred at Save_button_click: ", ex);
                throw (ex);
            }
        }//end of function

        /// <summary>
        /// This function will reset the external variables, where XAM settings are stored, back to default values.
        /// </summary>
        protected void ResetXAMStatus()
        {
            // Sets every export, remote command and status report date to DateTime.MinValue and
            // every status code to its no-status value. It also marks the site Unregistered with
            // no registration error. After this, DisableControls turns the remote actions off
            // until registration succeeds.
            GS.gs_assetMgrEndDate = DateTime.MinValue;
            GS.gs_assetMgrEventExportLastDate = DateTime.MinValue;
            GS.gs_assetMgrRemoteCmdLastCheckDate = DateTime.MinValue;
            GS.gs_assetMgrRemoteCmdLastCmdDate = DateTime.MinValue;
            GS.gs_assetMgrStartDate = DateTime.MinValue;
            GS.gs_assetMgrStartDateCurrent = DateTime.MinValue;
            GS.gs_assetMgrStatusRptLastReceived = DateTime.MinValue;
            GS.gs_assetMgrStatusRptLastSent = DateTime.MinValue;
            GS.gs_assetMgrStartDateUnmanged = DateTime.MinValue;
            GS.gs_assetMgrCurrentDateUnmanged = DateTime.MinValue;
            GS.gs_assetMgrEndDateUnmanged = DateTime.MinValue;
            // Status enums are stored in global settings as integers.
            GS.gs_assetMgrEventExportLastStatus = Convert.ToInt32(AMEventDrivenStatus.STATUS_NO_STATUS);
            GS.gs_assetMgrRemoteCmdLastStatus = Convert.ToInt32(AMTaskStatus.StatusNoStatus);
            GS.gs_assetMgrStatus = Convert.ToInt32(AMTaskStatus.StatusNoStatus);
            GS.gs_assetMgrStatusRptLastStatus = Convert.ToInt32(AMReportStatusStatus.StatusNoStatus);
            GS.gs_assetMgrStatusUnmanged = Convert.ToInt32(AMEventDrivenStatus.STATUS_NO_STATUS);
            GS.gs_amRegistrationStatus = (int)AMRegistrationStatus.Unregistered;
            GS.gs_xcgRegistrationError = (int)AMPushError.OK;
        }

        /// <summary>
        /// Method called to gets the Response string corresponding to different errors. In the event of some xml invalid entries/ database connection refusal then this string will be displayed.
        /// </summary>
        /// <param name="amTaskStatus">AMTaskStatus enum</param>
        /// <returns>Description of the error.</returns>
        private string getAMTaskStatus(AMTaskStatus amTaskStatus)
        {
            // Starts from the plain not-available text, which any status without a case keeps.
            string retString = getString("SDE_NOT_AVAILABLE1");

            switch (amTaskStatus)
            {

                case AMTaskStatus.WrongXamVersion:
                    retString = genErrorText(getString("SDE_XAM_VERSION_NOT").Replace("%XAMVERSION%", "3.7"), IconType.Warning);
                    break;
                case AMTaskStatus.FailedRegistration:
                    retString = genErrorText(getString("SDE_CHECK_REMOTE_XAM"), IconType.Warning);
                    break;
                case AMTaskStatus.XAMSiteNotRegistered:
                    retString = genErrorText(getString("SDE_SITE_NOT_REGISTERED"), IconType.Warning);
                    break;
                case AMTaskStatus.FailedUnknown:
                    retString = genErrorText(getString("SDE_CANNOT_COMMUNICATE_XAM"), IconType.Error);
                    break;
                case AMTaskStatus.AttemptingRegistration:
                    retString = genErrorText(getString("SDE_CHECK_REMOTE_XAM"), IconType.Warning);
                    break;
                // These two statuses return plain text without icon markup.
                case AMTaskStatus.StatusNoStatus:
                    retString = getString("SDE_NOT_AVAILABLE1");
                    break;
                case AMTaskStatus.NoCommandsProcessed:
                    retString = getString("SDE_NO_COMMANDS_PROCESSED");
                    break;
                case AMTaskStatus.RefreshPrinterStatusFailed:
                    retString = genErrorText(getString("SDE_REFRESH_PRINTER_STATUS"), IconType.Error);
                    break;
                case AMTaskStatus.RefreshPrinterStatusSucceeded:
                    retString = genErrorText(getString("SDE_REFRESH_PRINTER_STATUS1"), IconType.Info);
                    break;
                case AMTaskStatus.RefreshPrinterListFailed:
                    retString = genErrorText(getString("SDE_SERVICE_MANAGER_SWEEP3"), IconType.Error);
                    break;
                case AMTaskStatus.RefreshPrinterListSucceeded:
                    retString = genErrorText(getString("SDE_SERVICE_MANAGER_SWEEP2"), IconType.Info);
                    break;
                case AMTaskStatus.RebootPrinterFailed:
                    retString = genErrorText(getString("SDE_PRINTER_REBOOT_FAILED"), IconType.Error);
                    break;
                case AMTaskStatus.RebootPrinterSucceeded:
                    retString = genErrorText(getString("SDE_PRINTER_REBOOT_SUCCEEDED"), IconType.Info);
                    break;
                case AMTaskStatus.TestPrintSheetFailed:
                    retString = genErrorText(getString("SDE_TEST_PRINT_FAILED"), IconType.Error);
                    break;
                case AMTaskStatus.TestPrintSheetSucceeded:
                    retString = genErrorText(getString("SDE_TEST_PRINT_SUCCEEDED"), IconType.Info);
                    break;
                case AMTaskStatus.ReportAppStatusFailed:
                // ReportAppStatusSucceededNoChange shares the failure text and the error icon.
                case AMTaskStatus.ReportAppStatusSucceededNoChange:
                    retString = genErrorText(getString("SDE_REPORTING_APPLICATION_STATUS"), IconType.Error);
                    break;
                case AMTaskStatus.ReportAppStatusSucceeded:
                // Both success statuses share the info text.
                case AMTaskStatus.ReportAppStatusSucceededChanged:
                    retString = genErrorText(getString("SDE_REPORTING_APPLICATION_STATUS1"), IconType.Info);
                    break;
                case AMTaskStatus.SuccessfulManagedUnmanaged:
                    retString = genErrorText(getString("SDE_MANAGEDUNMANAGED_DEVICE_SUCCESSFUL"), IconType.Info);
                    break;
                case AMTaskStatus.FailedManagedUnmanaged:
                    retString = genErrorText(getString("SDE_MANAGEDUNMANAGED_DEVICE_FAILED"), IconType.Error);
                    break;
                case AMTaskStatus.SuccessfulDataExport:
                    retString = genErrorText(getString("SDE_EXPORT_DATA_SUCCESSFUL"), IconType.Info);
                    break;
                case AMTaskStatus.FailedDataExport:
                    retString = genErrorText(getString("SDE_EXPORT_DATA_FAILED"), IconType.Error);
                    break;
                case AMTaskStatus.Downloadapplicationsettings:
                    retString = genErrorText(getString("SDE_SERVICE_MANAGER_SWEEP"), IconType.Info);
                    break;
                // This status and DownlaodAppSettingsFailed break without a message, so they
                // return the plain not-available text.
                case AMTaskStatus.Downloadapplicationsettingssuscess:
                     break;
                case AMTaskStatus.UpgradeDeviceSucceeded:
                    retString = genErrorText(getString("SDE_TROUBLESHOOT_DEVICE_SUCCEEDED"), IconType.Info);
                    break;
                case AMTaskStatus.UpgradeDeviceFailed:
                    retString = genErrorText(getString("SDE_TROUBLESHOOT_DEVICE_FAILED"), IconType.Error);
                    break;
                case AMTaskStatus.TroubleshootDeviceSucceeded:
                    retString = genErrorText(getString("SDE_UPGRADE_DEVICE_SUCCESSFUL"), IconType.Info);
                    break;
                case AMTaskStatus.TroubleshootDeviceFailed:
                    retString = genErrorText(getString("SDE_UPGRADE_DEVICE_FAILED"), IconType.Error);
                    break;
                case AMTaskStatus.DownlaodAppSettingsFailed:
                    break;
                case AMTaskStatus.DownlaodAppSettingsFailedHttpError:
                    retString = genErrorText(getString("SDE_DOWNLOAD_APPLICATION_SETTINGS1"), IconType.Info);
                    break;
                case AMTaskStatus.DownlaodAppSettingsFailedReadError:
                    retString = genErrorText(getString("SDE_DOWNLOAD_APPLICATION_SETTINGS2"), IconType.Error);
                    break;
            }

            return retString;
        }//end of function getAMTaskStatus

        /// <summary>
        /// Method called to gets the Response string corresponding to different errors. In the event of some xml invalid entries/ database connection refusal then this string will be displayed.
        /// </summary>
        /// <param name="amReportStatusStatus">AMReportStatusStatus</param>
        /// <returns>Description of the error.</returns>
        private string getAMReportStatusStatus(AMReportStatusStatus amReportStatusStatus)
        {
            // Starts from the plain not-available text for any status without a case.
            string retString = getString("SDE_NOT_AVAILABLE1");

            switch (amReportStatusStatus)
            {
                case AMReportStatusStatus.WrongXamVersion:
                    retString = genErrorText(getString("SDE_XAM_VERSION_NOT").Replace("%XAMVERSION%", "3.7"), IconType.Warning);
                    break;
                // FailedRegistration and AttemptingRegistration share one warning text.
                case AMReportStatusStatus.FailedRegistration:
                    retString = genErrorText(getString("SDE_REPORTING_STATUS_XAM"), IconType.Warning);
                    break;
                case AMReportStatusStatus.XAMSiteNotRegistered:
                    retString = genErrorText(getString("SDE_SITE_NOT_REGISTERED"), IconType.Warning);
                    break;
                case AMReportStatusStatus.FailedUnknown:
                    retString = genErrorText(getString("SDE_CANNOT_COMMUNICATE_XAM"), IconType.Error);
                    break;
                case AMReportStatusStatus.AttemptingRegistration:
                    retString = genErrorText(getString("SDE_REPORTING_STATUS_XAM"), IconType.Warning);
                    break;
                case AMReportStatusStatus.StatusNoStatus:
                    retString = getString("SDE_NOT_AVAILABLE1");
                    break;
                case AMReportStatusStatus.Failed:
                    retString = genErrorText(getString("SDE_FAILED2"), IconType.Error);
                    break;
                case AMReportStatusStatus.ReturnStatusRequirement:
                    retString = genErrorText(getString("SDE_RETURN_STATUS_OUTSTANDING"), IconType.Warning);
                    break;
                case AMReportStatusStatus.Succeeded:
                    retString = genErrorText(getString("SDE_SUCCEEDED"), IconType.Info);
                    break;
            }

            return retString;
        }//end of function getAMReportStatusStatus

        /// <summary>
        /// Method called when the Remote Commands check now button is clicked to handle any updation of the input values entered in the client.
        /// </summary>    
        /// <param name="sender">Callback object</param>
        /// <param name="e">Information about save button click</param>
        protected void btnRemoteCommandsCheckNow_Click(Object sender, EventArgs e)
        {
            // Runs a remote-commands check at once through schedUpdateXAM and shows the returned
            // status on the page.
            try
            {
                MasterPage.DisableSmartNav = true;

                if (!validateUserInputForXSMCommunication())
                    return;

                if (disable_asset_manager_radio.Checked)
                    return;
                // Starts as FailedRegistration; only the enable option replaces it with the
                // thread's result.
                AMTaskStatus amTaskStatus = AMTaskStatus.FailedRegistration;


                if (enable_asset_manager_radio.Checked)
                {
                    amTaskStatus = schedUpdateXAM.remoteCommandsThread();
                }

                // FailedUnknown marks the validator. The two registration statuses show in the
                // busy label only when commands are not set to run immediately. Other statuses
                // show nothing here except through displayStatistics.
                if (amTaskStatus == AMTaskStatus.FailedUnknown)
                {
                    val_check_now.IsValid = false;
                    val_check_now.ErrorMessage = getAMTaskStatus(amTaskStatus);
                }
                else if (amTaskStatus == AMTaskStatus.AttemptingRegistration && currentXsmSettings.RemoteAccess.CommandSchedule.ScheduleType != Entities.ScheduleTypes.Now)
                {
                    lblRemoteCommandsBusy.Visible = true;
                    lblRemoteCommandsBusy.Text = getAMTaskStatus(amTaskStatus);
                }
                else if (amTaskStatus == AMTaskStatus.FailedRegistration && currentXsmSettings.RemoteAccess.CommandSchedule.ScheduleType != Entities.ScheduleTypes.Now)
                {
                    lblRemoteCommandsBusy.Visible = true;
                    lblRemoteCommandsBusy.Text = getAMTaskStatus(amTaskStatus);
                }

                // Display status.
                displayStatistics();

                // The URL box is left trimmed after the check.
                txtNameOrIP.Text = txtNameOrIP.Text.Trim();
            }
            catch (Exception ex)
            {
                CWWLib.ErrorLog.getInstance().logError("Exception occurred at ExportSettings: ", ex);
                throw (ex);
            }
        }//end of function

        /// <summary>
        /// Method called when the Report Application Status Send Now button is clicked to handle any updation of the input values entered in the client.
        /// </summary>    
        /// <param name="sender">Callback object</param>
        /// <param name="e">Information about button click</param>
        protected void btnReportStatusSendNow_Click(Object sender, EventArgs e)
        {
            // Sends an application status report at once through schedUpdateXAM and shows the
            // result, in the same way as the remote-commands check.
            try
            {
                MasterPage.DisableSmartNav = true;

                if (!validateUserInputForXSMCommunication())
                    return;

                if (disable_asset_manager_radio.Checked)
                    return;

                AMReportStatusStatus amReportStatus = AMReportStatusStatus.FailedRegistration;
                if (enable_asset_manager_radio.Checked)
                {
                    amReportStatus = schedUpdateXAM.reportStatusThread();

                }

                // Unlike the remote-commands check, the busy label shows whatever the command
                // schedule is. Only the FailedRegistration result writes an action log entry.
                if (amReportStatus == AMReportStatusStatus.FailedUnknown)
                {
                    val_report_now.IsValid = false;
                    val_report_now.ErrorMessage = getAMReportStatusStatus(amReportStatus);
                }
                else if (amReportStatus == AMReportStatusStatus.AttemptingRegistration)
                {
                    lblReportStatusBusy.Visible = true;
                    lblReportStatusBusy.Text = getAMReportStatusStatus(amReportStatus);
                }
                else if (amReportStatus == AMReportStatusStatus.FailedRegistration)
                {
                    lblReportStatusBusy.Visible = true;
                    lblReportStatusBusy.Text = getAMReportStatusStatus(amReportStatus);
                    ActionLog.addActionLog(GS, "SDE_ADMINISTRATION", "SDE_ASSET_MANAGER",
                        "SDE_REPORTED_STATUS_XAM", getRemoteUserID(),
                        DateTime.Now, getRemoteUserAddress());
                }

                // Display the status.
                displayStatistics();
                // The URL box is left trimmed after the report.
                txtNameOrIP.Text = txtNameOrIP.Text.Trim();
            }
            catch (Exception ex)
            {
                CWWLib.ErrorLog.getInstance().logError("Exception occurred at btnReportStatusSendNow_Click: ", ex);
                throw (ex);
            }
        }//end of function

        /// <summary>
        /// Method called when there is a change in the status of both the Enable and Disable Asset Manager Radio buttons. Being a callback this method handles any change in the status for this combination of radio buttons.
        /// </summary>    
        /// <param name="sender">Callback object</param>
        /// <param name="e">Information about IP checkbox Click</param>
        protected void asset_manager_checkedChanged(Object sender, EventArgs e)
        {
            // Called when the radio changes and after Apply. When enabled it fills the
            // remote-commands box from the scheduler's AMRemoteCommands interval;
            // enableDisableAssetManagerRadio later sets that box again from the working settings.
            if (enable_asset_manager_radio.Checked)
            {
                BradaVia scheduler= getScheduler();
                Obrefen.Scheduler.IntervalEnum retIntEnum = Obrefen.Scheduler.IntervalEnum.None;
                long retIntVal=0;
                DateTime retDTTM= DateTime.Now;
                if (scheduler != null)
                {
                    retIntEnum = Obrefen.Scheduler.IntervalEnum.None;
                    retIntVal = 0;
                    retDTTM = System.DateTime.Now;

                    // The return value is not checked; the box shows whatever interval the call
                    // leaves in retIntVal.
                    scheduler.GetScheduleForEvent("AMRemoteCommands", ref retIntEnum, ref retIntVal, ref retDTTM);
                    txtRemoteCommandsInterval.Text = retIntVal.ToString();
                }
                SetXPSASExportScheule();
            }

            if (string.IsNullOrEmpty(txtNameOrIP.Text.Trim()) && enable_asset_manager_radio.Checked)
            {
                // This URL is only a default placed in an empty box while enabled; it is never
                // saved unless the user saves the form.
                txtNameOrIP.Text = "https://office.services.example/servicesmanager";
            }

            // Applies the radio choice to the rest of the page.
            enableDisableAssetManagerRadio();
        }//End of Function

        /// <summary>
        /// Sets the action controls from the stored registration status. When the site is not
        /// Registered it turns them off and returns early. When it is Registered it turns them on,
        /// except when communication is disabled in both the settings and the radio.
        /// </summary>
        private void DisableControls()
        {
            bool enableDisable = false;
            if (GS.gs_amRegistrationStatus != (int)AMRegistrationStatus.Registered)
            {
                btnReportStatusSendNow.Enabled = enableDisable;
                btnRemoteCommandsCheckNow.Enabled = enableDisable;

                uc_config_assetMgrExportManaged.EnableExportButton = enableDisable;
                uc_config_assetMgrExportUnManaged.EnableExportButton = enableDisable;

                button_export.Enabled = enableDisable;
                button_import.Enabled = enableDisable;

                boxCustChargeBackCodes.Enabled = enableDisable;
                mImpressionBoundBox.Enabled = enableDisable;
                // Unchecked as well as disabled, so the box shows off while the site is not
                // registered.
                mImpressionCheckBox.Checked = false;
                radAssman.Enabled = enableDisable;
                tr_DestinationPrinter.Enabled = enableDisable;
                tr_DestinationPrinterNote.Enabled = enableDisable;
                boxDeviceChargebackPrices.Enabled = enableDisable;

                // The status controls are reloaded from the working settings in both branches; the
                // export controls are reloaded only when registered.
                LoadStatusManaged();
                LoadStatusUnmanaged();
                
                SecurityCompDataExp.EnableDisableControl = enableDisable;
                return;
            }

            // Reached only for a Registered site.
            enableDisable = true;

            // A site that is registered but has the connection turned off keeps the state set by
            // the callers.
            if (currentXsmSettings.Registration.CommunicationMethod == Entities.XsmSettingsRegistrationCommunicationMethod.Disabled &&
                disable_asset_manager_radio.Checked)
            {
                return;
            }

            btnReportStatusSendNow.Enabled = enableDisable;
            // The manual check is turned off when commands already run immediately.
            btnRemoteCommandsCheckNow.Enabled = (currentXsmSettings.RemoteAccess.CommandSchedule.ScheduleType != Entities.ScheduleTypes.Now ? enableDisable : false);
            uc_config_assetMgrExportManaged.EnableExportButton = enableDisable;
            uc_config_assetMgrExportUnManaged.EnableExportButton = enableDisable;
            LoadStatusManaged();
            LoadStatusUnmanaged();
            LoadAssetMgrExportManaged();
            LoadAssetMgrExportUnmanaged();

            button_export.Enabled = enableDisable;
            button_import.Enabled = enableDisable;

            boxCustChargeBackCodes.Enabled = enableDisable;
            mImpressionBoundBox.Enabled = enableDisable;

            boxDataSource.Enabled = enableDisable;
            boxDeviceChargebackPrices.Enabled = enableDisable;

            boxSchedule.Enabled = enableDisable;

            syncNowButton.Enabled = enableDisable;
            radAssman.Enabled = enableDisable;
            tr_DestinationPrinter.Enabled = enableDisable;
            tr_DestinationPrinterNote.Enabled = enableDisable;
            SecurityCompDataExp.EnableDisableControl = enableDisable;
        }

        /// <summary>
        /// Applies the enable/disable radio to the whole page in layers. First it sets the base
        /// state from the radio, then the busy-task overrides, then DisableControls for
        /// registration. After that it reloads the status and export controls and sets the schedule
        /// controls from the registration status. Later steps can switch controls back on or off.
        /// </summary>
        private void enableDisableAssetManagerRadio()
        {
            bool enableDisable = (!disable_asset_manager_radio.Checked);
            lblURL.Enabled = enableDisable;
            lblAccountID.Enabled = enableDisable;

            txtNameOrIP.Enabled = enableDisable;
            txtCompanyID.Enabled = enableDisable;

            btnReportStatusSendNow.Enabled = enableDisable;
            btnRemoteCommandsCheckNow.Enabled = enableDisable;

            uc_config_assetMgrExportManaged.EnableExportButton = enableDisable;
            uc_config_assetMgrExportUnManaged.EnableExportButton = enableDisable;

            button_export.Enabled = enableDisable;
            button_import.Enabled = enableDisable;
            RequestRegistrationID.Enabled = enableDisable;

            if (enableDisable)
            {
                // A task that is still running keeps its check-now button off, even when enabled.
                if (schedUpdateXAM.IsBusyRemoteCommands)
                {
                    btnRemoteCommandsCheckNow.Enabled = false;
                }

                if (schedUpdateXAM.IsBusyReportStatus)
                {
                    btnReportStatusSendNow.Enabled = false;
                }

                trRemoteCommandsCheckEveryWebService.Visible = true;
            }

            // The security radios are set again from the working copy on each call, so an Apply
            // reload shows the saved mode.
            if (currentXsmSettings.DataSync.SecurityMode == Entities.XsmSettingsDataSyncSecurityModes.Secure)
                RadiohighSecEnable.Checked = true;
            else
                RadiohighSecDisable.Checked = true;

            if (enableDisable)
            {
                // Only when enabled; a disabled page skips the registration-based settings.
                DisableControls();
            }

            // Set after DisableControls; the schedule step at the end of this method sets the same
            // controls again.
            uc_config_statusManaged.Enabled = enableDisable;
            uc_config_assetMgrExportManaged.Enabled = enableDisable;
            uc_config_statusUnmanaged.Enabled = enableDisable;
            uc_config_assetMgrExportUnManaged.Enabled = enableDisable;
            if (enableDisable)
            {
                LoadStatusManaged();
                LoadStatusUnmanaged();
                LoadAssetMgrExportManaged();
                LoadAssetMgrExportUnmanaged();
            }
            RemoteCommandsBndBox.Enabled = enableDisable;
            ReportAppStatusBndBox.Enabled = enableDisable;
            HighSecurity.Enabled = enableDisable;

            // Both boxes are filled again from the settings and the scheduler after their enabled
            // state is set.
            SetRemoteCommandsBoundBox();
            SetReportStatusBoundBox();

            radAssman.Enabled = enableDisable;
            tr_DestinationPrinter.Enabled = enableDisable;
            tr_DestinationPrinterNote.Enabled = enableDisable;
            boxCustChargeBackCodes.Enabled = enableDisable;

            mImpressionBoundBox.Enabled = enableDisable;

            // Also calls Read_FromDB, which refreshes global settings and resets the sync radios
            // from the working copy.
            SetSynchronizationOptions();

            // The security export control is only switched off here; when enabled, its state comes
            // from DisableControls.
            if (!enableDisable)
                SecurityCompDataExp.EnableDisableControl = enableDisable;

            if (enable_asset_manager_radio.Checked)
            {
                ConfigureScheduleSubMenuVisibility();
            }
            else if (disable_asset_manager_radio.Checked)
            {
                EnableDisableScheduleSubMenu(false);
            }
            else
            {
                ConfigureScheduleSubMenuVisibility();
            }
        }
        
        /// <summary>
        /// Turns the schedule controls on only when the stored registration status is Registered.
        /// </summary>
        private void ConfigureScheduleSubMenuVisibility()
        {
            if (GS.gs_amRegistrationStatus == (int)AMRegistrationStatus.Registered)
            {
                EnableDisableScheduleSubMenu(true);
            }
            else
            {
                EnableDisableScheduleSubMenu(false);
            }
        }

        /// <summary>
        /// Sets the remote command and report boxes, the data sync schedule box, the check-now
        /// button and the four status and export controls to one state.
        /// </summary>
        private void EnableDisableScheduleSubMenu(bool enable)
        {
            RemoteCommandsBndBox.Enabled = enable;
            btnRemoteCommandsCheckNow.Enabled = enable;

            ReportAppStatusBndBox.Enabled = enable;
            boxSchedule.Enabled = enable;

            uc_config_statusManaged.Enabled = enable;
            uc_config_assetMgrExportManaged.Enabled = enable;
            uc_config_statusUnmanaged.Enabled = enable;
            uc_config_assetMgrExportUnManaged.Enabled = enable;
        }

        /// <summary>
        /// Formats a date and time for display.
        /// </summary>
        /// <param name="dateTime">DateTime value to display.</param>
        /// <returns>DateTime value, if valid, or "Not Available".</returns>
        private string getDateTimeAsString(DateTime dateTime)
        {
            // Format G is the general date and long time pattern of the current culture.
            if (Common.isNull(dateTime)) return getString("SDE_NOT_AVAILABLE1");
            return string.Format("{0:G}", dateTime);
        }//end of function

        /// <summary>
        /// Method called to display the stats and also display records corresponding to the information that is present in the Global settings table.
        /// </summary>
        private void displayStatistics()
        {
            // Refreshed first because background tasks update these values. Every value shown
            // below comes from this refreshed state, the settings row or the scheduler.
            GS.Refresh();

            DateTime lastCommTime = DateTime.MinValue;
            try
            {
                // A null stored value converts to DateTime.MinValue, which the check below treats
                // as no communication yet.
                lastCommTime = Convert.ToDateTime(GS.getValue("gs_XcgLastCommunication"));
            }
            catch (ArgumentException)
            {
                // If parsing with the server culture fails, the stored value is parsed again as
                // en-US. An exception from that second attempt is not caught and escapes from
                // displayStatistics.
                lastCommTime = Convert.ToDateTime(GS.getValue("gs_XcgLastCommunication"), System.Globalization.CultureInfo.GetCultureInfo("en-US").DateTimeFormat);
            }
            catch (FormatException)
            {
                lastCommTime = Convert.ToDateTime(GS.getValue("gs_XcgLastCommunication"), System.Globalization.CultureInfo.GetCultureInfo("en-US").DateTimeFormat);
            }
            catch (InvalidCastException)
            {
                lastCommTime = Convert.ToDateTime(GS.getValue("gs_XcgLastCommunication"), System.Globalization.CultureInfo.GetCultureInfo("en-US").DateTimeFormat);
            }

            DateTime lastCommAttempt = DateTime.MinValue;
            try
            {
                // Parsed the same way as the last communication time, with an en-US retry.
                lastCommAttempt = Convert.ToDateTime(GS.getValue("gs_XcgLastAttempt"));
            }
            catch (ArgumentException)
            {
                lastCommAttempt = Convert.ToDateTime(GS.getValue("gs_XcgLastAttempt"), System.Globalization.CultureInfo.GetCultureInfo("en-US").DateTimeFormat);
            }
            catch (FormatException)
            {
                lastCommAttempt = Convert.ToDateTime(GS.getValue("gs_XcgLastAttempt"), System.Globalization.CultureInfo.GetCultureInfo("en-US").DateTimeFormat);
            }
            catch (InvalidCastException)
            {
                lastCommAttempt = Convert.ToDateTime(GS.getValue("gs_XcgLastAttempt"), System.Globalization.CultureInfo.GetCultureInfo("en-US").DateTimeFormat);
            }

            //Last communications.
            if (lastCommTime != DateTime.MinValue)
            {
                DateTime now = System.DateTime.Now;
                TimeSpan timeSinceLastComm = now.Subtract(lastCommTime);
                // Only the Hours and Minutes parts are shown, so days are dropped; 2 days 3 hours
                // 5 minutes is shown as "3 hours 5 minutes".
                last_CommAge.Text = timeSinceLastComm.Hours + " " + getString("SDE_HOURS1") + " " + timeSinceLastComm.Minutes + " " + getString("SDE_MINUTES1");
                // The full date and time of the last successful contact.
                last_SuccessfulComm.Text = getDateTimeAsString(lastCommTime);
            }
            else
            {
                last_CommAge.Text = getString("SDE_NOT_AVAILABLE1");
                last_SuccessfulComm.Text = getString("SDE_NOT_AVAILABLE1");
            }

            //Last communications attempt.
            if (lastCommAttempt != DateTime.MinValue)
            {
                // Read through AppGlobalSettingsUtils, not GS. The comparison is exact against
                // Boolean.TrueString, so only the text "True" counts as success.
                Object oGSReturn = AppGlobalSettingsUtils.GetValueForKey("gs_XcgLastAttemptSuccess");
                // If the success flag is missing, the last-attempt label keeps whatever text it
                // already had.
                if (oGSReturn != null)
                {
                    if ((string)oGSReturn == System.Boolean.TrueString)
                        last_CommAttempt.Text = genErrorText(getDateTimeAsString(lastCommAttempt), IconType.Info);
                    else
                        last_CommAttempt.Text = genErrorText(getDateTimeAsString(lastCommAttempt), IconType.Error);
                }
            }
            else
            {
                last_CommAttempt.Text = getString("SDE_NOT_AVAILABLE1");
            }

            //Registration.
            XsmSettingsService xsmSettingsService = new XsmSettingsService(GS);
            // A fresh read of the row, not currentXsmSettings. Together with the radio test, a
            // disable choice that is not yet saved already shows Disabled.
            XsmSettings xsmSettings = xsmSettingsService.Get();

            if(disable_asset_manager_radio.Checked || xsmSettings.Registration.CommunicationMethod == Entities.XsmSettingsRegistrationCommunicationMethod.Disabled)
                registration_literal.Text = genErrorText(getString("SDE_DISABLED"), IconType.Warning);
            else
            {
                // The stored integer status picks the text; any value without a case shows plain
                // not-available text.
                switch (GS.gs_amRegistrationStatus)
                {
                    case ((int)AMRegistrationStatus.NotRegistered):
                        registration_literal.Text = genErrorText(LangObject.getString(LangID, "SDE_NOT_REGISTERED"), Obrefen.CWW.CWWLib.IconType.Error);
                        break;
                    case ((int)AMRegistrationStatus.Registered):
                        registration_literal.Text = genErrorText(LangObject.getString(LangID, "SDE_REGISTERED"), Obrefen.CWW.CWWLib.IconType.Info);
                        break;
                    case ((int)AMRegistrationStatus.RegistrationPending):
                        registration_literal.Text = genErrorText(LangObject.getString(LangID, "SDE_PENDING_REGISTRATION"), Obrefen.CWW.CWWLib.IconType.Warning);
                        break;
                    case ((int)AMRegistrationStatus.XdmAlreadyRegistered):
                        registration_literal.Text = genErrorText(LangObject.getString(LangID, "SDE_XDM_ALREADY_REGISTERED"), Obrefen.CWW.CWWLib.IconType.Warning);
                        break;
                    case ((int)AMRegistrationStatus.AuthenticationFailed):
                        registration_literal.Text = genErrorText(LangObject.getString(LangID, "SDE_OBREFEN_SERVICES_MANAGER3"), Obrefen.CWW.CWWLib.IconType.Error);
                        break;
                    default:
                        registration_literal.Text = LangObject.getString(LangID, "SDE_NOT_AVAILABLE1");
                        break;
                }//end switch
            }
            // The same text is shown in a second place.
            registration_literal1.Text = registration_literal.Text;

            // The operations center and account names are filled only when the status tab is
            // selected.
            if (tbNavStatus.Selected)
                LoadStatusSummaryXSMLinkDisplay(this.GS, xsmSettings, disable_asset_manager_radio.Checked);

            // Registration errors are shown on the validators on every refresh while the web
            // service method is in use, not only right after saving.
            if (currentXsmSettings.Registration.CommunicationMethod == Entities.XsmSettingsRegistrationCommunicationMethod.WebService)
                SetTheRegistrationError();

            //These values are updated by service/program, so need database refresh.
            BradaVia scheduler = getScheduler();

            // These ref variables are shared by both push-event lookups, so the second call starts
            // with the values left by the first.
            Obrefen.Scheduler.IntervalEnum intvEnum = IntervalEnum.None;
            Int64 intvl = 0;
            DateTime nextSchedTime = System.DateTime.Now;

            //Start date
            if (Common.isNull(GS.gs_assetMgrStartDate))
            {
                startDate_literal.Text = getString("SDE_NOT_AVAILABLE1");
            }
            else
            {
                startDate_literal.Text = getDateTimeAsString(GS.gs_assetMgrStartDate);
            }

            //End date.
            if (Common.isNull(GS.gs_assetMgrEndDate))
            {
                endDate_literal.Text = getString("SDE_NOT_AVAILABLE1");
            }
            else
            {
                endDate_literal.Text = getDateTimeAsString(GS.gs_assetMgrEndDate);
            }

            //Status.
            if (Common.isNull(GS.gs_assetMgrStatus))
            {
                status_literal.Text = getString("SDE_NOT_AVAILABLE1");
            }
            else if (GS.gs_assetMgrStatus == (int)AMPushError.OkNoContent)
            {
                // For OkNoContent the text is rebuilt only when no export is running; otherwise
                // the label keeps its previous text.
                if (!GS.gs_assetMgrExporting)
                {
                    status_literal.Text = GS.gs_assetMgrPrintersExported + " " + getString("SDE_DEVICES_AND");
                    status_literal.Text += " " + GS.gs_assetMgrJobsExported + " " + getString("SDE_JOBS") + " ";
                    status_literal.Text += getString("SDE_EXPORTED_SUCCESSFULLY_SERVICES");
                    status_literal.Text = genErrorText(status_literal.Text, IconType.Info);
                }
            }
            else
            {
                status_literal.Text = getAMPushErrorString((AMPushError)GS.gs_assetMgrStatus);
            }

            //Next Start date
            if (scheduler != null &&
                scheduler.GetScheduleForEvent((int)Obrefen.Scheduler.EVENT.SchedUpdateAssetManagerManaged + "PushAM", ref intvEnum, ref intvl, ref nextSchedTime))
            {

                // An interval type of None shows "not scheduled" instead of a time.
                if (intvEnum == Obrefen.Scheduler.IntervalEnum.None)
                {
                    nextStartDate_literal.Text = getString("SDE_NOT_SCHEDULED");
                }
                else
                {
                    nextStartDate_literal.Text = String.Format("{0:G}", nextSchedTime);
                }
            }

            //Unmanged Device Things
            if (Common.isNull(GS.gs_assetMgrStartDateUnmanged))
            {
                unManaged_StartDate.Text = getString("SDE_NOT_AVAILABLE1");
            }
            else
            {
                unManaged_StartDate.Text = getDateTimeAsString(GS.gs_assetMgrStartDateUnmanged);
            }

            //End date.
            if (Common.isNull(GS.gs_assetMgrEndDateUnmanged))
            {
                unManaged_EndDate.Text = getString("SDE_NOT_AVAILABLE1");
            }
            else
            {
                unManaged_EndDate.Text = getDateTimeAsString(GS.gs_assetMgrEndDateUnmanged);
            }

            //Status.
            if (Common.isNull(GS.gs_assetMgrStatusUnmanged))
            {
                unManaged_Status.Text = getString("SDE_NOT_AVAILABLE1");
            }
            else if (GS.gs_assetMgrStatusUnmanged == (int)AMPushError.OkNoContent)
            {
                if (!GS.gs_UnManagedAssetMgrExporting)
                {
                    unManaged_Status.Text = GS.gs_UnManagedAssetMgrPrintersExported + " " + getString("SDE_DEVICES_AND");
                    unManaged_Status.Text += " " + GS.gs_UnManagedAssetMgrJobsExported + " " + getString("SDE_JOBS") + " ";
                    unManaged_Status.Text += getString("SDE_EXPORTED_SUCCESSFULLY_SERVICES");
                    unManaged_Status.Text = genErrorText(unManaged_Status.Text, IconType.Info);
                }
            }
            else
            {
                unManaged_Status.Text = getAMPushErrorString((AMPushError)GS.gs_assetMgrStatusUnmanged);
            }

            //Next Start date
            if (scheduler != null &&
                scheduler.GetScheduleForEvent((int)Obrefen.Scheduler.EVENT.SchedUpdateAssetManagerUnManaged + "PushAM", ref intvEnum, ref intvl, ref nextSchedTime))
            {

                if (intvEnum == Obrefen.Scheduler.IntervalEnum.None)
                {
                    unManaged_NextStartDate.Text = getString("SDE_NOT_SCHEDULED");
                }
                else
                {
                    unManaged_NextStartDate.Text = String.Format("{0:G}", nextSchedTime);
                }
            }

            if (!Common.isNull(GS.gs_assetMgrCurrentDateUnmanged))
            {
                UnMananagedRowCurrentDate.Visible = true;
                unManaged_CurrStartDate.Text = getDateTimeAsString(GS.gs_assetMgrCurrentDateUnmanged);
            }

            if (GS.gs_assetMgrExporting)
            {
                trCurrSyncDate.Visible = true;
                currStartDate_literal.Text = getDateTimeAsString(GS.gs_assetMgrStartDateCurrent);
                // Progress lines are added only when there is a total to show. For example 3
                // exported of 10 gives "3 of 10" followed by the printers-exported text.
                if (GS.gs_assetMgrPrintersToExport > 0)
                {
                    currStartDate_literal.Text += "<br>" + GS.gs_assetMgrPrintersExported.ToString() + " " + getString("SDE_OF") +
                        " " + GS.gs_assetMgrPrintersToExport.ToString() + " " + getString("SDE_PRINTERS_EXPORTED");
                }

                // Job progress also needs job tracking to be on.
                if (GS.gs_assetMgrExportJobTracking && GS.gs_assetMgrJobsToExport > 0)
                {
                    currStartDate_literal.Text += "<br>" + GS.gs_assetMgrJobsExported.ToString() + " " + getString("SDE_OF") +
                        " " + GS.gs_assetMgrJobsToExport.ToString() + " " + getString("SDE_JOBS_EXPORTED");
                }

                lblExportBusyManaged.Visible = true;
                lblExportBusyManaged.Text = getAMPushErrorString(AMPushError.DataExportInProgress);
            }
            else
            {
                trCurrSyncDate.Visible = false;
                currStartDate_literal.Text = "";

                lblExportBusyManaged.Visible = false;
                lblExportBusyManaged.Text = "";
            }

            if (GS.gs_UnManagedAssetMgrExporting)
            {
                UnMananagedRowCurrentDate.Visible = true;
                unManaged_CurrStartDate.Text = getDateTimeAsString(GS.gs_assetMgrCurrentDateUnmanged);
                // The unmanaged group uses the attempted counts as its totals.
                if (GS.gs_UnManagedAssetMgrPrintersAttempted > 0)
                {
                    unManaged_CurrStartDate.Text += "<br>" + GS.gs_UnManagedAssetMgrPrintersExported.ToString() + " " + getString("SDE_OF") +
                        " " + GS.gs_UnManagedAssetMgrPrintersAttempted.ToString() + " " + getString("SDE_PRINTERS_EXPORTED");
                }

                if (GS.gs_UnManagedAssetMgrExportingJobs && GS.gs_UnManagedAssetMgrJobsAttempted > 0)
                {
                    unManaged_CurrStartDate.Text += "<br>" + GS.gs_UnManagedAssetMgrJobsExported.ToString() + " " + getString("SDE_OF") +
                        " " + GS.gs_UnManagedAssetMgrJobsAttempted.ToString() + " " + getString("SDE_JOBS_EXPORTED");
                }

                lblExportBusyUnManaged.Visible = true;
                lblExportBusyUnManaged.Text = genErrorText(getString("SDE_EXPORT_UNMANAGED_GROUP"), IconType.Info);
            }
            else
            {
                UnMananagedRowCurrentDate.Visible = false;
                unManaged_CurrStartDate.Text = "";

                lblExportBusyUnManaged.Visible = false;
                lblExportBusyUnManaged.Text = "";
            }

            //Remote Commands last command date.
            litXAMCommandsLastCommandDate.Text = getDateTimeAsString(GS.gs_assetMgrRemoteCmdLastCmdDate);

            //Remote Commands last check date.
            litXAMCommandsLastCheckDate.Text = getDateTimeAsString(GS.gs_assetMgrRemoteCmdLastCheckDate);

            //Remote Commands last status.
            litXAMRemoteCommandsLastStatus.Text = getAMTaskStatus((AMTaskStatus)GS.gs_assetMgrRemoteCmdLastStatus);
            // The busy label and the disabled button appear only when commands are not set to run
            // immediately.
            if (schedUpdateXAM.IsBusyRemoteCommands && currentXsmSettings.RemoteAccess.CommandSchedule.ScheduleType != Entities.ScheduleTypes.Now)
            {
                lblRemoteCommandsBusy.Visible = true;
                lblRemoteCommandsBusy.Text = getAMTaskStatus(AMTaskStatus.AttemptingRegistration);
                btnRemoteCommandsCheckNow.Enabled = false;
            }
            else
            {
                lblRemoteCommandsBusy.Visible = false;
                lblRemoteCommandsBusy.Text = "";
            }

            //Report App Status last sent date.
            litXDMStatusLastSentDate.Text = getDateTimeAsString(GS.gs_assetMgrStatusRptLastSent);

            //Report App Status last received date.
            litXDMStatusLastReceivedDate.Text = getDateTimeAsString(GS.gs_assetMgrStatusRptLastReceived);

            //Report App Status last status.
            litXDMStatusLastStatus.Text = getAMReportStatusStatus((AMReportStatusStatus)GS.gs_assetMgrStatusRptLastStatus);
            // Unlike remote commands, a running report always disables the send-now button.
            if (schedUpdateXAM.IsBusyReportStatus == true)
            {
                lblReportStatusBusy.Visible = true;
                lblReportStatusBusy.Text = getAMReportStatusStatus(AMReportStatusStatus.AttemptingRegistration);
                btnReportStatusSendNow.Enabled = false;
            }
            else
            {
                lblReportStatusBusy.Visible = false;
                lblReportStatusBusy.Text = "";
            }

            lblSynchronizeInProgress.Text = genErrorText(getString("SDE_SYNCHRONIZATION_PROGRESS"), IconType.Info);
            //Sync In Progress label visibility
            lblSynchronizeInProgress.Visible = ((syncStarted || scheduler != null && scheduler.IsEventRunning("LSync")) || 
                    (scheduler != null && scheduler.IsEventRunning("CustomerChargebackSync")));

            //Disable controls if registration is not registered
            if (!Page.IsPostBack)
            {
                // On postbacks DisableControls is not called here; the handlers and
                // enableDisableAssetManagerRadio set the states instead.
                DisableControls();
            }
        } //end of function displayStatistics

        /// <summary>
        /// Method called when the submitted string has to be fixed as there can be some special chars present. Special chars like " < > ® are to be replaced by corresponding html codes.    
        /// </summary>
        /// <param name="strIn">String to be checked for special characters and if found then to be replaced</param>
        /// <returns>Replaced String</returns>
        private string fixSpecialChars(string strIn)
        {
            // Null is returned as null. Example: "a<b" becomes "a&lt;b". An ampersand is not
            // encoded, so "&lt;" in the input passes through unchanged.
            if (strIn != null)
            {
                // Encoding is done only when a special character is present; otherwise the same
                // string instance is returned.
                if (strIn.IndexOfAny(specialChars) != -1)
                {
                    StringBuilder out1 = new StringBuilder(strIn);
                    out1.Replace("\"", "&quot;");
                    out1.Replace("<", "&lt;");
                    out1.Replace(">", "&gt;");
                    out1.Replace("®", "&reg;");
                    return out1.ToString();
                }
            }
            return strIn;
        }//end of function

        /// <summary>
        /// Method called to set the values present in the database setting of remote commands into the client UI widgets.
        /// </summary>   
        private void SetRemoteCommandsBoundBox()
        {
            // The Now choice leaves the next-check literal untouched.
            if (currentXsmSettings.RemoteAccess.CommandSchedule.ScheduleType == Entities.ScheduleTypes.Now)
            {
                radioInstantCommands.Checked = true;
                txtRemoteCommandsInterval.Enabled = false;
            }
            else if (currentXsmSettings.RemoteAccess.CommandSchedule.ScheduleType == Entities.ScheduleTypes.None)
            {
                radioRemoteCommandsNever.Checked = true;
                txtRemoteCommandsInterval.Enabled = false;
                litXAMCommandsNextCheckDate.Text = getString("SDE_NOT_SCHEDULED");
            }
            else
            {
                radioRemoteCommandsEvery.Checked = true;
                txtRemoteCommandsInterval.Enabled = true;
                litXAMCommandsNextCheckDate.Text = String.Format("{0:G}", currentXsmSettings.RemoteAccess.CommandSchedule.NextScheduledDateTime);
            }
            // The stored interval is put in the box for every schedule type, including Now and
            // None.
            txtRemoteCommandsInterval.Text = currentXsmSettings.RemoteAccess.CommandSchedule.IntervalValue.ToString();
        }//end of function

        /// <summary>
        /// Each check box means the command is turned off, so it shows the inverse of the stored
        /// enabled flag. SetDisableRemoteBit inverts it back on save.
        /// </summary>
        private void SetRemoteCommandsDisable()
        {
            chkOnOffDiscoveries.Checked = !currentXsmSettings.RemoteAccess.CommandDiscoveriesEnabled;
            chkOnOffDeviceExport.Checked = !currentXsmSettings.RemoteAccess.CommandDeviceExportEnabled;
            chkOnOffNetworkSettings.Checked = !currentXsmSettings.RemoteAccess.CommandNetworkSettingsEnabled;
            chkOnOffUpgradeDevice.Checked = !currentXsmSettings.RemoteAccess.CommandUpgradeDeviceEnabled;
            chkOnOffGetDeviceStatus.Checked = !currentXsmSettings.RemoteAccess.CommandGetDeviceStatusEnabled;
            chkOnOffRebootDevice.Checked = !currentXsmSettings.RemoteAccess.CommandRebootDeviceEnabled;
            chkOnOffTroubleshootDevice.Checked = !currentXsmSettings.RemoteAccess.CommandTroubleshootDeviceEnabled;
            chkOnOffPrintTestPage.Checked = !currentXsmSettings.RemoteAccess.CommandPrintTestPageEnabled;
            chkOnOffStopStartManageDevice.Checked = !currentXsmSettings.RemoteAccess.CommandStartStopManagingDeviceEnabled;

            chkDeleteDevice.Checked = !currentXsmSettings.RemoteAccess.CommandDeleteDeviceEnabled;
        }

        /// <summary>
        /// Each box is checked when the field is not sent locally. The field names must match those
        /// in GetExcludeDataElementsFromUserInterface, so a load followed by a save keeps the same
        /// setting.
        /// </summary>
        private void SetExcludeDataElementsToUserInterface()
        {
            chkExcludeDataElementsIPAddress.Checked             = !GetExcludeDataElementSetting("IPAddress", currentXsmSettings);
            chkExcludeDataElementsIPv4Address.Checked           = !GetExcludeDataElementSetting("IPv4Address", currentXsmSettings);
            chkExcludeDataElementsIPv4Subnet.Checked            = !GetExcludeDataElementSetting("SubnetAddress", currentXsmSettings);
            chkExcludeDataElementsIPv4Gateway.Checked           = !GetExcludeDataElementSetting("IPGateway", currentXsmSettings);
            chkExcludeDataElementsLastIPv4Address.Checked       = !GetExcludeDataElementSetting("LastIPAddress", currentXsmSettings);
            chkExcludeDataElementsIPv6Address.Checked           = !GetExcludeDataElementSetting("IPv6Address", currentXsmSettings);
            chkExcludeDataElementsIPv6Prefix.Checked            = !GetExcludeDataElementSetting("IPv6PrefixLength", currentXsmSettings);
            chkExcludeDataElementsLastIPv6Address.Checked       = !GetExcludeDataElementSetting("LastIPv6Address", currentXsmSettings);
            chkExcludeDataElementsDnsName.Checked               = !GetExcludeDataElementSetting("DNSName", currentXsmSettings);
            chkExcludeDataElementsMacAddress.Checked            = !GetExcludeDataElementSetting("MACAddress", currentXsmSettings);
            chkExcludeDataElementsQueueName.Checked             = !GetExcludeDataElementSetting("QueueName", currentXsmSettings);
            chkExcludeDataElementsSystemName.Checked            = !GetExcludeDataElementSetting("PrinterName", currentXsmSettings);
            chkExcludeDataElementsIpxNetwork.Checked            = !GetExcludeDataElementSetting("IPXNetwork", currentXsmSettings);
            chkExcludeDataElementsIpxAddress.Checked            = !GetExcludeDataElementSetting("IPXAddress", currentXsmSettings);
            chkExcludeDataElementsIpxPrintServer.Checked        = !GetExcludeDataElementSetting("IPXServerName", currentXsmSettings);
            chkExcludeDataElementsDeviceLocation.Checked        = !GetExcludeDataElementSetting("Location", currentXsmSettings);
            chkExcludeDataElementsSystemContact.Checked         = !GetExcludeDataElementSetting("SysContact", currentXsmSettings);
            chkExcludeDataElementsFaxNumber.Checked             = !GetExcludeDataElementSetting("FaxPhoneNumber", currentXsmSettings);
            chkExcludeDataElementsCustomerAssetNumber.Checked   = !GetExcludeDataElementSetting("CustomerAssetNumber", currentXsmSettings);
            chkExcludeDataElementsCustomProperty1.Checked       = !GetExcludeDataElementSetting("Cust1", currentXsmSettings);
            chkExcludeDataElementsCustomProperty2.Checked       = !GetExcludeDataElementSetting("Cust2", currentXsmSettings);
            chkExcludeDataElementsCustomProperty3.Checked       = !GetExcludeDataElementSetting("Cust3", currentXsmSettings);
            chkExcludeDataElementsCustomProperty4.Checked       = !GetExcludeDataElementSetting("Cust4", currentXsmSettings);
            chkExcludeDataElementsCustomProperty5.Checked       = !GetExcludeDataElementSetting("Cust5", currentXsmSettings);
        }

        /// <summary>
        /// Looks up one field by name in the row's export field list and returns its local send
        /// flag.
        /// </summary>
        private bool GetExcludeDataElementSetting(string fieldName, XsmSettings xsmSettings)
        {
            XsmSettingsPrinterExportData xsmSettingsPrinterExportData = 
                (new XsmSettingsPrinterExportDataService()).GetSetting(
                fieldName,
                xsmSettings.DataSync.PrinterExportDataFields);

            // A field that has no stored entry is treated as sent locally, so its exclude box
            // shows unchecked.
            if (xsmSettingsPrinterExportData == null)
            {
                // Exlcuded because by default `not Send` is `Send Locally`
                return true;
            }

            // The caller inverts this value to get the check box state.
            return xsmSettingsPrinterExportData.SendEnabledLocally;
        }

        /// <summary>
        /// Method called to set the for the Report Status Bound Box with values present in the database
        /// </summary>   
        private void SetReportStatusBoundBox()
        {
            // Reads the AMReportStatus event from the scheduler, not from the settings row, so the
            // radios show what the scheduler holds.
            BradaVia scheduler = getScheduler();

            Obrefen.Scheduler.IntervalEnum intvEnum = IntervalEnum.None;
            Int64 intvl = 0;
            DateTime nextSchedTime = System.DateTime.Now;

            if (scheduler != null)
            {
                scheduler.GetScheduleForEvent("AMReportStatus", ref intvEnum, ref intvl, ref nextSchedTime);
            }
            // The Never branch also runs when there is no scheduler, because the interval then
            // stays None.
            if (intvEnum == Obrefen.Scheduler.IntervalEnum.None)
            {
                radioReportStatusNever.Checked = true;
                txtReportStatusInterval.Text = intvl.ToString();
                txtReportStatusInterval.Enabled = false;
                litXDMStatusNextDate.Text = getString("SDE_NOT_SCHEDULED");
            }
            else if (intvEnum == IntervalEnum.Minutes)
            {
                radioReportStatusEvery.Checked = true;
                txtReportStatusInterval.Text = intvl.ToString();
                txtReportStatusInterval.Enabled = true;
                litXDMStatusNextDate.Text = String.Format("{0:G}", nextSchedTime);
            }
            // Whatever branch ran, a checked Every radio keeps its box enabled.
            if (radioReportStatusEvery.Checked)
            {
                txtReportStatusInterval.Enabled = true;
            }
        }//end of function

        /// <summary>
        /// Method called to set the synchronization options. This basically reads the DB table and reflect the modifications in the UI widgets.
        /// </summary>    
        private void SetSynchronizationOptions()
        {
            // Read_FromDB first sets the sync radios and literals. The schedule control is then
            // filled from the data sync schedule.
            Read_FromDB();
            if (currentXsmSettings.DataSync.DataSyncSchedule.ScheduleType == Entities.ScheduleTypes.Recurring)
            {
                scheduleGeneric1.enableDiscovery = true;
                scheduleGeneric1.interval = (int)currentXsmSettings.DataSync.DataSyncSchedule.IntervalValue;
                scheduleGeneric1.intervalType = (int)ScheduleService.GetIntervalEnum(currentXsmSettings.DataSync.DataSyncSchedule.IntervalType);
                scheduleGeneric1.nextSchedTime = currentXsmSettings.DataSync.DataSyncSchedule.NextScheduledDateTime;

            }
            else
            {
                // A schedule that is not recurring shows discovery off with defaults of daily,
                // interval 1 and a first run one hour from now.
                scheduleGeneric1.enableDiscovery = false;
                scheduleGeneric1.intervalType = (int)Obrefen.Scheduler.IntervalEnum.Daily;
                scheduleGeneric1.interval = 1;
                scheduleGeneric1.nextSchedTime = DateTime.Now.AddHours(1);
            }
        }

        #region ExportandImport Widget Event handlers

        /// <summary>
        /// This Method handles the display Messages raised from the exportandimport web user control.
        /// </summary>        
        private void uc_config_assetMgrExportManaged_dispMsg(string message, int groupIDParam)
        {
            // Shared by both export controls; the message goes to the label of the group whose id
            // matches. An unknown id is ignored.
            if (groupIDParam == Convert.ToInt32(Obrefen.Scheduler.EVENT.SchedUpdateAssetManagerUnManaged))
            {
                lblExportBusyUnManaged.Visible = true;
                lblExportBusyUnManaged.Text = message;
            }
            else if (groupIDParam == Convert.ToInt32(Obrefen.Scheduler.EVENT.SchedUpdateAssetManagerManaged))
            {
                lblExportBusyManaged.Visible = true;
                lblExportBusyManaged.Text = message;
            }
        }

        #endregion

        /// <summary>
        /// Copies the ten command check boxes into the copy; a checked box turns that command off.
        /// </summary>
        private void SetDisableRemoteBit(XsmSettings newXsmSettings)
        {
            newXsmSettings.RemoteAccess.CommandDeleteDeviceEnabled          = !chkDeleteDevice.Checked;
            newXsmSettings.RemoteAccess.CommandDeviceExportEnabled          = !chkOnOffDeviceExport.Checked;
            newXsmSettings.RemoteAccess.CommandDiscoveriesEnabled           = !chkOnOffDiscoveries.Checked;
            newXsmSettings.RemoteAccess.CommandGetDeviceStatusEnabled       = !chkOnOffGetDeviceStatus.Checked;
            newXsmSettings.RemoteAccess.CommandNetworkSettingsEnabled       = !chkOnOffNetworkSettings.Checked;
            newXsmSettings.RemoteAccess.CommandPrintTestPageEnabled         = !chkOnOffPrintTestPage.Checked;
            newXsmSettings.RemoteAccess.CommandRebootDeviceEnabled          = !chkOnOffRebootDevice.Checked;
            newXsmSettings.RemoteAccess.CommandStartStopManagingDeviceEnabled = !chkOnOffStopStartManageDevice.Checked;
            newXsmSettings.RemoteAccess.CommandTroubleshootDeviceEnabled    = !chkOnOffTroubleshootDevice.Checked;
            newXsmSettings.RemoteAccess.CommandUpgradeDeviceEnabled         = !chkOnOffUpgradeDevice.Checked;
        
        }

        /// <summary>
        /// Sends each field name with its exclude box; the names match
        /// SetExcludeDataElementsToUserInterface.
        /// </summary>
        private void GetExcludeDataElementsFromUserInterface(XsmSettings newXsmSettings)
        {
            GetExcludeDataElementFromUserInterface(newXsmSettings, "IPAddress", chkExcludeDataElementsIPAddress.Checked);
            GetExcludeDataElementFromUserInterface(newXsmSettings, "IPv4Address", chkExcludeDataElementsIPv4Address.Checked);
            GetExcludeDataElementFromUserInterface(newXsmSettings, "SubnetAddress", chkExcludeDataElementsIPv4Subnet.Checked);
            GetExcludeDataElementFromUserInterface(newXsmSettings, "IPGateway", chkExcludeDataElementsIPv4Gateway.Checked);
            GetExcludeDataElementFromUserInterface(newXsmSettings, "LastIPAddress", chkExcludeDataElementsLastIPv4Address.Checked);
            GetExcludeDataElementFromUserInterface(newXsmSettings, "IPv6Address", chkExcludeDataElementsIPv6Address.Checked);
            GetExcludeDataElementFromUserInterface(newXsmSettings, "IPv6PrefixLength", chkExcludeDataElementsIPv6Prefix.Checked);
            GetExcludeDataElementFromUserInterface(newXsmSettings, "LastIPv6Address", chkExcludeDataElementsLastIPv6Address.Checked);
            GetExcludeDataElementFromUserInterface(newXsmSettings, "DNSName", chkExcludeDataElementsDnsName.Checked);
            GetExcludeDataElementFromUserInterface(newXsmSettings, "MACAddress", chkExcludeDataElementsMacAddress.Checked);
            GetExcludeDataElementFromUserInterface(newXsmSettings, "QueueName", chkExcludeDataElementsQueueName.Checked);
            GetExcludeDataElementFromUserInterface(newXsmSettings, "PrinterName", chkExcludeDataElementsSystemName.Checked);
            GetExcludeDataElementFromUserInterface(newXsmSettings, "IPXNetwork", chkExcludeDataElementsIpxNetwork.Checked);
            GetExcludeDataElementFromUserInterface(newXsmSettings, "IPXAddress", chkExcludeDataElementsIpxAddress.Checked);
            GetExcludeDataElementFromUserInterface(newXsmSettings, "IPXServerName", chkExcludeDataElementsIpxPrintServer.Checked);
            GetExcludeDataElementFromUserInterface(newXsmSettings, "Location", chkExcludeDataElementsDeviceLocation.Checked);
            GetExcludeDataElementFromUserInterface(newXsmSettings, "SysContact", chkExcludeDataElementsSystemContact.Checked);
            GetExcludeDataElementFromUserInterface(newXsmSettings, "FaxPhoneNumber", chkExcludeDataElementsFaxNumber.Checked);
            GetExcludeDataElementFromUserInterface(newXsmSettings, "CustomerAssetNumber", chkExcludeDataElementsCustomerAssetNumber.Checked);
            GetExcludeDataElementFromUserInterface(newXsmSettings, "Cust1", chkExcludeDataElementsCustomProperty1.Checked);
            GetExcludeDataElementFromUserInterface(newXsmSettings, "Cust2", chkExcludeDataElementsCustomProperty2.Checked);
            GetExcludeDataElementFromUserInterface(newXsmSettings, "Cust3", chkExcludeDataElementsCustomProperty3.Checked);
            GetExcludeDataElementFromUserInterface(newXsmSettings, "Cust4", chkExcludeDataElementsCustomProperty4.Checked);
            GetExcludeDataElementFromUserInterface(newXsmSettings, "Cust5", chkExcludeDataElementsCustomProperty5.Checked);
        }

        private void GetExcludeDataElementFromUserInterface(
            XsmSettings newXsmSettings,
            string fieldName,
            bool excludeDataElement)
        {
            // Looks in the copy's list, so a new entry is added to the settings being saved, not
            // to the working copy.
            XsmSettingsPrinterExportData xsmSettingsPrinterExportData =
                (new XsmSettingsPrinterExportDataService()).GetSetting(
                fieldName,
                newXsmSettings.DataSync.PrinterExportDataFields);

            if (xsmSettingsPrinterExportData == null)
            {
                // A missing field entry is created with Send set to true, so it is exported to the
                // remote manager unless the local flag below turns it off.
                xsmSettingsPrinterExportData = new XsmSettingsPrinterExportData();
                xsmSettingsPrinterExportData.FieldName = fieldName;
                xsmSettingsPrinterExportData.Send = true;

                newXsmSettings.DataSync.PrinterExportDataFields.Add(xsmSettingsPrinterExportData);
            }

            // A checked exclude box turns off local sending only; the remote Send flag is left as
            // it was.
            xsmSettingsPrinterExportData.SendEnabledLocally = !excludeDataElement;
        }

        /// <summary>
        /// Method called to set the configuration of the page.
        /// </summary>    
        private void Setup_Page()
        {
            // On first load a site that uses the web service runs registration before the page
            // controls are filled, so the registration status shown is current.
            if (currentXsmSettings.Registration.CommunicationMethod == Entities.XsmSettingsRegistrationCommunicationMethod.WebService)
            {
                // The returned result is not used here, but validator messages set by the call
                // still show.
                PerformRegistrationWithXSM(true);
            }

            // The radios follow the stored communication method; any other method leaves both
            // unchecked.
            disable_asset_manager_radio.Checked = (currentXsmSettings.Registration.CommunicationMethod == Entities.XsmSettingsRegistrationCommunicationMethod.Disabled);
            enable_asset_manager_radio.Checked = (currentXsmSettings.Registration.CommunicationMethod == Entities.XsmSettingsRegistrationCommunicationMethod.WebService);
            // A missing URI gives null, which is put into the box unchanged.
            string urlValue = currentXsmSettings.Registration.WebServiceUri == null ? null : currentXsmSettings.Registration.WebServiceUri.ToString();

            if (urlValue != null)
            {
                // The stored URI ends in /UI, which save adds; it is cut off so the box shows the
                // URL as the user typed it. Using LastIndexOf with a value above 0 leaves a URI
                // that starts with /UI unchanged.
                int iIndex = urlValue.LastIndexOf("/UI");
                if (iIndex > 0)
                    urlValue = urlValue.Substring(0, iIndex);
            }
            txtNameOrIP.Text = urlValue;

            // An unset account ID shows as an empty box.
            txtCompanyID.Text = currentXsmSettings.Registration.WebServiceAccountID == Guid.Empty
                                ? string.Empty
                                : currentXsmSettings.Registration.WebServiceAccountID.ToString();
            // assetMgrTab Remote Commands subtab
            SetRemoteCommandsBoundBox();
            // Fills the command and exclude check boxes from the working settings.
            SetRemoteCommandsDisable();
            SetExcludeDataElementsToUserInterface();

            QuotaSettingsDefault qcsd = PrintControlQuotaManager.GetQuotaSettingsDefaultByItem(PrintControlQuotaMode.NumberOfImpressions);
            // The check box follows the global setting, not the quota default loaded just before.
            mImpressionCheckBox.Checked = GS.gs_GetCostPerClick;

            // assetMgrTab Report Application Status subtab
            SetReportStatusBoundBox();

            // set scheduler for XPS AS
           SetXPSASExportScheule();

            int displayCount = new DeviceDB(GS.Dsn).getNonNetPrinterCount();

            // The full enable/disable pass runs only on first load; on postbacks handlers such as
            // asset_manager_checkedChanged call it.
            if (!this.Page.IsPostBack)
            {
                enableDisableAssetManagerRadio();                
            }

            // The footnotes are rebuilt with the image path resolved for the current application.
            footCommunication1.Text = "<img src=\"" + Page.ResolveUrl("~/images/2warning.gif") + "\"/>&nbsp;" + LangObject.getString(LangID, "SDE_ACCOUNT_ID_SHOULD1");
            footCommunication2.Text = "<sup>[1]</sup>&nbsp;" + LangObject.getString(LangID, "SDE_NO_DATA_WILL");
            _LblSyncFromXSMWarn.Text = genErrorText(getString("SDE_ALL_LOCALLY_MANAGED"), IconType.Warning);
        }
        /// <summary>
        /// Method called to set the XPS AS Export schedule
        /// </summary>  
        private void SetXPSASExportScheule()
        {
            // Reads the ExportXDMSettingsXSM event from the scheduler into SecurityCompDataExp.
            // save_button_click later reads the interval type and date back from that control.
            // Interval types other than None and Daily leave the control unchanged.
            BradaVia scheduler = getScheduler();

            Obrefen.Scheduler.IntervalEnum intvEnum = IntervalEnum.None;
            Int64 intvl = 0;
            DateTime nextSchedTime = System.DateTime.Now;

            if (scheduler != null)
            {
                scheduler.GetScheduleForEvent("ExportXDMSettingsXSM", ref intvEnum, ref intvl, ref nextSchedTime);
            }
            if (intvEnum == Obrefen.Scheduler.IntervalEnum.None)
            {
                SecurityCompDataExp.IntervalType = intvEnum;
                SecurityCompDataExp.ScheduleDateTime = nextSchedTime;
                SecurityCompDataExp.NextScheduledDateTimeLabel = getString("SDE_NEXT_SCHEDULED_RETRIEVAL1");
            }
            else if (intvEnum == IntervalEnum.Daily)
            {
                SecurityCompDataExp.IntervalType = intvEnum;
                SecurityCompDataExp.ScheduleDateTime = nextSchedTime;
                // The next retrieval date is appended in MM/dd/yyyy form, whatever the user's
                // culture.
                SecurityCompDataExp.NextScheduledDateTimeLabel = getString("SDE_NEXT_SCHEDULED_RETRIEVAL") + " " + SecurityCompDataExp.ScheduleDateTime.ToString("MM/dd/yyyy");
            }
        }

        /// <summary>
        /// Invoked when the assetManager.aspx web page is loaded. 
        /// It calls helper functions to display the HTML and populate the HTML elements on the page.
        /// </summary>   
        protected void Page_Load(Object sender, EventArgs e)
        {
            try
            {
                // A non-Pro site is sent to the home page.
                if (!CWWPro)
                    Response.Redirect(Page.ResolveUrl("~/home.aspx"));
              
                GS.Refresh();

                // Created again on every request; its busy flags are read during this request.
                schedUpdateXAM = new SchedUpdateAssetManager(GS);

                XsmSettingsService xsmSettingsService = new XsmSettingsService(GS);
                // Read fresh on every request, so the user's edits live only in the controls until
                // a save.
                currentXsmSettings = xsmSettingsService.Get();

                if (!this.Page.IsPostBack)
                {
                    // The first GET stores the settings snapshot in session; every postback
                    // compares against it and Save logs changes relative to it.
                    Session[mSessionKeyOriginalXsmSettings] = currentXsmSettings;

                    // First-load defaults for the unmanaged status control. The first run is the
                    // start of the next hour, so a page opened at 14:37 gets 15:00 today.
                    // LoadStatusUnmanaged, called further down, replaces the poll interval.
                    this.uc_config_statusUnmanaged.showUseSystemDefault = true;
                    this.uc_config_statusUnmanaged.pollInterval         = 1;
                    this.uc_config_statusUnmanaged.pollIntervalType     = Obrefen.Scheduler.IntervalEnum.Days;
                    this.uc_config_statusUnmanaged.nextScheduledDateTime = new DateTime(DateTime.Now.Year, 
                                                                                        DateTime.Now.Month, 
                                                                                        DateTime.Now.Day, 
                                                                                        DateTime.Now.Hour,
                                                                                        00,
                                                                                        00);
                    this.uc_config_statusUnmanaged.nextScheduledDateTime =         this.uc_config_statusUnmanaged.nextScheduledDateTime.AddHours(1);
                    
                    this.uc_config_statusManaged.showUseSystemDefault = true;
                    // The managed control gets the same next-hour start; its poll interval of 15
                    // is also replaced by LoadStatusManaged further down.
                    this.uc_config_statusManaged.pollInterval = 15;
                    this.uc_config_statusManaged.pollIntervalType = Obrefen.Scheduler.IntervalEnum.Days;
                    this.uc_config_statusManaged.nextScheduledDateTime = new DateTime(DateTime.Now.Year,
                                                                                        DateTime.Now.Month,
                                                                                        DateTime.Now.Day,
                                                                                        DateTime.Now.Hour,
                                                                                        00,
                                                                                        00);
                    this.uc_config_statusManaged.nextScheduledDateTime = this.uc_config_statusManaged.nextScheduledDateTime.AddHours(1);
                }
                else
                {
                    // If the session has expired, the current database row becomes the snapshot,
                    // so changes made by others since the page loaded are not reported as this
                    // user's changes.
                    if (Session[mSessionKeyOriginalXsmSettings] == null)
                    {
                        Session[mSessionKeyOriginalXsmSettings] = currentXsmSettings;
                    }

                    // Used by save and sync as the "before" row and as the source of unchanged
                    // values.
                    originalXsmSettings = (XsmSettings)Session[mSessionKeyOriginalXsmSettings];
                }

                // The page fills this control through its Load method and reads it back in
                // save_button_click.
                uc_config_statusManaged.LoadAndSaveYourOwnData = false;
                if (!this.Page.IsPostBack)
                    LoadStatusManaged();
                // Group and event ids are the numeric scheduler event ids written as text.
                uc_config_statusManaged.GroupID = Convert.ToInt32(Obrefen.Scheduler.EVENT.SchedUpdateAssetManagerManaged).ToString();
                uc_config_statusManaged.EventID = Convert.ToInt32(Obrefen.Scheduler.EVENT.SchedUpdateAssetManagerManaged).ToString();

                uc_config_assetMgrExportManaged.LoadAndSaveYourOwnData = false;
                if (!this.Page.IsPostBack)
                    LoadAssetMgrExportManaged();
                uc_config_assetMgrExportManaged.GroupID = Convert.ToInt32(Obrefen.Scheduler.EVENT.SchedUpdateAssetManagerManaged).ToString();
                // The same handler is attached to both export controls on every request, and it
                // routes messages by group id.
                uc_config_assetMgrExportManaged.dispMsg += new DisplayProgressMessage(uc_config_assetMgrExportManaged_dispMsg);
                // The export button stays off while a managed export is running.
                uc_config_assetMgrExportManaged.EnableExportButton = !GS.gs_assetMgrExporting;

                uc_config_statusUnmanaged.LoadAndSaveYourOwnData = false;
                if (!this.Page.IsPostBack)
                    LoadStatusUnmanaged();
                uc_config_statusUnmanaged.GroupID = Convert.ToInt32(Obrefen.Scheduler.EVENT.SchedUpdateAssetManagerUnManaged).ToString();
                uc_config_statusUnmanaged.EventID = Convert.ToInt32(Obrefen.Scheduler.EVENT.SchedUpdateAssetManagerUnManaged).ToString();

                uc_config_assetMgrExportUnManaged.LoadAndSaveYourOwnData = false;
                if (!this.Page.IsPostBack)
                    LoadAssetMgrExportUnmanaged();
                uc_config_assetMgrExportUnManaged.GroupID = Convert.ToInt32(Obrefen.Scheduler.EVENT.SchedUpdateAssetManagerUnManaged).ToString();
                uc_config_assetMgrExportUnManaged.dispMsg += new DisplayProgressMessage(uc_config_assetMgrExportManaged_dispMsg);
                uc_config_assetMgrExportUnManaged.EnableExportButton = !GS.gs_UnManagedAssetMgrExporting;

                // Do the first load.
                if (!this.Page.IsPostBack)
                {
                    lblExportBusyManaged.Visible = false;
                    lblExportBusyUnManaged.Visible = false;

                    // Runs registration and fills the controls before the labels and Read_FromDB
                    // below.
                    Setup_Page();

                    btnReportStatusSendNow.Text = LangObject.getString(LangID, "SDE_SEND_NOW");

                    // These static flags are reset on each first load by any user.
                    blnPrinterDest = false;
                    blnQueueDest = false;
                    strInterval = "";
                    blnSchedNever = true;
                    noteLocSyncStatus.Text = genErrorText(getString("SDE_NO_DATA_WILL1"), IconType.Warning);
                    // The warning shows until the first export has stored a start date.
                    if (Common.isNull(GS.gs_assetMgrStartDate))
                    {
                        trAMWarning.Visible = true;
                        litAMWarning.Text = genErrorText(getString("SDE_UNTIL_PRINTERS_EXPORTED"), IconType.Warning);
                    }

                    Read_FromDB();
                }
                // The label is made visible when registration is still running, and then the
                // actions stay off.
                if ((lblRegistrationInProgress.Visible == true))
                {
                    button_export.Enabled = false;
                    button_import.Enabled = false;
                    RequestRegistrationID.Enabled = false;
                }
                // Display statistics.
                displayStatistics();

                // The registration rows are shown on every request.
                tr_reg_label.Visible = true;
                tr_reg_status.Visible = true;
                tr_reg_divider.Visible = true;
                // Binding runs before the traffic check below, so that check decides the final
                // button state.
                Page.DataBind();
                // Bit 16 of gs_trafficSwitches gates all actions that talk to the remote manager;
                // with it clear they are turned off after all the other enable logic has run.
                if ((GS.gs_trafficSwitches & 16) == 0)
                { // Registration services not running
                    button_export.Enabled = false;
                    button_import.Enabled = false;
                    RequestRegistrationID.Enabled = false;
                    uc_config_assetMgrExportManaged.EnableExportButton = false;
                    uc_config_assetMgrExportUnManaged.EnableExportButton = false;
                    btnReportStatusSendNow.Enabled = false;
                    btnRemoteCommandsCheckNow.Enabled = false;
                }

                // Set after DataBind has run.
                infoImage = "images/status_information.gif";
                // This is registered on every request, so PreRender refreshes the statistics again
                // after the event handlers have run.
                Page.PreRender += new EventHandler(this.Page_PreRender);
            }
            catch (Exception ex)
            {
                CWWLib.ErrorLog.getInstance().logError("Exception occurred at Page_Load: ", ex);
                throw (ex);
            }
        }

        /// <summary>
        /// Copies the managed status settings from the working copy into the control; the long
        /// interval is cast to int.
        /// </summary>
        private void LoadStatusManaged()
        {
            uc_config_statusManaged.StatusSelection = GetStatusEnum(currentXsmSettings.DataSync.ManagedPrintersStatusRetrievalSettings.PrinterStatusRetrievalType);

            uc_config_statusManaged.scheduleType = ScheduleService.GetUserSelection(currentXsmSettings.DataSync.ManagedPrintersStatusRetrievalSettings.Schedule.ScheduleType);
            uc_config_statusManaged.PollIntervalType = ScheduleService.GetIntervalEnum(currentXsmSettings.DataSync.ManagedPrintersStatusRetrievalSettings.Schedule.IntervalType);
            uc_config_statusManaged.pollInterval = (int)currentXsmSettings.DataSync.ManagedPrintersStatusRetrievalSettings.Schedule.IntervalValue;
        }

        /// <summary>
        /// Same as LoadStatusManaged for the unmanaged group.
        /// </summary>
        private void LoadStatusUnmanaged()
        {
            uc_config_statusUnmanaged.StatusSelection = GetStatusEnum(currentXsmSettings.DataSync.UnmanagedPrintersStatusRetrievalSettings.PrinterStatusRetrievalType);

            uc_config_statusUnmanaged.scheduleType = ScheduleService.GetUserSelection(currentXsmSettings.DataSync.UnmanagedPrintersStatusRetrievalSettings.Schedule.ScheduleType);
            uc_config_statusUnmanaged.PollIntervalType = ScheduleService.GetIntervalEnum(currentXsmSettings.DataSync.UnmanagedPrintersStatusRetrievalSettings.Schedule.IntervalType);
            uc_config_statusUnmanaged.pollInterval = (int)currentXsmSettings.DataSync.UnmanagedPrintersStatusRetrievalSettings.Schedule.IntervalValue;
        }

        /// <summary>
        /// Copies the managed export settings into the control. When the schedule type is None, the
        /// next export shown is one hour from now instead of the stored time.
        /// </summary>
        private void LoadAssetMgrExportManaged()
        {
            uc_config_assetMgrExportManaged.IntervalType
                = ScheduleService.GetIntervalEnum(currentXsmSettings.DataSync.ManagedPrintersExportSettings.Schedule.IntervalType);
            uc_config_assetMgrExportManaged.IntervalValue
                = (int)currentXsmSettings.DataSync.ManagedPrintersExportSettings.Schedule.IntervalValue;
            uc_config_assetMgrExportManaged.NextScheduledExport
                = currentXsmSettings.DataSync.ManagedPrintersExportSettings.Schedule.NextScheduledDateTime;

            uc_config_assetMgrExportManaged.JobDataExportEnabled
                = currentXsmSettings.DataSync.ManagedPrintersExportSettings.JobDataExportEnabled;
            uc_config_assetMgrExportManaged.PowerUsageExportEnabled
                = currentXsmSettings.DataSync.ManagedPrintersExportSettings.PowerUsageExportEnabled;
            uc_config_assetMgrExportManaged.StatusAndAlertHistoryExportEnabled
                = currentXsmSettings.DataSync.ManagedPrintersExportSettings.StatusAndAlertHistoryExportEnabled;
            // Always off for managed printers, matching the save.
            uc_config_assetMgrExportManaged.DeleteNonNetworkPrintersEnabled = false;

            if (currentXsmSettings.DataSync.ManagedPrintersExportSettings.Schedule.ScheduleType == Entities.ScheduleTypes.None)
            {
                uc_config_assetMgrExportManaged.NextScheduledExport = DateTime.Now.AddHours(1);
            }
        }

        /// <summary>
        /// Same as LoadAssetMgrExportManaged, but the delete choice comes from the stored settings.
        /// </summary>
        private void LoadAssetMgrExportUnmanaged()
        {
            uc_config_assetMgrExportUnManaged.IntervalType
                = ScheduleService.GetIntervalEnum(currentXsmSettings.DataSync.UnmanagedPrintersExportSettings.Schedule.IntervalType);
            uc_config_assetMgrExportUnManaged.IntervalValue
                = (int)currentXsmSettings.DataSync.UnmanagedPrintersExportSettings.Schedule.IntervalValue;
            uc_config_assetMgrExportUnManaged.NextScheduledExport
                = currentXsmSettings.DataSync.UnmanagedPrintersExportSettings.Schedule.NextScheduledDateTime;

            uc_config_assetMgrExportUnManaged.JobDataExportEnabled
                = currentXsmSettings.DataSync.UnmanagedPrintersExportSettings.JobDataExportEnabled;
            uc_config_assetMgrExportUnManaged.PowerUsageExportEnabled
                = currentXsmSettings.DataSync.UnmanagedPrintersExportSettings.PowerUsageExportEnabled;
            uc_config_assetMgrExportUnManaged.StatusAndAlertHistoryExportEnabled
                = currentXsmSettings.DataSync.UnmanagedPrintersExportSettings.StatusAndAlertHistoryExportEnabled;
            uc_config_assetMgrExportUnManaged.DeleteNonNetworkPrintersEnabled
                = currentXsmSettings.DataSync.UnmanagedPrintersExportSettings.DeleteNonNetworkPrintersEnabled;

            if (currentXsmSettings.DataSync.UnmanagedPrintersExportSettings.Schedule.ScheduleType == Entities.ScheduleTypes.None)
            {
                uc_config_assetMgrExportUnManaged.NextScheduledExport = DateTime.Now.AddHours(1);
            }
        }

        /// <summary>
        /// Full maps to Full; every other retrieval type maps to Basic, so None is never returned.
        /// </summary>
        private uc_config_status.StatusEnum GetStatusEnum(Entities.PrinterStatusRetrievalTypes printerStatusRetrievalType)
        {
            uc_config_status.StatusEnum statusEnum = uc_config_status.StatusEnum.Basic;

            switch (printerStatusRetrievalType)
            {
                case PrinterStatusRetrievalTypes.Full:
                    statusEnum = uc_config_status.StatusEnum.Full;
                    break;
            }

            return statusEnum;
        }

        /// <summary>
        /// Basic and Full both map to Full; only None or an unknown value gives Basic.
        /// </summary>
        private PrinterStatusRetrievalTypes GetPrinterStatusRetrievalType(uc_config_status.StatusEnum statusEnum)
        {
            switch (statusEnum)
            {
                case uc_config_status.StatusEnum.None:
                    break;
                case uc_config_status.StatusEnum.Basic:
                case uc_config_status.StatusEnum.Full:
                    return (PrinterStatusRetrievalTypes.Full);
                default:
                    break;
            }

            return (PrinterStatusRetrievalTypes.Basic);
        }

        /// <summary>
        /// Builds the control settings and connects both export controls to
        /// OnExportCancelEventHandler, which validates and saves before the control exports.
        /// </summary>
        protected void Page_Init(object sender, EventArgs e)
        {
            InitializeComponent();

            uc_config_assetMgrExportManaged.OnExportNow += new System.ComponentModel.CancelEventHandler(this.OnExportCancelEventHandler);
            uc_config_assetMgrExportUnManaged.OnExportNow += new System.ComponentModel.CancelEventHandler(this.OnExportCancelEventHandler);
        }

        /// <summary>
        /// Method called to read data from the database.
        /// </summary>
        private void Read_FromDB()
        {
            // Refreshed so the sync dates and statuses are current.
            GS.Refresh();

            DateTime LastDateTime = GS.gs_locSyncStartDate;

            // With no start date all sync literals show never or not available.
            if (Common.isNull(LastDateTime))
            {
                startDate_literal_syncOptions.Text = LangObject.getString(LangID, "SDE_DATA_SYNCHRONIZATION_NEVER");
                endDate_literal_syncOptions.Text = LangObject.getString(LangID, "SDE_NOT_AVAILABLE");
                source_literal_syncOptions.Text = LangObject.getString(LangID, "SDE_NOT_AVAILABLE");
                dest_literal_syncOptions.Text = LangObject.getString(LangID, "SDE_NOT_AVAILABLE");
                status_literal_syncOptions.Text = LangObject.getString(LangID, "SDE_NOT_AVAILABLE");
            }
            else
            {
                startDate_literal_syncOptions.Text = String.Format("{0:G}", LastDateTime);
                endDate_literal_syncOptions.Text = String.Format("{0:G}", GS.gs_locSyncEndDate);

                // The stored integers are cast to the source enum and passed as a bitmask for the
                // destination.
                source_literal_syncOptions.Text = getLastSourceString((LocationSyncSourceType)GS.gs_locSyncLastSource);
                dest_literal_syncOptions.Text = getLastDestString(GS.gs_locSyncLastDest);

                if (!Common.isNull(GS.gs_locSyncStatus))
                {
                    // OK and OkNotAll share the success text; unknown codes show not available.
                    switch ((LocSyncError)GS.gs_locSyncStatus)
                    {
                        case LocSyncError.SomePrinterNotFound:
                            status_literal_syncOptions.Text = LangObject.getString(LangID, "SDE_COULD_NOT_COMPLETE1");
                            break;
                        case LocSyncError.PrinterPropertiesFailure:
                            status_literal_syncOptions.Text = LangObject.getString(LangID, "SDE_COULD_NOT_COMPLETE");
                            break;
                        case LocSyncError.Failed:
                            status_literal_syncOptions.Text = LangObject.getString(LangID, "SDE_ERROR_DATA_SYNCHRONIZATION");
                            break;
                        case LocSyncError.OK:
                        case LocSyncError.OkNotAll:
                            status_literal_syncOptions.Text = LangObject.getString(LangID, "SDE_DATA_SYNCHRONIZATION_SUCCESSFUL");
                            break;
                        case LocSyncError.SiteNotRegistered:
                            status_literal_syncOptions.Text = LangObject.getString(LangID, "SDE_SITE_NOT_REGISTERED");
                            break;
                        case LocSyncError.NoPrintersFound:
                            status_literal_syncOptions.Text = LangObject.getString(LangID, "SDE_SITE_NO_PRINTERS");
                            break;
                        default:
                            status_literal_syncOptions.Text = LangObject.getString(LangID, "SDE_NOT_AVAILABLE");
                            break;
                    }
                }
                else
                {//status is null
                    status_literal_syncOptions.Text = LangObject.getString(LangID, "SDE_NOT_AVAILABLE");
                }
            }

            // Source values other than these three check no radio.
            switch (currentXsmSettings.DataSync.PrinterPropertySource)
            {
                case Entities.XsmSettingsDataSyncPrinterPropertySources.None:
                    radNever.Checked = true;
                    break;
                case Entities.XsmSettingsDataSyncPrinterPropertySources.PrinterAndAssetManager:
                    radAssman.Checked = true;
                    break;
                case Entities.XsmSettingsDataSyncPrinterPropertySources.PrinterOnly:
                    radPrinter.Checked = true;
                    break;
            }

            // Customer codes and device chargeback prices are both set from this one source
            // setting.
            if (currentXsmSettings.DataSync.CustomersAndChargebackCodesSource == Entities.XsmSettingsDataSyncCustomersAndChargebackCodesSources.AssetManager)
            {
                radSyncCustChargeBackCodesWithXSM.Checked = true;
            }
            else
            {
                radNeverCustChargeBackCodes.Checked = true;
            }

            // Device chargeback prices follow the same customer and chargeback source setting;
            // they have no setting of their own.
            if (currentXsmSettings.DataSync.CustomersAndChargebackCodesSource == Entities.XsmSettingsDataSyncCustomersAndChargebackCodesSources.AssetManager)
            {
                radSyncDeviceChargebackPrices.Checked = true;
            }
            else
            {
                radNeverDeviceChargebackPrices.Checked = true;
            }

            // The row is enabled when the stored method is the web service or the radio is not on
            // disable.
            if (currentXsmSettings.Registration.CommunicationMethod == Entities.XsmSettingsRegistrationCommunicationMethod.WebService
                   || !disable_asset_manager_radio.Checked)
            {//XDMAS not-disabled so assman was enabled or attempted
                AMSyncRow.Enabled = true;
            }
            else
            {//XDMAS disabled so disable assman option to sync printers
                AMSyncRow.Enabled = false;
            }

            // Printer-only sync clears the printer boxes, as validSave does.
            if (radPrinter.Checked == true)
            {//dest rows n/a
                chkPrinter.Checked = false;
                chkAssetNbrOnly.Checked = false;
            }
            else
            {//assMan or NoSync destination entry rows applicable
                chkPrinter.Checked = currentXsmSettings.DataSync.CopyPrinterLocationToPrinter;
                chkAssetNbrOnly.Checked = currentXsmSettings.DataSync.CopyPrinterAssetNumberToPrinter;
            }
            chkQueue.Checked = currentXsmSettings.DataSync.CopyPrinterLocationToPrinterQueue;

            if (currentXsmSettings.DataSync.DataSyncSchedule.ScheduleType == Entities.ScheduleTypes.None)
            {
                nextStartDate_literal_syncOptions.Text = LangObject.getString(LangID, "SDE_DATA_SYNCHRONIZATION_NOT");
            }
            else
            {
                nextStartDate_literal_syncOptions.Text = string.Format("{0:G}", currentXsmSettings.DataSync.DataSyncSchedule.NextScheduledDateTime);
            }

            if (currentXsmSettings.DataSync.ExportAuditLog == true)
            {
                SendAuditLogToXsmCheckbox.Checked = true;
            }
            else
            {
                SendAuditLogToXsmCheckbox.Checked = false;
            }

            // Both encryption radios follow the global setting.
            rbCommunicationEncryptionEnabled.Checked = GS.gs_xsmEnableEncryption;
            rbCommunicationEncryptionDisabled.Checked = !GS.gs_xsmEnableEncryption;
        }

        /// <summary>
        /// Method called when there is a change in the any of the radio buttons in the Destination for Detail. Being a callback this method handles any change in the status for any of the radio buttons listed.
        /// </summary>    
        /// <param name="sender">Callback object</param>
        /// <param name="e">Information about IP checkbox Click</param>
        protected void locSource_checkedChanged(Object sender, EventArgs e)
        {
            // With the Never source chosen, the current check boxes and schedule are remembered in
            // the static flags. For any choice the destination rows are shown except for
            // printer-only. The remembered flags then check boxes again; they only turn boxes on,
            // never off.
            try
            {
                if (radNever.Checked == true)
                {
                    if (scheduleGeneric1.Never)
                    {
                        blnSchedNever = true;
                    }
                    else
                    {
                        blnSchedNever = false;
                    }

                    if (chkPrinter.Checked == true)
                    {
                        blnPrinterDest = true;
                        if (chkAssetNbrOnly.Checked)
                        {
                            blnAssetNbrOnly = true;
                        }
                    }
                    else
                    {
                        blnPrinterDest = false;
                    }

                    if (chkQueue.Checked == true)
                    {
                        blnQueueDest = true;
                    }
                    else
                    {
                        blnQueueDest = false;
                    }

                    // Stored in the static field as text.
                    strInterval = scheduleGeneric1.interval.ToString();
                }

                if (radPrinter.Checked == true)
                {
                    // Printer-only sync hides both destination rows.
                    tr_DestinationPrinter.Visible = false;
                    tr_DestinationPrinterNote.Visible = false;
                }
                else
                {
                    tr_DestinationPrinter.Visible = true;
                    tr_DestinationPrinterNote.Visible = true;
                }

                // The schedule control's Never state is set from the remembered flag.
                scheduleGeneric1.Never = blnSchedNever;
                if (blnPrinterDest == true)
                {
                    chkPrinter.Checked = true;
                    if (blnAssetNbrOnly == true)
                    {
                        chkAssetNbrOnly.Checked = true;
                    }
                }

                if (blnQueueDest == true)
                {
                    chkQueue.Checked = true;
                }
            }
            catch (Exception ex)
            {
                CWWLib.ErrorLog.getInstance().logError("Exception occurred at locSource_checkedChanged: ", ex);
                throw (ex);
            }
        }//end of function

        private string getLastSourceString(LocationSyncSourceType lastSource)
        {
            // Sources other than asset manager and printer show not available.
            string retString = LangObject.getString(LangID, "SDE_NOT_AVAILABLE");

            switch (lastSource)
            {
                case LocationSyncSourceType.AssetManager:
                    retString = LangObject.getString(LangID, "SDE_ASSET_MANAGER");
                    break;
                case LocationSyncSourceType.Printer:
                    retString = LangObject.getString(LangID, "SDE_PRINTER");
                    break;
            }

            return retString;
        }

        private string getLastDestString(int lastDest)
        {
            string retString = LangObject.getString(LangID, "SDE_NOT_AVAILABLE");
            // The value is a bitmask: 1 is printer, 2 is queue and 3 is both. For 3 the later
            // checks override the earlier ones, giving "printer & queue".
            if ((1 & lastDest) > 0)
            {
                retString = LangObject.getString(LangID, "SDE_PRINTER");
            }

            if ((2 & lastDest) > 0)
            {
                retString = LangObject.getString(LangID, "SDE_QUEUE");
            }

            if (3 == lastDest)
            {
                retString = LangObject.getString(LangID, "SDE_PRINTER") + " & " + LangObject.getString(LangID, "SDE_QUEUE");
            }

            return retString;
        }//end of function

        private bool validSave()
        {
            // Destination rules are checked only while the data source box is enabled.
            if (boxDataSource.Enabled)
            {
                // The destination rule is enforced only while the data source box is enabled; the
                // validator then makes Page.IsValid false.
                if ((radAssman.Checked) && (radAssman.Enabled) && (!chkPrinter.Checked) && (!chkAssetNbrOnly.Checked) && !(chkQueue.Checked))
                {
                    destinationValidator.IsValid = false;
                    destinationValidator.ErrorMessage = genErrorText(getString("SDE_SYNC_OPTIONS_TAB") + " " + LangObject.getString(LangID, "SDE_MIN1_DESTINATION_CHECKED"), IconType.Error);
                }
                // Printer-only sync cannot write back to the printer, so those boxes are cleared
                // and at least the queue must be chosen.
                if (radPrinter.Checked == true)
                {
                    chkPrinter.Checked = false;
                    chkAssetNbrOnly.Checked = false;
                    if (!(chkQueue.Checked))
                    {
                        destinationValidator.IsValid = false;
                        destinationValidator.ErrorMessage = genErrorText(getString("SDE_SYNC_OPTIONS_TAB") + " " + LangObject.getString(LangID, "SDE_MIN1_DESTINATION_CHECKED"), IconType.Error);
                    }
                }
            }

            if (!(this.Page.IsValid))
            {
                this.MasterPage.DisableSmartNav = true;
            }

            // Also reflects every validator set earlier in this request.
            return this.Page.IsValid;
        }

        private bool validateSyncNow()
        {
            // Same as validSave, except that the asset-manager rule does not require the radio to
            // be enabled.
            if (boxDataSource.Enabled)
            {
                if ((radAssman.Checked) && (!chkPrinter.Checked) && (!chkAssetNbrOnly.Checked) && !(chkQueue.Checked))
                {
                    destinationValidator.IsValid = false;
                    destinationValidator.ErrorMessage = genErrorText(getString("SDE_SYNC_OPTIONS_TAB") + " " + LangObject.getString(LangID, "SDE_MIN1_DESTINATION_CHECKED"), IconType.Error);
                }
                if (radPrinter.Checked == true)
                {
                    chkPrinter.Checked = false;
                    chkAssetNbrOnly.Checked = false;
                    if (!(chkQueue.Checked))
                    {
                        destinationValidator.IsValid = false;
                        destinationValidator.ErrorMessage = genErrorText(getString("SDE_SYNC_OPTIONS_TAB") + " " + LangObject.getString(LangID, "SDE_MIN1_DESTINATION_CHECKED"), IconType.Error);
                    }
                }
            }
            
            if (!(this.Page.IsValid))
            {
                this.MasterPage.DisableSmartNav = true;
            }
            return this.Page.IsValid;
        }

        private void GetDataSynchronizationSettings(XsmSettings xsmSettings)
        {
            // When the asset-manager radio is checked but disabled and no other radio is checked,
            // the stored source is left unchanged.
            if ((radAssman.Checked) && radAssman.Enabled) {
                xsmSettings.DataSync.PrinterPropertySource = Entities.XsmSettingsDataSyncPrinterPropertySources.PrinterAndAssetManager;
            } else if (radPrinter.Checked == true) {
                xsmSettings.DataSync.PrinterPropertySource = Entities.XsmSettingsDataSyncPrinterPropertySources.PrinterOnly;
            } else if (radNever.Checked == true) {
                xsmSettings.DataSync.PrinterPropertySource = Entities.XsmSettingsDataSyncPrinterPropertySources.None;
            }

            xsmSettings.DataSync.CopyPrinterAssetNumberToPrinter = chkAssetNbrOnly.Checked;
            xsmSettings.DataSync.CopyPrinterLocationToPrinter = chkPrinter.Checked;
            xsmSettings.DataSync.CopyPrinterLocationToPrinterQueue = chkQueue.Checked;
            // The page language is stored with the sync settings.
            xsmSettings.DataSync.PrinterPropertyLanguage = LangID;

            if (SendAuditLogToXsmCheckbox.Checked == true)
            {
                xsmSettings.DataSync.ExportAuditLog = true;
            }
            else
            {
                xsmSettings.DataSync.ExportAuditLog = false;
            }

            // Any choice other than syncing with the remote manager stores None.
            if (radSyncCustChargeBackCodesWithXSM.Checked == true)
            {
                xsmSettings.DataSync.CustomersAndChargebackCodesSource = Entities.XsmSettingsDataSyncCustomersAndChargebackCodesSources.AssetManager;
            }
            else
            {
                xsmSettings.DataSync.CustomersAndChargebackCodesSource = Entities.XsmSettingsDataSyncCustomersAndChargebackCodesSources.None;
            }
        }

        /// <summary>
        /// Method called when the Synchronization button is clicked to handle any updation of the input values entered in the client.
        /// </summary>    
        /// <param name="sender">Callback object</param>
        /// <param name="e">Information about save button click</param>
        protected void sync_now_onclick(Object sender, EventArgs e)
        {
            try
            {
                // Set on entry, on every path.
                MasterPage.DisableSmartNav = true;

               if (validateSyncNow())
                {
                    // The event is marked for the summary before the connection checks, so it is
                    // marked even when they fail.
                    getScheduler().SetEventIncludeInSummary("LSync", true);
                    if (!validateUserInputForXSMCommunication())
                    {
                        return;
                    }

                    if (disable_asset_manager_radio.Checked)
                    {
                        return;
                    }

                    XsmSettingsService xsmSettings = new XsmSettingsService(GS);
                    XsmSettings newXsmSettings = new XsmSettings();
                    // The working settings are taken by reference, not copied, so
                    // currentXsmSettings itself is changed before the save.
                    newXsmSettings = currentXsmSettings;

                    // Only the sync fields are changed; the other fields keep their stored values.
                    GetDataSynchronizationSettings(newXsmSettings);

                    // Save the row to the DB.
                    xsmSettings.Save(newXsmSettings);

                    // Logged with the sync description, against the session snapshot.
                    xsmSettings.LogChanges(Entities.LogEntrySources.CWW,
                                            getRemoteUserID(),
                                            originalXsmSettings,
                                            newXsmSettings,
                                            getRemoteUserAddress(),
                                            AUDIT_LOG_DESCRIPTION_SYNC,
                                            AUDIT_LOG_GALDELOR_EVENTID);

                    originalXsmSettings = xsmSettings.Get();
                    currentXsmSettings = originalXsmSettings.Copy();
                    // The snapshot and the working copy are replaced with the row read back, as
                    // after a save.
                    Session[mSessionKeyOriginalXsmSettings] = originalXsmSettings;

                    if (radSyncCustChargeBackCodesWithXSM.Checked)
                    {
                        // A customer and chargeback sync runs once in addition to the location
                        // sync that always starts.
                        SchedCustomerChargebackSync runAsyncXamThread = new SchedCustomerChargebackSync(GS);
                        runAsyncXamThread.RunOnce();
                        syncStarted = true;
                    }

                    // The location sync starts on every successful sync click.
                    new SchedLocationSync(GS).StartSyncTask();
                    syncStarted = true;

                    // Display the registration options for the saved row.
                    displayStatistics();

                    // Refreshes the sync literals and radios from the newly saved row.
                    Read_FromDB();
            }
            }
            catch (Exception ex)
            {
                CWWLib.ErrorLog.getInstance().logError("Exception occurred at Sync_now_click: ", ex);
                throw (ex);
            }
        }//end of function

        /// <summary>
        /// Keeps the remembered schedule option in line with the schedule control.
        /// </summary>    
        private void enableDisableLocSyncRadio()
        {
            blnSchedNever = scheduleGeneric1.Never;

        }//End of Function

        /// <summary>
        /// Runs after the event handlers, so the statistics show the results of this postback;
        /// displayStatistics runs twice per request.
        /// </summary>
        protected void Page_PreRender(object sender, EventArgs e)
        {
            enableDisableLocSyncRadio();
            displayStatistics();
        }

        private void LoadStatusSummaryXSMLinkDisplay(GlobalSettings gs, XsmSettings registrationLiteralXsmSettings = null, bool? xsmDisabled = null)
        {
            // The body runs only when xsmDisabled is exactly false; with null or true the stored
            // names are not read, and true blanks them.
            if (false == xsmDisabled)
                if (xsmDisabled == false ||
                    currentXsmSettings.DataSync.PrinterPropertySource == Entities.XsmSettingsDataSyncPrinterPropertySources.PrinterAndAssetManager ||
                    registrationLiteralXsmSettings != null)
                {
                    // With no settings passed, the row is read from the database.
                    if (registrationLiteralXsmSettings == null)
                    {
                        XsmSettingsService xsmSettingsService = new XsmSettingsService(gs);
                        registrationLiteralXsmSettings = xsmSettingsService.Get();
                        xsmDisabled = false;
                    }
                    if (registrationLiteralXsmSettings != null)
                    {
                        // A method other than Disabled keeps the names visible.
                        if (registrationLiteralXsmSettings.Registration.CommunicationMethod != Entities.XsmSettingsRegistrationCommunicationMethod.Disabled)
                        {//ama or sma registration found
                            xsmDisabled = false; 
                        }
                    }
                }

            // When the connection is disabled the names are replaced by "not available" instead of
            // showing stale values.
            string strTempOPCenter = (xsmDisabled == true ? string.Empty : GS.getValue("gs_operationsCenter"));
            if (!string.IsNullOrEmpty(strTempOPCenter))
            {                
                // The stored names are encoded with fixSpecialChars before display.
                operation_center.Text = fixSpecialChars(strTempOPCenter);
            }
            else
            {
                operation_center.Text = LangObject.getString(LangID, "SDE_NOT_AVAILABLE1");
            }

            string strTempAccName = (xsmDisabled == true ? string.Empty : GS.getValue("gs_accountName"));
            if (!string.IsNullOrEmpty(strTempAccName))
            {
                account_name.Text = fixSpecialChars(strTempAccName);
            }
            else
            {
                account_name.Text = LangObject.getString(LangID, "SDE_NOT_AVAILABLE1");
            }
        }

        /// <summary>
        /// On first load the TabSelected query value chooses the main tab, and the sub tab is set
        /// to a fixed id.
        /// </summary>
        private void InitializeComponent()
        {
            if (!Page.IsPostBack && Request.QueryString["TabSelected"] != null)
            {
                tbNavMain.SelectedTabId = Request.QueryString["TabSelected"].ToString();
                tbNavMain.SelectedSubTabId = "sbTabDummy1";
            }
        }
#endregion
#endregion

    } //end class
} //end namespace
