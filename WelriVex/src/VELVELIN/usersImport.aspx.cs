namespace Obrefen.VELVELIN
{
    using Gardetra.WidgetsServerControls;
    using System;
    using System.Data.SqlClient;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.IO;
    using System.Security;
    using System.Collections.Generic;
    using Obrefen.CWW.CWWLib;
    using Obrefen.CWW.CWWLib.Logging;
    using Obrefen.CWW.CWWLib.Entities;
    using SecurityCommon = MimeZo.SecurityProvider.SecurityCommon;
    using LogEntryDetailChange = Obrefen.CWW.CWWLib.Logging.LogEntryDetailChange;

    public partial class AdminJobTrackingUsersImport : CWW.CWWBasePage
    {
        /// <summary>
        /// Hides the base member so this page can reach the admin master page's ReturnURL when
        /// navigating back.
        /// </summary>
        protected new CWW.MasterPageAdmin MasterPage;

        /// <summary>
        /// MaxRecordLimitForCustomerImport
        /// </summary>
        private const int MaxRecordLimitForCustomerImport = 10000;

        /// <summary>
        /// MaxCharacterLimitInEachRecords
        /// </summary>
        private const int MaxCharacterLimitInEachRecords = 1000;

        protected void Page_Load(object sender, EventArgs e)
        {
            Form.Enctype = "multipart/form-data"; //required to upload files (do this here, since can't do in the aspx client side code)
            btnViewErrors.NavigateUrl = this.Page.ResolveUrl("usersImportViewErrors.aspx");
            resultsUsersAdded.Text = getString("SDE_CUSTOMERS_ADDED");
            resultUpdateLabel.Text = getString("SDE_CUSTOMERS_UPDATED");

            // The chargeback separators get defaults only on first load, so values the user
            // changes survive postbacks.
            if (!this.Page.IsPostBack)
            {
                this.chargebackFormat.PinSeparatorString = ":";
                this.chargebackFormat.MultipleSeparatorString = ";";
            }
        }

        protected void btnCancel_Click(object sender, System.EventArgs e)
        {
            // Drops the stored results so the error download page cannot serve a stale list after
            // leaving.
            Session.Contents.Remove("DbaUserImportResults");
            NavigateToReturnURL();
        }

        protected void btnBack_Click(object sender, System.EventArgs e)
        {
            Session.Contents.Remove("DbaUserImportResults");
            // Transfers without preserving form data so the page starts again with the upload
            // section showing.
            string url = this.Page.ResolveUrl("~/Administration/JobTracking/usersImport.aspx");
            Server.Transfer(url, false);
        }

        protected void btnImport_Click(object sender, System.EventArgs e)
        {
            //verify valid file uploaded
            if (!this.filenameSelector1.HasFile)  //if no file, then error
            {
                filenameValidator.IsValid = false;  //setting this false prevents this page from being updated...
                filenameValidator.ErrorMessage = genErrorText(getString("SDE_FILE_NAME_REQUIRED"));
                return;
            }
            if ((Request.Files.Count == 0) || (Request.Files[0] == null) || (Request.Files[0].ContentLength == 0))
            {
                filenameValidator.IsValid = false;  //setting this false prevents this page from being updated...
                filenameValidator.ErrorMessage = genErrorText( getString("SDE_NOT_VALID_FILE"));
                return;
            }

            // Large files can take minutes to import, so the request timeout is raised for this
            // click only.
            Server.ScriptTimeout = 480;   //setting as 8 minutes - this is the time this page hangs before timing out (in seconds)

            CWW.DbaUserImportResults results = new CWW.DbaUserImportResults();
            
            if (!string.IsNullOrEmpty(Request.Files[0].FileName))
            {
                // The client-supplied file name is shown on the results page and stored in
                // session, so it is checked before use. A rejected name throws outside the try
                // block and is not turned into a failed-result summary.
                if (SecurityCommon.ValidateRequestData(Request.Files[0].FileName, SecurityCommon.ObjectDataType.BlobString))
                {
                    results.ClientFilename = Request.Files[0].FileName;
                }
                else
                {
                    throw new Exception(string.Format("Attempt to input untrusted data - {0}", Request.Files[0].FileName));
                }
            }

            try
            {
                // Create a reader that can read the file
                using (StreamReader sr = new StreamReader(Request.Files[0].InputStream))
                {
                    int lineCount = 0;
                    while (sr.Peek() >= 0)
                    {
                        // Reads one line capped at MaxCharacterLimitInEachRecords characters, so a
                        // very long line cannot grow the string without bound while counting.
                        string readLine = CWW.CWWLib.SecurityCommon.GetFileContentLineByLine(sr, MaxCharacterLimitInEachRecords);
                        if (!string.IsNullOrEmpty(readLine))
                        {
                            lineCount++;
                        }
                    }

                    // The first non-empty line is taken as the header, so it is not counted
                    // against the limit; e.g. 10,001 lines pass (10,000 records) and 10,002 are
                    // rejected. Blank lines are skipped by the count, so this check is a preflight
                    // only and the import re-reads the whole stream.
                    if (lineCount - 1 > MaxRecordLimitForCustomerImport)
                    {
                        this.filenameValidator.IsValid = false;  //setting this false prevents this page from being updated...
                        this.filenameValidator.ErrorMessage = genErrorText(string.Format(getString("SDE_NUMBER_USERS_IMPORTED"),
                            MaxRecordLimitForCustomerImport.ToString("#,#")));
                        return;
                    }

                    // Import this file, and get import results back
                    Customers customers = new Customers(GS);

                    // Make sure the file is at the beginning so can open for reading
                    Request.Files[0].InputStream.Position = 0;

                    // Usually this'll be a setting stored in the db
                    // Imports customer information. Customer information means for rows where ROW TYPE == 'C' (ERROR ROWS WILL NOT be exported in this file)
                    var settings = customers.GetCustomerImportFileSettings();
                    settings.ChargebackPinSeparator = chargebackFormat.PinSeparatorString;
                    settings.MultipleChargebackCodeSeparator = chargebackFormat.MultipleSeparatorString;
                    settings.CreateNewCustomers = this.createCustomersCheckbox.Checked;
                    settings.UpdateExistingCustomers = this.updateCustomersCheckbox.Checked;
                    settings.EventLogUsername = getRemoteUserID();
                    settings.EventLogSourceIPAddress = getRemoteUserAddress();

                    // The counting pass left the reader at the end and disposing it here would
                    // also close the upload stream, so the import must run inside the using block
                    // after the rewind. The final false means changes are applied rather than only
                    // checked.
                    var stats = customers.Import(Request.Files[0].InputStream, settings, LangID, Page.User.Identity.Name, false);

                    // fill up the results object.  This is broken up b/c a customer table import also creates an import results file (which isn't used in this code)
                    results.UsersAdded = stats.RecordsAdded;
                    results.UsersUpdated = stats.RecordsUpdated;
                    // Updates count as successes, so the success total is added plus updated, not
                    // only new customers.
                    results.RowProcessSuccesses = stats.RecordsAdded + stats.RecordsUpdated;
                    results.RowProcessFailures = stats.RecordsErrorCount;
                    results.ErrorFileHeaderRow = stats.HeaderRow;
                    results.ErrorFileData = stats.ErrorRows;

                   

                    // A fatal status returns before the summary, the session entry and the action
                    // log, so nothing is offered for download after a fatal import.
                    if (stats.Status == FileImportStatus.FATAL)
                    {
                        results.FileImportExceptionThrown = true;

                        // toggle filenameValidator so error message shows up (just easiest way to show a message, since normally fields are checked prior to submit)
                        filenameValidator.IsValid = false;
                        filenameValidator.ErrorMessage = genErrorText(getString("SDE_FILE_IMPORT_FAILED"));
                        return;
                    }

                    // Since neither of these are true it means that neither, create or update is checked. Log entry is
                    //  only made when the something goes terribly wrong. In the case of the user checking neither box
                    //  on import, default for update and create are false, this will but hit.
                    if (!settings.CreateNewCustomers && !settings.UpdateExistingCustomers)
                    {
                        LogAnActivity.LogCustomers(
                            LogEntrySources.DISASSOCIATED,
                            getRemoteUserID(),
                            new List<LogEntryDetailChange>(),
                            getRemoteUserAddress(),
                            "SDE_CUSTOMER_IMPORT_FAILED",
                            Customers.AUDIT_LOG_CUSTOMER_IMPORT_EVENTID,
                            string.Empty,
                            LogEntryTypes.Operations,
                            LogEntrySubSubCategories.CUSTOMER_IMPORT);
                    }
                }
              
            }
            catch (Exception ex)
            {
                // Log exception
                ErrorLog.getInstance().logError(getString("SDE_FILE_IMPORT_FAILED"), ex);
                Trace.Write(ex.Message + ": ");
                Trace.Write(ex.StackTrace);
                results.FileImportExceptionThrown = true;
            }

            //now update page based on results
            UpdateResults(results);

            //toggle visibility of page sections
            importFileSection.Visible = false;
            this.resultsSection.Visible = true;
            this.chargebackFormat.Visible = false;
            this.Buttons.Visible = false;

            //add to action log!
            ActionLog.addActionLog(GS, "SDE_ADMINISTRATION", "SDE_JOB_ACCOUNTING", "SDE_CUSTOMERS_IMPORTED", getRemoteUserID(), DateTime.Now, getRemoteUserAddress());
        }

        /// <summary>
        /// Runs the same preflight and parse as an import but with the validate flag set, so counts
        /// are what an import would add or update. No action log entry is written.
        /// </summary>
        protected void btnValidateOnly_Click(object sender, System.EventArgs e)
        {
            //verify valid file uploaded
            if (!this.filenameSelector1.HasFile)  //if no file, then error
            {
                filenameValidator.IsValid = false;  //setting this false prevents this page from being updated...
                filenameValidator.ErrorMessage = genErrorText(getString("SDE_FILE_NAME_REQUIRED"));
                return;
            }
            if ((Request.Files.Count == 0) || (Request.Files[0] == null) || (Request.Files[0].ContentLength == 0))
            {
                filenameValidator.IsValid = false;  //setting this false prevents this page from being updated...
                filenameValidator.ErrorMessage = genErrorText(getString("SDE_NOT_VALID_FILE"));
                return;
            }

            Server.ScriptTimeout = 480;   //setting as 8 minutes - this is the time this page hangs before timing out (in seconds)

            CWW.DbaUserImportResults results = new CWW.DbaUserImportResults();

            if (!string.IsNullOrEmpty(Request.Files[0].FileName))
            {
                if (SecurityCommon.ValidateRequestData(Request.Files[0].FileName, SecurityCommon.ObjectDataType.BlobString))
                {
                    results.ClientFilename = Request.Files[0].FileName;
                }
                else
                {
                    throw new Exception(string.Format("Attempt to input untrusted data - {0}", Request.Files[0].FileName));
                }
            }

            try
            {
                // Create a reader that can read the file
                using (StreamReader sr = new StreamReader(Request.Files[0].InputStream))
                {
                    int lineCount = 0;
                    while (sr.Peek() >= 0)
                    {
                        string readLine = CWW.CWWLib.SecurityCommon.GetFileContentLineByLine(sr, MaxCharacterLimitInEachRecords);
                        if (!string.IsNullOrEmpty(readLine))
                        {
                            lineCount++;
                        }
                    }

                    if (lineCount - 1 > MaxRecordLimitForCustomerImport)
                    {
                        this.filenameValidator.IsValid = false;
                        this.filenameValidator.ErrorMessage = genErrorText(string.Format(getString("SDE_NUMBER_USERS_IMPORTED"),
                            MaxRecordLimitForCustomerImport.ToString("#,#")));
                        return;
                    }

                    // Import this file, and get import results back
                    Customers customers = new Customers(GS);

                    // Make sure the file is at the beginning so can open for reading
                    Request.Files[0].InputStream.Position = 0;

                    // Usually this'll be a setting stored in the db
                    // Imports customer information. Customer information means for rows where ROW TYPE == 'C' (ERROR ROWS WILL NOT be exported in this file)
                    var settings = customers.GetCustomerImportFileSettings();
                    settings.ChargebackPinSeparator = chargebackFormat.PinSeparatorString;
                    settings.MultipleChargebackCodeSeparator = chargebackFormat.MultipleSeparatorString;
                    settings.CreateNewCustomers = this.createCustomersCheckbox.Checked;
                    settings.UpdateExistingCustomers = this.updateCustomersCheckbox.Checked;
                    // Event log user and address are left empty since a validation run makes no
                    // changes to record.
                    settings.EventLogUsername = "";
                    settings.EventLogSourceIPAddress = "";

                    // True requests a check-only run; the counts shown are prospective.
                    var stats = customers.Import(Request.Files[0].InputStream, settings, LangID, Page.User.Identity.Name, true);

                    // fill up the results object.  This is broken up b/c a customer table import also creates an import results file (which isn't used in this code)
                    results.UsersAdded = stats.RecordsAdded;
                    results.UsersUpdated = stats.RecordsUpdated;
                    results.RowProcessSuccesses = stats.RecordsAdded + stats.RecordsUpdated;
                    results.RowProcessFailures = stats.RecordsErrorCount;
                    results.ErrorFileHeaderRow = stats.HeaderRow;
                    results.ErrorFileData = stats.ErrorRows;

                    if (stats.Status == FileImportStatus.FATAL)
                    {
                        results.FileImportExceptionThrown = true;

                        // toggle filenameValidator so error message shows up (just easiest way to show a message, since normally fields are checked prior to submit)
                        filenameValidator.IsValid = false;
                        filenameValidator.ErrorMessage = genErrorText(getString("SDE_FILE_IMPORT_FAILED"));
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                // Log exception
                ErrorLog.getInstance().logError(getString("SDE_FILE_IMPORT_FAILED"), ex);
                Trace.Write(ex.Message + ": ");
                Trace.Write(ex.StackTrace);
                results.FileImportExceptionThrown = true;

            }

            //now update page based on results
            UpdateValidationResults(results);

            //toggle visibility of page sections
            importFileSection.Visible = false;
            this.resultsSection.Visible = true;
            this.chargebackFormat.Visible = false;
            this.Buttons.Visible = false;
        }

        private void NavigateToReturnURL()
        {
            Response.Redirect(this.MasterPage.ReturnURL);
        }

        /// <summary>
        /// Shows the outcome of a real import and stores the results in session for the error
        /// download page.
        /// </summary>
        private void UpdateResults(CWW.DbaUserImportResults results)
        {
            resultsFilename.Text = results.ClientFilename;

            if (results.FileImportExceptionThrown)
            {
                resultsStatus.Text = genErrorText(getString("SDE_FILE_IMPORT_FAILED"));
                btnViewErrors.Visible = false;
            }
            else if (results.RowProcessFailures == 0 && results.RowProcessWarnings == 0)
            {
                resultsStatus.Text = genErrorText(getString("SDE_FILE_IMPORT_SUCCEEDED"), IconType.Success);
                btnViewErrors.Visible = false;
            }
            else
            {
                resultsStatus.Text = genErrorText(getString("SDE_FILE_IMPORT_SUCCEEDED2"), IconType.Warning);
                btnViewErrors.Visible = true;
            }

            resultsUsersAdded.Text = results.UsersAdded.ToString();
            resultsUsersUpdated.Text = results.UsersUpdated.ToString();
            resultsErrors.Text = (results.RowProcessFailures + results.RowProcessWarnings).ToString();

            //completed the full x% of task
            progressIndicator.PercentComplete = 100;

            //add the results to session - so they can be exported
            Session.Contents.Add("DbaUserImportResults", results);
        }

        /// <summary>
        /// Same as UpdateResults but relabels the counts as customers that would be added or
        /// updated.
        /// </summary>
        private void UpdateValidationResults(CWW.DbaUserImportResults results)
        {
            resultsFilename.Text = results.ClientFilename;

            if (results.FileImportExceptionThrown)
            {
                resultsStatus.Text = genErrorText(getString("SDE_VALIDATION_FAILED_PLEASE1"));
                btnViewErrors.Visible = false;
            }
            else if (results.RowProcessFailures == 0 && results.RowProcessWarnings == 0)
            {
                resultsStatus.Text = genErrorText(getString("SDE_FILE_VALIDATION_IMPORT"), IconType.Success);
                btnViewErrors.Visible = false;
            }
            else
            {
                resultsStatus.Text = genErrorText(getString("SDE_FILE_VALIDATION_SUCCEEDED"), IconType.Warning);
                btnViewErrors.Visible = true;
            }

            // These labels are set on every load in Page_Load, so the validation wording lasts
            // only for this response.
            resultAddLabel.Text = getString("SDE_NEW_CUSTOMERS");
            resultUpdateLabel.Text = getString("SDE_CUSTOMERS_BE_UPDATED");
            resultsUsersAdded.Text = results.UsersAdded.ToString();
            resultsUsersUpdated.Text = results.UsersUpdated.ToString();
            resultsErrors.Text = (results.RowProcessFailures + results.RowProcessWarnings).ToString();

            //completed the full x% of task
            progressIndicator.PercentComplete = 100;

            //add the results to session - so they can be exported
            Session.Contents.Add("DbaUserImportResults", results);
        }
    }
}
