using System;
using System.Collections.Generic;
using System.Text;
using System.Web.UI.WebControls;
using Obrefen.CWW;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.Entities;
using Obrefen.CWW.CWWLib.Logging;
using MimeZo.SecurityProvider;
using Obrefen.Gardetra.WidgetsServerControls;
using LogEntryDetailChange = Obrefen.CWW.CWWLib.Logging.LogEntryDetailChange;
using SecurityCommon = Obrefen.CWW.CWWLib.SecurityCommon;

/// <summary>
/// Confirms and performs deletion of either upgrade files (fileId) or upgrade tasks (taskId);
/// fileId takes precedence when both are present.
/// </summary>
public class xupgradeDeleteFile : CWWBasePage
{
    protected MasterPageTitleMainFrame MasterPage;
    protected StyledLabel lbl_Message;
    protected StyledButton btn_Confirm;
    protected StyledButton btn_Cancel;
    protected CustomValidator noSelectedFile;

    private string fileId;
    const short AUDIT_LOG_NETWORK_EVENTID = 2300;
    const string AUDIT_LOG_DESCRIPTION_EMAIL = "SDE_PRINTER_UPGRADE_FILE3";
    private StringBuilder m_sb = new StringBuilder();

    public xupgradeDeleteFile()
    {
        // Page_Init is wired here rather than by AutoEventWireup, so fileId is read before
        // Page_Load runs.
        this.Page.Init += new System.EventHandler(Page_Init);
    }

    #region Page events, click events
    /// <summary>
    /// Initialize Page 
    /// </summary>
    protected void Page_Init(object sender, System.EventArgs e)
    {
        InitializeComponent();

        fileId = Request.Params["fileId"]; // filePassed;
    }

    /// <summary>
    /// Load the Page, set Title and messages
    /// </summary>
    protected void Page_Load(object sender, System.EventArgs e)
    {
        // With a taskId the page switches its title and message to task deletion; otherwise the
        // markup defaults for file deletion stay.
        if ((Request.Params["taskId"] != null) && Request.Params["taskId"].Length > 0)// Use taskId instead of fileId
        {
            MasterPage.Title  = "SDE_DELETE_UPGRADETASKS";
            this.lbl_Message.Text = "SDE_CONFIRM_DELETE_UPGRADE1";
        }
    }

    /// <summary>
    /// Either fileId or taskId must be non-empty; with neither, the validator fails and nothing is
    /// deleted.
    /// </summary>
    protected void btnConfirm_Click(object sender, System.EventArgs e)
    {
        MasterPage.ValidationSummaryVisible = false;
        noSelectedFile.ErrorMessage = "";
        noSelectedFile.IsValid = true;

        if ((Request.Params["fileId"] == null) || Request.Params["fileId"].Length == 0)
        {
            if ((Request.Params["taskId"] == null) || (Request.Params["taskId"].Length == 0))
            {
                noSelectedFile.ErrorMessage = genErrorText("SDE_NO_SELECTED_FILE");
                noSelectedFile.IsValid = false;
                return;
            }
        }

        // Files are processed in two passes: every id is parsed and checked against tasks before
        // any is deleted, so one blocked file stops the whole batch.
        if ((Request.Params["fileId"] != null) && Request.Params["fileId"].Length > 0)
        {
            bool bSuccess = true;

            // fileId is a comma-separated list, e.g. "4,9" gives two ids; an empty element fails
            // TryParse below.
            String[] fileIdStrings = Request.Params["fileId"].Split(new char[] { ',' });
            PrinterUpgradeTaskDB putdb = new PrinterUpgradeTaskDB(Dsn);
            PrinterUpgradeFileDB pufdb = new PrinterUpgradeFileDB(Dsn);

            //"Check to see if it's assigned to any upgrade task."
            System.Collections.Specialized.StringCollection namesOfTaskInCollection = new System.Collections.Specialized.StringCollection();
            for (int i = 0; i < fileIdStrings.Length; i++)
            {
                int fileIdInt = 0; // puf_pufID;
                if (int.TryParse(fileIdStrings[i], out fileIdInt) == false)
                {
                    //This should never happen because fileId is validated in file list page.
                    m_sb.Length = 0;
                    m_sb.Append(getString("SDE_INVALID_FILE_STORE"));
                    m_sb.Append("<br>");
                    m_sb.Append("fileId=");
                    m_sb.Append(System.Web.HttpUtility.HtmlEncode(fileIdStrings[i]));
                    ErrorLog.getInstance().logWarning(m_sb.ToString());
                    noSelectedFile.ErrorMessage = genErrorText(m_sb.ToString());
                    noSelectedFile.IsValid = false;
                    return;
                }

                //"if the file is being assigned to any upgrade, reutrn the error message"
                namesOfTaskInCollection = putdb.GetTaskNamessByFileId(fileIdInt);
                // A file still used by any task blocks deletion; the message lists the file name
                // and each task name with "|" shown as a space.
                if (namesOfTaskInCollection.Count > 0)
                {
                    m_sb.Append(System.Web.HttpUtility.HtmlEncode(pufdb.getFileNameById(fileIdInt)));
                    m_sb.Append("<br>");
                    m_sb.Append(getString("SDE_FILE_CANNOT_BE"));
                    m_sb.Append("<br>");
                    for (int nC = 0; nC < namesOfTaskInCollection.Count; nC++)
                    {
                        m_sb.Append(LangObject.getAllStringsByEnumName(LangID, namesOfTaskInCollection[nC].ToString().Replace("|", " ")));
                        m_sb.Append("<br>");
                    }
                    noSelectedFile.ErrorMessage = genErrorText(m_sb.ToString());
                    noSelectedFile.IsValid = false;
                    return;
                }
            }

            //"Delete file from DB. Record the path of local file system. Delete later"
            System.Collections.Specialized.StringCollection sc_paths = new System.Collections.Specialized.StringCollection();

            // Per id, the audit entry is written and the path read before the row is deleted,
            // because both need the row; a failure on one id is reported but the loop continues
            // with the rest.
            for (int i = 0; i < fileIdStrings.Length; i++)
            {
                try
                {
                    CollectLog(Int32.Parse(fileIdStrings[i]));
                    String path = pufdb.getPathById(Int32.Parse(fileIdStrings[i]));
                    pufdb.deleteFileById(Convert.ToInt32(fileIdStrings[i]));
                    // Only paths of rows actually deleted are collected, so disk cleanup never
                    // touches files whose row survived.
                    sc_paths.Add(path);
                }
                catch (Exception fouex)
                {
                    noSelectedFile.ErrorMessage = genErrorText(fouex.Message);
                    noSelectedFile.IsValid = false;
                    bSuccess = false;
                }
            } // for

            //Clean up file on the file system here"
            foreach (string pathInTable in sc_paths)
            {
                try
                {
                    System.IO.DirectoryInfo DI = null;

                    // Only paths inside the firmware source directories are touched; any other
                    // path throws and is logged below without deleting anything.
                    if (SecurityCommon.ValidatePath(pathInTable, SecurityCommon.PathValidatorDirectories.FirmwareSource, true))
                    {
                          DI = new System.IO.DirectoryInfo(pathInTable);
                    }
                    else
                    {
                           throw new Exception("btnConfirm_Click: Invalid path " + pathInTable);
                    }
                    
                    // A stored path may be a directory, whose files are all deleted, or a file
                    // path prefix, e.g. "C:\fw\abc" deletes every "abc*" in "C:\fw".
                    if (DI.Exists)
                    {
                        foreach (System.IO.FileInfo FI in DI.GetFiles())
                        {
                            //"Delete file at the same directory of rmvRes.rmt"
                            FI.Delete();
                        }
                    }
                    else
                    {
                        DI = new System.IO.DirectoryInfo(pathInTable.Substring(0, pathInTable.LastIndexOf("\\")));
                        String fileNameToDelete = pathInTable.Substring(pathInTable.LastIndexOf("\\") + 1, pathInTable.Length - pathInTable.LastIndexOf("\\") - 1);
                        foreach (System.IO.FileInfo FI in DI.GetFiles(fileNameToDelete + "*"))
                        {
                            //"Delete file at the same directory of rmvRes.rmt"
                            FI.Delete();
                        }
                    }
                }
                catch (Exception exdirdel)
                {
                    //log it and proceed anyway
                    ErrorLog.getInstance().logInfo("Unable to clean up firmware file, path=" + pathInTable + "\nex=" + exdirdel.ToString());
                }
            }


            // Redirect only when every row deleted; otherwise the page stays to show the validator
            // message.
            if (bSuccess)
            {
                String tab = Request.Params["tab"];
                String url = Request.Params["returnUrl"];
                // An empty tab means the wizards tab; a missing (null) tab is not equal to "" and
                // so also falls to the wizards branch without defaulting.
                if (tab == "")
                {
                    tab = "wizards";
                }
                if (tab == "devices")
                {
                    if (url == "")
                    {
                        url = ResolveUrl("~/Devices/Printers/displayGroup.aspx");
                    }
                    ActionLog.addActionLog(GS, "SDE_DEVICES", "SDE_PRINTERS", "SDE_PRINTER_UPGRADE_FILE2", getRemoteUserID(), DateTime.Now, getRemoteUserAddress());
                        Response.Redirect(ResolveUrl("~/Wizards/Upgrade/xupgradeAddDelete.aspx?returnUrl=") + url + "&tab=" + tab + "&printerIds=" + Convert.ToString(SessionGetObject("PrinterIDList")));
                    }
                else
                {
                    if (url == "")
                    {
                        url = ResolveUrl("~/Wizards/Upgrade/xupgradeStart.aspx");
                    }
                    ActionLog.addActionLog(GS, "SDE_WIZARDS", "SDE_UPGRADE", "SDE_PRINTER_UPGRADE_FILE2", getRemoteUserID(), DateTime.Now, getRemoteUserAddress());
                    Response.Redirect(ResolveUrl("~/Wizards/Upgrade/xupgradeAddDelete.aspx?returnURL=") + url + "&tab=" + tab);
                }
            }

            return;
        }
        else
        {
            // Tasks are deleted one by one with an audit entry each; a non-numeric id throws from
            // Int32.Parse after earlier ids were already deleted.
            if ((Request.Params["taskId"] != null) && Request.Params["taskId"].Length > 0)
            {
                String taskId = String.Empty;
                String[] taskIdStrings = Request.Params["taskId"].Split(new char[] { ',' });
                PrinterUpgradeTaskDB putdb = new PrinterUpgradeTaskDB(Dsn);
                for (int i = 0; i < taskIdStrings.Length; i++)
                {
                    //getTaskNameById
                    taskId = putdb.getTaskNameById(Int32.Parse(taskIdStrings[i]));
                    
                    putdb.deleteTaskById(Int32.Parse(taskIdStrings[i]));
                    Obrefen.CWW.CWWLib.Logging.LogAnActivity.LogUpgradePrinters(LogEntrySources.WebUI, getRemoteUserID(), new System.Collections.Generic.List<LogEntryDetailChange>(), getRemoteUserAddress(), getString("SDE_PRINTER_UPGRADE_TASK2"), AUDIT_LOG_NETWORK_EVENTID, taskId, LogEntryTypes.ChangeDelete);
                }
                Response.Redirect(this.ResolveUrl("~/Wizards/Upgrade/xupgradeStart.aspx?tab=") + SessionGetObject("tab"));
            }

        }
    }

    protected void btnCancel_Click(object sender, System.EventArgs e)
    {
        if ((Request.Params["taskId"] != null) && Request.Params["taskId"].Length > 0)
        {
            // Response.Redirect ends the request here, so the tab handling below only runs for
            // file deletion.
            Response.Redirect(ResolveUrl("~/Wizards/Upgrade/xupgradeStart.aspx?tab=wizards"));
        }
        String tab = Request.Params["tab"];
        String url = Request.Params["returnUrl"];
        if (tab == "")
        {
            tab = "wizards";
        }
        if (tab == "devices")
        {
            if (url == "")
            {
                url = ResolveUrl("~/Devices/Printers/displayGroup.aspx");
            }
            Response.Redirect("~/Wizards/Upgrade/xupgradeAddDelete.aspx?returnUrl=" + url + "&tab=" + tab);
        }
        else
        {
            if (url == "")
            {
                url = ResolveUrl("~/Wizards/Upgrade/xupgradeStart.aspx");
            }
            Response.Redirect(ResolveUrl("~/Wizards/Upgrade/xupgradeAddDelete.aspx?returnURL=") + url + "&tab=" + tab);
        }
    }
    #endregion

    #region Inherited methods

    ///<summary>Must implement the HeaderText so the controls can expand and collapse the header.</summary>
    public string headerText()
    {
        return "woot";
    }
    #endregion

    #region Web Form Designer generated code
    private void InitializeComponent()
    {
    }
    #endregion

    /// <summary>
    /// Writes the "removed" audit entry for one upgrade file with its manufacturer, model, file,
    /// attachment and description; must run before the row is deleted.
    /// </summary>
    private void CollectLog(int PufID)
    {
        PrinterUpgradeFileDB pufdb = new PrinterUpgradeFileDB(Dsn);
        PrinterUpgradeModelDB pumdb = new PrinterUpgradeModelDB(Dsn);
        System.Data.IDataReader reader = pufdb.getFileInformation(PufID);
        reader.Read();
        string upgradeFileName = (string)reader["puf_filename"];
        string attachmentName = (string)reader["puf_AttachedFileName"];
        string upgradeDescription = (string)reader["puf_description"];
        string modelDescription = "";
        // The model comes from the model table when the file is tied to one, otherwise from the
        // free-text model match stored on the file.
        if (reader["puf_pumID"] != DBNull.Value)
        {
            modelDescription = pumdb.getModelNameByModelId((int)reader["puf_pumID"]);
        }
        else
        {
            modelDescription = (string)reader["puf_modelContains"];
        }
        ManufacturerDB MFT = new ManufacturerDB(GS.Dsn);
        System.Data.IDataReader manu_reader = MFT.getManufacturerByID((int)reader["puf_manufacturerID"]);
        reader.Close();
        manu_reader.Read();
        string stManuname = (string)manu_reader["m_manufacturerName"];
        manu_reader.Close();
        List<LogEntryDetailChange> logChanges = new List<LogEntryDetailChange>();
        //Manufacturer Name
        logChanges.Add(LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_MANUFACTURER_NAME", stManuname, string.Empty));
        //Model
        logChanges.Add(LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_PRINTER_MODEL", modelDescription, string.Empty));
        //File Name
        logChanges.Add(LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_UPGRADE_FILE", upgradeFileName, string.Empty));
        //Attachment
        logChanges.Add(LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_ATTACHMENT_FILE", attachmentName, string.Empty));
        //Description
        logChanges.Add(LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_DESCRIPTION", upgradeDescription, string.Empty));

        Obrefen.CWW.CWWLib.Logging.LogAnActivity.LogUpgradePrinters(LogEntrySources.WebUI, getRemoteUserID(), logChanges, getRemoteUserAddress(), AUDIT_LOG_DESCRIPTION_EMAIL, AUDIT_LOG_NETWORK_EVENTID, string.Empty, LogEntryTypes.ChangeDelete);
    }
}
