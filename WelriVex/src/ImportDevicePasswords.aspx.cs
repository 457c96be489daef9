using System;
using System.Data.SqlClient;
using System.IO;
using Obrefen.CWW;
using Obrefen.CWW.CWWLib;
using MimeZo.SecurityProvider;
using Obrefen.Gardetra.WidgetsServerControls;

public class Administration_Advanced_ImportDevicePasswords : CWWBasePage
{
    protected MasterPageAdmin MasterPage;
    protected BoundBox importFileSection;
    protected BoundBox_Head boxHead;
    protected BoundBox_Body BoundBox_Body1;
    protected System.Web.UI.WebControls.Table importFileSectionSectionTable;
    protected StyledLabel StyledLabel3;
    protected System.Web.UI.WebControls.CustomValidator filenameValidator;
    protected System.Web.UI.WebControls.FileUpload filenameSelector;
    protected System.Web.UI.WebControls.TextBox filenameTextBox;
    protected StyledButton browseButton;
    protected Spacer Spacer5;
    protected Seperator Seperator1;
    protected Spacer Spacer6;
    protected BoundBox_Foot BoundBox_Foot1;
    protected BoundBox_Foot_Note BoundBox_Foot_Note1;
    protected System.Web.UI.HtmlControls.HtmlGenericControl Div1;
    protected StyledButton btnExport;
    protected Spacer Spacer3;
    protected BoundBox_Foot_Note BoundBox_Foot_Note3;
    protected Spacer Spacer4;
    protected BoundBox_Foot_Note BoundBox_Foot_Note4;
    protected Spacer Spacer1;
    protected BoundBox_Foot_Note BoundBox_Foot_Note5;
    protected ButtonContainer Buttons;
    protected StyledButton btnImport;
    protected StyledButton btnCancel;
    protected BoundBox resultsSection;
    protected BoundBox_Head BoundBox_Head1;
    protected StyledButton btnViewErrors;
    protected BoundBox_Body BoundBox_Body2;
    protected System.Web.UI.WebControls.Table resultsSectionTable;
    protected StyledLabel resultsStatus;
    protected StyledLabel StyledLabel1;
    protected ProgressIndicator progressIndicator;
    protected StyledLabel StyledLabel4;
    protected StyledLabel resultsFilename;
    protected StyledLabel StyledLabel5;
    protected StyledLabel resultsUsersAdded;
    protected StyledLabel StyledLabel2;
    protected StyledLabel resultsErrors;
    protected StyledLabel StyledLabel8;
    protected StyledLabel resultsErrorFilename;
    protected BoundBox_Foot BoundBox_Foot2;
    protected ButtonContainer ButtonContainer1;
    protected StyledButton StyledButton2;
    private const int MaxRecordLimitForCustomerImport = 10000;
    private const int MAX_FILELINECHARCOUNT = 1000;

    protected void Page_Load(object sender, EventArgs e)
    {
        this.Form.Enctype = "multipart/form-data";

        btnViewErrors.NavigateUrl = this.Page.ResolveUrl("usersImportViewErrors.aspx");
    }

    protected void btnCancel_Click(object sender, EventArgs e)
    {
        Session.Contents.Remove("DbaUserImportResults");

        NavigateToReturnURL();
    }

    protected void btnImport_Click(object sender, System.EventArgs e)
    {
        if (!filenameSelector.HasFile)
        {
            filenameValidator.IsValid = false;
            filenameValidator.ErrorMessage = genErrorText(getString("SDE_FILE_NAME_REQUIRED"));
            return;
        }
        if (Request.Files.Count == 0 || Request.Files[0] == null || Request.Files[0].ContentLength == 0)
        {
            filenameValidator.IsValid = false;
            filenameValidator.ErrorMessage = genErrorText(getString("SDE_NOT_VALID_FILE"));
            return;
        }
        if (Request.Files.Count != 0 && Request.Files[0] != null && !Request.Files[0].FileName.Contains("csv"))
        {
            filenameValidator.IsValid = false;
            filenameValidator.ErrorMessage = genErrorText(getString("SDE_INVALID_FILE_EXTENSION"));
            return;
        }

        DbaUserImportResults results = new DbaUserImportResults();

        try
        {
            Server.ScriptTimeout = 480; //8 minutes

            if (!String.IsNullOrEmpty(Request.Files[0].FileName))
            {
                if (MimeZo.SecurityProvider.SecurityCommon.ValidateRequestData(Request.Files[0].FileName,
                        MimeZo.SecurityProvider.SecurityCommon.ObjectDataType.Text))
                {
                    results.ClientFilename = Request.Files[0].FileName;
                }
                else
                {
                    throw new Exception(
                        string.Format("Attempt to input untrusted data - {0}", Request.Files[0].FileName));
                }
            }

            using (StreamReader sr = new StreamReader(Request.Files[0].InputStream))
            {
                int count = 0;

                while (sr.Peek() >= 0)
                {
                    var fileLine = Obrefen.CWW.CWWLib.SecurityCommon.GetFileContentLineByLine(
                        sr, MAX_FILELINECHARCOUNT);
                    if (!string.IsNullOrEmpty(fileLine))
                    {
                        count = count + 1;
                    }
                }
                if (count - 1 > MaxRecordLimitForCustomerImport)
                {
                    this.filenameValidator.IsValid = false;
                    this.filenameValidator.ErrorMessage =
                        this.genErrorText(string.Format(this.getString("SDE_PASSWORD_IMPORTED"),
                            MaxRecordLimitForCustomerImport.ToString("#,#")));
                    return;
                }

                Customers cust = new Customers(GS);
                Request.Files[0].InputStream.Position = 0;
                CustomerImportFileSettings settings = cust.GetCustomerImportFileSettings();

                FileImportStats fileImportStats = ImportPasswordManager.getInstance()
                    .Import(Request.Files[0].InputStream, settings, LangID, this.Page.User.Identity.Name, GS, this.getRemoteUserID(), this.getRemoteUserAddress());
                results.UsersAdded = fileImportStats.RecordsAdded;
                results.UsersUpdated = fileImportStats.RecordsUpdated;
                results.RowProcessSuccesses = fileImportStats.RecordsAdded + fileImportStats.RecordsUpdated;
                results.RowProcessFailures = fileImportStats.RecordsErrorCount;
                results.ErrorFileHeaderRow = fileImportStats.HeaderRow;
                results.ErrorFileData = fileImportStats.ErrorRows;

                if (fileImportStats.Status == FileImportStatus.Failed)
                {
                    results.FileImportExceptionThrown = true;
                    filenameValidator.IsValid = false;
                    filenameValidator.ErrorMessage = genErrorText(getString("SDE_FILE_IMPORT_FAILED"));
                    return;
                }
            }
        }
        catch (Exception ex)
        {
            ErrorLog.getInstance().logError(getString("SDE_FILE_IMPORT_FAILED"), ex);
            Trace.Write(ex.Message + ": ");
            Trace.Write(ex.StackTrace);

            results.FileImportExceptionThrown = true;
        }

        UpdateResults(results);
        //hide the file selector section
        importFileSection.Visible = false;
        //show the results section
        resultsSection.Visible = true;
        //hide the buttons at the bottom
        this.Buttons.Visible = false;
    }

    private void NavigateToReturnURL()
    {
        Response.Redirect("~/Administration/toolAdmin.aspx");
    }

    private void UpdateResults(DbaUserImportResults results)
    {
        resultsFilename.Text = results.ClientFilename;

        if (results.FileImportExceptionThrown)
        {
            resultsStatus.Text = genErrorText(getString("SDE_FILE_IMPORT_FAILED"));
            btnViewErrors.Visible = false;
        }
        else if ((results.RowProcessFailures == 0) && (results.RowProcessWarnings == 0))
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
        resultsErrors.Text = results.ErrorFileData.Count.ToString();

        //make sure the process bar is set to 100 percent
        progressIndicator.PercentComplete = 100;
        object value = null;
        if (ValidateRequestDataType(results) || Obrefen.CWW.CWWLib.SecurityCommon.ValidateRequestData(out value, results, typeof(DbaUserImportResults), LangID))
        {
            Session.Contents.Add("DbaUserImportResults", (DbaUserImportResults)(value ?? results));
        }
    }

    private bool ValidateRequestDataType(object objectData)
    {
        if (objectData is XSMController.XDMConnection) return true;
        if (objectData is DbaUserImportResults) return true;
        return false;
    }
}
