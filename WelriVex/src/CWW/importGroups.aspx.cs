using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using Obrefen.Gardetra.WidgetsServerControls;
using Obrefen.CWW.CWWLib;



namespace Obrefen.CWW
{
    public partial class importGroups : CWWBasePage
    {
        /// <summary>
        /// The header row is not counted against this limit, so a file may hold 10,000 data lines
        /// plus its header.
        /// </summary>
        private const int MaxRecordLimitForGroupImport = 10000;
        /// <summary>
        /// Passed as the per-line length cap when reading the uploaded file.
        /// </summary>
        public const int MAX_FILELINECHARCOUNT = 1000;
        public bool importGroupsMembership;
        
        /*--------------------------------------------------------------------------------------------------
         * event handlers
         *-------------------------------------------------------------------------------------------------*/
        protected void btnCancel_Click(Object sender, EventArgs e)
        {
            returnToCaller();
        }
        private void returnToCaller()
        {
            Response.Redirect("~/Devices/Printers/displayGroup.aspx?groupID=" + Request.QueryString["groupID"]);
        }
        protected void Page_Load(Object sender, EventArgs e)
        {
            // Set on every load, postbacks included, so the error link stays valid after an
            // import.
            btnViewErrors.NavigateUrl = this.Page.ResolveUrl("groupImportViewErrors.aspx");

            if(!Page.IsPostBack)
            {
                Setup_Page();
                this.Page.DataBind();
            }
            

        }
        /*--------------------------------------------------------------------------------------------------
         * setup methods
         *-------------------------------------------------------------------------------------------------*/
        private void Setup_Page()
        {
            MasterPage.Title = LangObject.getString(LangID, "SDE_IMPORT_GROUPS");

        }
        /// <summary>
        /// Imports groups or group memberships from the uploaded CSV; which one depends on the
        /// header's column count.
        /// </summary>
        protected void btnImportGroups_Click(Object sender, EventArgs e)
        {
            DbaUserImportResults results = new DbaUserImportResults();

            try
            {
                #region upload file processing
                if (!filenameSelector1.HasFile)
                {
                    filenameValidator.IsValid = false;
                    filenameValidator.ErrorMessage = genErrorText(getString("SDE_FILE_NAME_REQUIRED"), IconType.Error);
                    return;
                }

                // HasFile alone lets an empty upload through; a zero-length file is rejected here.
                if (Request.Files.Count == 0 || Request.Files[0] == null || Request.Files[0].ContentLength == 0)
                {
                    filenameValidator.IsValid = false;
                    filenameValidator.ErrorMessage = genErrorText(getString("SDE_NOT_VALID_FILE"), IconType.Error);
                    return;
                }
                
                // Large imports can run long, so the request timeout is raised to 480 seconds.
                Server.ScriptTimeout = 480;
                
                if (!string.IsNullOrEmpty(Request.Files[0].FileName))
                {
                    // A file name that fails validation aborts the import through the catch block,
                    // which marks it as failed.
                    if (MimeZo.SecurityProvider.SecurityCommon.ValidateRequestData(Request.Files[0].FileName, MimeZo.SecurityProvider.SecurityCommon.ObjectDataType.PlainTextString))
                    {
                        results.ClientFilename = Request.Files[0].FileName;
                    }
                    else
                    {
                        throw (new Exception(String.Format("Attempt to input untrusted data - {0}", Request.Files[0].FileName)));
                    }

                }              
                using (System.IO.StreamReader reader = new System.IO.StreamReader(Request.Files[0].InputStream))
                { 
                    // get the http file containing the client csv file
                    int totalFileLines = 0;
                    // Counts only non-empty lines, so blank lines do not count toward the record
                    // limit.
                    while(reader.Peek() >= 0)
                    {
                        if(!string.IsNullOrEmpty(SecurityCommon.GetFileContentLineByLine(reader, MAX_FILELINECHARCOUNT)))
                            totalFileLines++;                            
                    }
                    // Subtracts one for the header: 10,001 non-empty lines pass, 10,002 are
                    // rejected.
                    if(totalFileLines-1 > MaxRecordLimitForGroupImport)
                    {
                        filenameValidator.IsValid = false;
                        filenameValidator.ErrorMessage = genErrorText(String.Format(getString("SDE_NUMBER_GROUPS_IMPORTED"), MaxRecordLimitForGroupImport.ToString("#,#")), IconType.Error);
                        return;
                    }
                    // The count pass consumed the stream; it is rewound before the header is read.
                    Request.Files[0].InputStream.Position = 0;
                    Group grp = new Group(GS);

                    CustomerImportFileSettings settings = new CustomerImportFileSettings();
                    
                    // The reader may have buffered past this line, so the stream is rewound again
                    // before the importer reads the whole file.
                    string line = SecurityCommon.GetFileContentLineByLine(reader, MAX_FILELINECHARCOUNT); // read the header first
                    Request.Files[0].InputStream.Position = 0;
                    FileImportStats stats = null;

                    // A header with exactly nine comma-separated fields means a group import; any
                    // other count is taken as a membership import.
                    if (line.Split(',').Length == 9)
                    {
                        importGroupsMembership = false;

                        AddedLabel.Text = getString("SDE_GROUPS_ADDED");
                        UpdatedLabel.Text = getString("SDE_GROUPS_UPDATED");
                        stats = grp.Import(Request.Files[0].InputStream, settings, LangID, Page.User.Identity.Name, GS, getRemoteUserID(), getRemoteUserAddress());
                        results.UsersAdded = stats.RecordsAdded;
                        results.UsersUpdated = stats.RecordsUpdated;
                        results.RowProcessSuccesses = stats.RecordsAdded + stats.RecordsUpdated;
                        results.RowProcessFailures = stats.RecordsErrorCount;
                        results.ErrorFileHeaderRow = stats.HeaderRow;
                        results.ErrorFileData = stats.ErrorRows;
                    }
                    else
                    {
                        importGroupsMembership = true;

                        AddedLabel.Text = getString("SDE_GROUPS_MEMBERSHIP_ADDED");
                        UpdatedLabel.Text = getString("SDE_GROUPS_MEMBERSHIP_UPDATED");
                        groupFilterUtil importFilter = new groupFilterUtil(GS, GS.LangObject, "en");
                        stats = importFilter.ImportFilter(Request.Files[0].InputStream, settings, LangID, Page.User.Identity.Name, GS, getRemoteUserID(), getRemoteUserAddress());
                        results.UsersAdded = stats.RecordsAdded;
                        results.UsersUpdated = stats.RecordsUpdated;
                        results.RowProcessSuccesses = stats.RecordsAdded + stats.RecordsUpdated;
                        results.RowProcessFailures = stats.RecordsErrorCount;
                        results.ErrorFileHeaderRow = stats.HeaderRow;
                        results.ErrorFileData = stats.ErrorRows;
                    }
                    // A failed status returns before the results panel is shown, leaving the
                    // upload form visible with the error.
                    if (stats.Status == FileImportStatus.Failed)
                    {
                        results.FileImportExceptionThrown = true;
                        filenameValidator.IsValid = false;
                        filenameValidator.ErrorMessage = genErrorText(getString("SDE_FILE_IMPORT_FAILED"), IconType.Error);
                        return;
                    }
                }

            }
            catch (Exception E)
            {
                // Exceptions are logged and flagged but not rethrown, so the results panel still
                // appears showing failure.
                ErrorLog.getInstance().logError(getString("SDE_FILE_IMPORT_FAILED"), E);
                Trace.Write(E.Message + ": ");
                Trace.Write(E.StackTrace);

                results.FileImportExceptionThrown = true;
            #endregion
            }

            UpdateResults(results);

            importFileSection.Visible = false;
            resultsSection.Visible = true;
            Buttons.Visible = false;

            // Asks the parent frame to refresh its tree so imported groups show up.
            ScriptManager.RegisterStartupScript(this, typeof(string), "JavacriptRefreshTreeView", "parent.RefreshTreeView();", true);

        }
        // Sets the results controls based on the number of errors, warnings and success
        private void UpdateResults(DbaUserImportResults results)
        {
            resultsFilename.Text = results.ClientFilename;

            if (results.FileImportExceptionThrown)
            {
                resultsStatus.Text = genErrorText(getString("SDE_FILE_IMPORT_FAILED"), IconType.Error);
                btnViewErrors.Visible = false;

            }
            else if (results.RowProcessFailures == 0 && results.RowProcessWarnings == 0 
                && results.ErrorFileData.Count == 0)
            {
                resultsStatus.Text = genErrorText(getString("SDE_FILE_IMPORT_SUCCEEDED"), IconType.Ok);
                btnViewErrors.Visible = false;
            }
            else
            {
                resultsStatus.Text = genErrorText(getString("SDE_FILE_IMPORT_SUCCEEDED2"), IconType.Warning);
                btnViewErrors.Visible = true;
            }

                resultsUsersAdded.Text = results.UsersAdded.ToString();
                resultsUsersUpdated.Text = results.UsersUpdated.ToString();
                resultsErrors.Text = results.ErrorFileData.Count.ToString();
                progressIndicator.PercentComplete = 100;

                // Stored for groupImportViewErrors to build the error download.
                Session.Contents.Add("DbaUserImportResults", results);
        }
    }
}
