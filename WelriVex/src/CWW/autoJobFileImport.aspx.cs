using System;
using System.IO;
using Obrefen.CWW;
using System.Security;
using MimeZo.SecurityProvider;
using Obrefen.CWW.CWWLib;
using Obrefen.Scheduler;
using Common = Obrefen.CWW.CWWLib.Common;
using SecurityCommon = MimeZo.SecurityProvider.SecurityCommon;

namespace Obrefen.CWW
{
    /// <summary>
    /// Settings page for scheduled job accounting file import: enable flag, import folder and
    /// custom-folder flag, with folder checks before saving.
    /// </summary>
    public class autoJobFileImport : CWWBasePage
    {
        protected MasterPageAdmin MasterPage;
        protected AutoFileImportSettings importSettings;

        public string filename;
        public string schedInterval;

        private SchedJobAcctDataImport jobImportSchedulerEvent;
        /// <summary>
        /// Created on first use so the scheduler event is built only when Import Now is clicked,
        /// with the page's language applied.
        /// </summary>
        private SchedJobAcctDataImport JobImportSchedulerEvent
        {
            get
            {
                if (jobImportSchedulerEvent == null)
                {
                    jobImportSchedulerEvent = new SchedJobAcctDataImport(GS);
                    jobImportSchedulerEvent.LangID = this.LangID;
                }

                return jobImportSchedulerEvent;
            }
        }
        protected void Page_Load(object sender, EventArgs e)
        {
            // Save, Cancel and Import Now handlers are attached on postback only; Apply is
            // attached in OnInit for every request.
            if (Page.IsPostBack)
            {
                MasterPage.SaveClick += new EventHandler(MasterPage_SaveClick);
                MasterPage.ApplyClick += new EventHandler(MasterPage_ApplyClick);
                MasterPage.CancelClick += new EventHandler(MasterPage_CancelClick);
                importSettings.ImportNowClick += new EventHandler(importSettings_ImportNowClick);
            }
            else
			{
                SetupPage();
            }
        }
        /// <summary>
        /// On click of Apply button event just sets the new entered values in global settings object and not database
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>

        private void MasterPage_ApplyClick(object sender, EventArgs e)
        {
            // This handler is never attached in the shown code; the Apply button is wired to
            // MasterPage_applyClick in OnInit.
            if (!Page.IsValid)
            {
                return;
            }
            GS.gs_JobAccountingAutoImportEnabled = importSettings.ImportEnabled;
            GS.gs_JobImportDirectory = importSettings.ImportDirectory;
            GS.gs_CustomJobImportDirectory = importSettings.CustomImportDirectory;

            BradaVia scheduler = (Obrefen.CWW.CWWLib.Common.getScheduler(GS));
            if (importSettings.ImportEnabled)
            {
                // Enabling schedules a daily run first due five minutes from now, so the import
                // does not start during the save request.
                scheduler.SetScheduleForEvent("JobAcctImport", IntervalEnum.EveryDay, 5, DateTime.Now + TimeSpan.FromMinutes(5));
            }
            else
            {
                // Disabling sets the interval to Never, which keeps the event registered but stops
                // it from running.
                scheduler.SetEventIntervalType("JobAcctImport", IntervalEnum.Never);
            }

            Obrefen.CWW.CWWLib.ActionLog.addActionLog(GS, "SDE_ADMINISTRATION", "SDE_JOB_ACCOUNTING",
                "SDE_AUTO_JOB_FILE1", getRemoteUserID(), DateTime.Now, getRemoteUserAddress());
        }

        /// <summary>
        /// Returns true only when the path passes syntax checks, is a local drive path and can be
        /// read and written; every outcome leaves a message on the import directory validator.
        /// </summary>
        public bool CheckNetworkPathValidation(string ImportDirectory)
        {
            try
            {
                if (!Common.IsValidPath(ImportDirectory))
                {
                    // Display is None so the message appears only through the validation summary
                    // and not next to the field.
                    importSettings.ImportDirectoryValidator.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_ENTER_PATH"), IconType.Failed);
                    importSettings.ImportDirectoryValidator.IsValid = false;
                    importSettings.ImportDirectoryValidator.Display = System.Web.UI.WebControls.ValidatorDisplay.None;
                    return false;
                }

                Obrefen.CWW.CWWLib.Common common = new Obrefen.CWW.CWWLib.Common();

                if (Common.IsDirectoryOnly(ImportDirectory))
                {
                    if (Common.IsDrivePresent(ImportDirectory))
                    {
                        try
                        {
                            // A bare directory is tested at the root of its drive; for example
                            // "D:\Imports" is tested as "D:\".
                            ImportDirectory = ImportDirectory.Substring(0, 1) + ":" + @"\";

                            if (common.TestFileAccess(ImportDirectory))
                            {
                                importSettings.ImportDirectoryValidator.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_DIRECTORY_READ_WRITE"), IconType.Success);
                                // IsValid is set to false even on success so the success message
                                // is still shown; the return value alone decides whether saving
                                // goes on.
                                importSettings.ImportDirectoryValidator.IsValid = false;
                                importSettings.ImportDirectoryValidator.Display = System.Web.UI.WebControls.ValidatorDisplay.None;
                                return true;
                            }
                            else
                            {
                                importSettings.ImportDirectoryValidator.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_DIRECTORY_READ_WRITE1"), IconType.Failed);
                                importSettings.ImportDirectoryValidator.IsValid = false;
                                return false;
                            }
                        }
                        catch (DirectoryNotFoundException ex)
                        {
                            importSettings.ImportDirectoryValidator.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_DIRECTORY_DOES_NOT"), IconType.Failed);
                            importSettings.ImportDirectoryValidator.IsValid = false;
                            return false;
                        }
                        catch (Exception ex)
                        {
                            importSettings.ImportDirectoryValidator.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_DIRECTORY_READ_WRITE1"), IconType.Failed);
                            importSettings.ImportDirectoryValidator.IsValid = false;
                            ErrorLog.getInstance().logInfo(ex.Message);
                            return false;

                        }
                    }
                    else
                    {
                        importSettings.ImportDirectoryValidator.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_PATH_MUST_BE"), IconType.Failed);
                        importSettings.ImportDirectoryValidator.IsValid = false;
                        importSettings.ImportDirectoryValidator.Display = System.Web.UI.WebControls.ValidatorDisplay.None;
                        return false;
                    }

                }
                                
                else
                {
                    if (Common.IsDrivePresent(ImportDirectory))
                    {
                        try 
                        {
                            // Network shared paths are refused and only local drive paths are
                            // accepted, giving the same message as a path with no drive.
                            if (Common.IsNetworkSharedPath(ImportDirectory))
                            {
                                importSettings.ImportDirectoryValidator.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_PATH_MUST_BE"), IconType.Failed);
                                importSettings.ImportDirectoryValidator.IsValid = false;
                                importSettings.ImportDirectoryValidator.Display = System.Web.UI.WebControls.ValidatorDisplay.None;
                                return false;
                            }
                            else
                            {
                                try
                                {
                                    // The access test may throw DirectoryNotFoundException, which
                                    // maps to its own message; any other exception is logged and
                                    // reported as lacking read/write access.
                                    if (common.TestFileAccess(ImportDirectory))
                                    {
                                        importSettings.ImportDirectoryValidator.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_DIRECTORY_READ_WRITE"), IconType.Success);
                                        importSettings.ImportDirectoryValidator.IsValid = false;
                                        importSettings.ImportDirectoryValidator.Display = System.Web.UI.WebControls.ValidatorDisplay.None;
                                        return true;
                                    }
                                    else
                                    {
                                        importSettings.ImportDirectoryValidator.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_DIRECTORY_READ_WRITE1"), IconType.Failed);
                                        importSettings.ImportDirectoryValidator.IsValid = false;
                                        return false;
                                    }
                                }
                                catch (DirectoryNotFoundException ex)
                                {
                                    importSettings.ImportDirectoryValidator.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_DIRECTORY_DOES_NOT"), IconType.Failed);
                                    importSettings.ImportDirectoryValidator.IsValid = false;
                                    return false;
                                }
                                catch (Exception ex)
                                {
                                    importSettings.ImportDirectoryValidator.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_DIRECTORY_READ_WRITE1"), IconType.Failed);
                                    importSettings.ImportDirectoryValidator.IsValid = false;
                                    ErrorLog.getInstance().logInfo(ex.Message);
                                    return false;
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            importSettings.ImportDirectoryValidator.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_DIRECTORY_READ_WRITE1"), IconType.Failed);
                            importSettings.ImportDirectoryValidator.IsValid = false;
                            ErrorLog.getInstance().logInfo(ex.Message);
                            return false;

                        }
                    }
                    else
                    {
                        importSettings.ImportDirectoryValidator.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_PATH_MUST_BE"), IconType.Failed);
                        importSettings.ImportDirectoryValidator.IsValid = false;
                        importSettings.ImportDirectoryValidator.Display = System.Web.UI.WebControls.ValidatorDisplay.None;
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                importSettings.ImportDirectoryValidator.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_DIRECTORY_READ_WRITE1"), IconType.Failed);
                importSettings.ImportDirectoryValidator.IsValid = false;
                importSettings.ImportDirectoryValidator.Display = System.Web.UI.WebControls.ValidatorDisplay.None;
                ErrorLog.getInstance().logInfo(ex.Message);
                return false;
            }
        }

        protected void MasterPage_SaveClick(object sender, EventArgs e)
        {
            if (!Page.IsValid) 
            {
                return;
            }

            // The folder is checked only after the page validators pass; on failure nothing is
            // stored or scheduled.
            if (!CheckNetworkPathValidation(importSettings.ImportDirectory))
            {
                return;
            }

            GS.gs_JobAccountingAutoImportEnabled = importSettings.ImportEnabled;
            GS.gs_JobImportDirectory = importSettings.ImportDirectory;
            GS.gs_CustomJobImportDirectory = importSettings.CustomImportDirectory;

            BradaVia scheduler = (Obrefen.CWW.CWWLib.Common.getScheduler(GS));
            if (importSettings.ImportEnabled)
            {
                scheduler.SetScheduleForEvent("JobAcctImport", IntervalEnum.EveryDay, 5, DateTime.Now + TimeSpan.FromMinutes(5));
            }
            else
            {
                scheduler.SetEventIntervalType("JobAcctImport", IntervalEnum.Never);
            }

            Obrefen.CWW.CWWLib.ActionLog.addActionLog(GS, "SDE_ADMINISTRATION", "SDE_JOB_ACCOUNTING",
                "SDE_AUTO_JOB_FILE1", getRemoteUserID(), DateTime.Now, getRemoteUserAddress());

            // Save returns to the admin page, while Apply stays on this page.
            ReturnToAdminPage();
        }

        /// <summary>
        /// Apply runs the same checks and updates as Save but does not leave the page.
        /// </summary>
        protected void MasterPage_applyClick(object sender, EventArgs e)
        {
            if (!Page.IsValid)
            {
                return;
            }

            if (!CheckNetworkPathValidation(importSettings.ImportDirectory))
            {
                return;
            }

            GS.gs_JobAccountingAutoImportEnabled = importSettings.ImportEnabled;
            GS.gs_JobImportDirectory = importSettings.ImportDirectory;
            GS.gs_CustomJobImportDirectory = importSettings.CustomImportDirectory;

            BradaVia scheduler = (Obrefen.CWW.CWWLib.Common.getScheduler(GS));
            if (importSettings.ImportEnabled)
            {
                scheduler.SetScheduleForEvent("JobAcctImport", IntervalEnum.EveryDay, 5, DateTime.Now + TimeSpan.FromMinutes(5));
            }
            else
            {
                scheduler.SetEventIntervalType("JobAcctImport", IntervalEnum.Never);
            }

            Obrefen.CWW.CWWLib.ActionLog.addActionLog(GS, "SDE_ADMINISTRATION", "SDE_JOB_ACCOUNTING",
                "SDE_AUTO_JOB_FILE1", getRemoteUserID(), DateTime.Now, getRemoteUserAddress());

        }


        protected void MasterPage_CancelClick(object sender, EventArgs e)
        {
            ReturnToAdminPage();
        }

        /// <summary>
        /// return to admin page
        /// </summary>
        private void ReturnToAdminPage()
        {
            string returnurl = string.Empty;

            // Only a page value that passes ValidateRequestData is put into the return URL;
            // otherwise returnurl stays empty.
            if (SecurityCommon.ValidateRequestData(Request.QueryString["page"], SecurityCommon.ObjectDataType.InternalPage))
            {
                returnurl = this.Page.ResolveUrl("~/Administration/toolAdmin.aspx?fromDetail=true&page=" + Request.QueryString["page"]);
            }
            Response.Redirect(returnurl);
        }

        /// <summary>
        /// Update Job Import Directory Status
        /// </summary>
        public void UpdateJobImportDirectoryStatus()
        {
            // Turns off the custom folder and automatic import in both the form and the global
            // settings after the stored folder was replaced by the default.
            importSettings.CustomImportDirectory = false;
            importSettings.ImportEnabled = false;
            GS.gs_CustomJobImportDirectory = false;
            GS.gs_JobAccountingAutoImportEnabled = false;
           
        }

        private void SetupPage()
        {
            importSettings.ImportEnabled = GS.gs_JobAccountingAutoImportEnabled;
            importSettings.CustomImportDirectory = GS.gs_CustomJobImportDirectory;
            // The folder is stored HTML-encoded, so it is decoded here for display and encoded
            // again before being written back below.
            string ImportDirectory = System.Web.HttpUtility.HtmlDecode(GS.gs_JobImportDirectory);
            
            if (String.IsNullOrEmpty(ImportDirectory))
            {
                // An empty stored folder is replaced by the default import folder.
                ImportDirectory = AutoFileImport.CreateDefaultImportDirectory(SchedJobAcctDataImport.IMPORT_DIR_NAME);
            }

            // Stored folders without a drive, or on a network share, are replaced by the default
            // and automatic import is turned off, matching what the save check would refuse.
            if (Obrefen.CWW.CWWLib.Common.IsDirectoryOnly(ImportDirectory))
            {
                if (!Common.IsDrivePresent(ImportDirectory))
                {
                    ImportDirectory = AutoFileImport.CreateDefaultImportDirectory(SchedJobAcctDataImport.IMPORT_DIR_NAME);
                    UpdateJobImportDirectoryStatus();
                }
            }
            else if (Common.IsDrivePresent(ImportDirectory))
            {
                try
                {
                    if (Common.IsNetworkSharedPath(ImportDirectory))
                    {
                        ImportDirectory = AutoFileImport.CreateDefaultImportDirectory(SchedJobAcctDataImport.IMPORT_DIR_NAME);
                        UpdateJobImportDirectoryStatus();
                    }
                }
                catch (Exception ex)
                {
                    ErrorLog.getInstance().logInfo(ex.Message);
                }
            }
            else
            {
                ImportDirectory = AutoFileImport.CreateDefaultImportDirectory(SchedJobAcctDataImport.IMPORT_DIR_NAME);
                UpdateJobImportDirectoryStatus();
            }
            if (ImportDirectory != null)
            {
                importSettings.ImportDirectory = ImportDirectory;
                // This repeats the check above, so it is always true at this point.
                if (ImportDirectory != null)
                {
                    GS.gs_JobImportDirectory = SecurityCommon.HttpUtilityHtmlEncode(ImportDirectory);
                }
            }

             // Save must run validation, while Cancel skips it so the user can leave with invalid
             // input.
             if (this.MasterPage?.SaveButton != null)
                { this.MasterPage.SaveButton.CausesValidation = true; }
             if (this.MasterPage?.CancelButton != null)
                { this.MasterPage.CancelButton.CausesValidation = false; }
        }

        private void importSettings_ImportNowClick(object sender, EventArgs e)
        {
            JobImportSchedulerEvent.RunOnce();
        }

        protected override void OnInit(EventArgs e)
        {
            // Apply is wired here, before the page loads, so its click is handled on every
            // postback.
            this.MasterPage.ApplyButton = true;
            this.MasterPage.ApplyClick += new System.EventHandler(this.MasterPage_applyClick);
            InitializeComponent();
            base.OnInit(e);
        }

        private void InitializeComponent()
        {

        }
    }
}
