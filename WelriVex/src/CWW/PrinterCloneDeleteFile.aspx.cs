/*
 * Confirms and carries out the deletion of printer clone files or clone tasks whose ids arrive as
 * comma-separated lists in the "fileId" and "taskId" request parameters. On load it looks up each
 * id's name and puts the list into the confirmation label. On confirm, every file id is first
 * checked for parse errors and for tasks that still use it, and any such case stops the whole
 * batch. Otherwise each file's details are logged, its record is deleted and the folder at its
 * stored path is removed from disk. Tasks are deleted, a Created status is set to Cancelled, and
 * the activity is logged. Errors are shown through the noSelectedFile validator, and the Confirm
 * and Cancel buttons redirect to a page chosen by which parameter is present.
 */
using System;
using System.Data;
using Obrefen.CWW.CWWLib;
using System.IO;
using System.Text;
using Obrefen.CWW.CWWLib.FirmwareUpgrade;
using Obrefen.CWW.CWWLib.Entities;
using Obrefen.CWW.CWWLib.PrinterClone;
using System.Collections.Specialized;
using System.Collections.Generic;
using Obrefen.CWW.CWWLib.Logging;
using LogEntryDetailChange = Obrefen.CWW.CWWLib.Logging.LogEntryDetailChange;
using Obrefen.Gardetra.WidgetsServerControls;

namespace Obrefen.CWW
{
    /// <summary>
    ///    This class is WelriVex.Wizards.PrinterClone.PrinterCloneDeleteFile.
    /// </summary>
    public class PrinterCloneDeleteFile : Obrefen.CWW.CWWBasePage
    {
        // ---- Protected Controls ---- //
        protected MasterPageTitleMainFrame MasterPage;

        // ---- Private Declarations ---- //			
        private const String RETURN_URL = "~/Wizards/PrinterClone/PrinterCloneStart.aspx";

        /// <summary>
        /// Page that a successful file deletion or a file cancel redirects to, with returnURL and
        /// tab added to its query string.
        /// </summary>
        private const String PAGE_URL = "~/Wizards/PrinterClone/PrinterCloneAddDelete.aspx";

        /// <summary>
        /// Activity id passed to both LogPrinterClone calls on this page, for file and for task
        /// deletions.
        /// </summary>
        private const short PRINTER_CLONE_ACTIVITY_ID = 2500;

        protected StyledLabel lbl_Message;
        protected StyledButton btn_Confirm;
        protected StyledButton btn_Cancel;
        /// <summary>
        /// Used only to carry error text: code sets ErrorMessage and IsValid = false to show a
        /// failure, rather than having it validate any input.
        /// </summary>
        protected System.Web.UI.WebControls.CustomValidator noSelectedFile;

        /// <summary>
        /// These helpers and results are fields, but each handler creates them anew before use, so
        /// nothing in them carries over between requests.
        /// </summary>
        PrinterCloneTaskDB objPrinterCloneTaskDB;
        PrinterCloneFileDB objPrinterCloneFileDB;
        StringCollection taskNames;
        PrinterCloneFileData printerCloneGetData;

        /// <summary>
        /// Set in Page_Init from the raw fileId parameter; the handlers read Request.Params
        /// directly instead.
        /// </summary>
        private string fileId = "";

        /// <summary>
        /// Shared builder for error text in btnConfirm_Click; the invalid-id path resets its Length
        /// to zero before appending.
        /// </summary>
        StringBuilder m_sb = new StringBuilder();

        /// <summary>
        ///    Page constructor.
        /// </summary>
        public PrinterCloneDeleteFile()
        {
            // Hooks Page_Init to the Init event, which runs InitializeComponent and captures
            // fileId.
            Page.Init += new System.EventHandler(Page_Init);
        }
    


        /// <summary>
        ///		Page load.
        /// </summary>
        protected void Page_Load(object sender, System.EventArgs e)
        {
            // Title and message keys are set first; when both fileId and taskId are present, the
            // task strings win because they are set second.
            if ((Request.Params["fileId"] != null && Request.Params["fileId"].Length != 0))
            {
                MasterPage.Title = "SDE_DELETE_PRINTER_CLONE";
                lbl_Message.Text = "SDE_CONFIRM_DELETE_FILES1";
            }

            if ((Request.Params["taskId"] != null && Request.Params["taskId"].Length != 0))
            {
                MasterPage.Title = "SDE_DELETE_CLONE_TASKS";
                lbl_Message.Text = "SDE_CONFIRM_DELETE_TASKS1";
            }

            // Task names are looked up only on first load, whereas the file names below are looked
            // up on every request, including the postback from Confirm.
            if (!Page.IsPostBack && (Request.Params["taskId"] != null && Request.Params["taskId"].Length != 0))
            {
                // For example, taskId=3,7 gives ["3","7"]; each name is prefixed with <br>, so %s
                // in the message becomes "<br>name3<br>name7".
                string[] paramList = Request.Params.Get("taskId").Split(new char[] { ',' });
                string tasks = "";
                objPrinterCloneTaskDB = new PrinterCloneTaskDB(Dsn);

                for (int i = 0; i < paramList.Length; i++)
                {
                    try
                    {
                        // int.Parse throws on a non-numeric entry, such as the empty string left
                        // by a trailing comma; the catch shows the message and the loop goes on
                        // with the remaining ids.
                        tasks = tasks + "<br>" + objPrinterCloneTaskDB.getTaskNameById(int.Parse(paramList[i]));

                        if (tasks != "")
                        {
                            // The label is rebuilt on each pass from the localized template, so
                            // the final text holds every name gathered so far.
                            lbl_Message.Text = LangObject.getString(LangID, "SDE_CONFIRM_DELETE_TASKS1").Replace("%s", tasks);
                        }
                    }
                    catch (Exception ex)
                    {
                        noSelectedFile.ErrorMessage = genErrorText(ex.Message, IconType.Error);
                        noSelectedFile.IsValid = false;
                    }
                }
            }

            if ((Request.Params["fileId"] != null && Request.Params["fileId"].Length != 0))
            {
                string[] paramList = Request.Params.Get("fileId").Split(new char[] { ',' });

                objPrinterCloneFileDB = new PrinterCloneFileDB(Dsn);
                string files = "";

                for (int i = 0; i < paramList.Length; i++)
                {
                    try
                    {
                        // Same accumulation as for tasks: file names joined with <br> into %s of
                        // the localized confirmation text.
                        files = files + "<br>" + objPrinterCloneFileDB.getFileNameById(int.Parse(paramList[i]));

                        if (files != "")
                        {
                            lbl_Message.Text = LangObject.getString(LangID, "SDE_CONFIRM_DELETE_FILES1").Replace("%s", files);
                        }
                    }
                    catch (Exception ex)
                    {
                        noSelectedFile.ErrorMessage = genErrorText(ex.Message, IconType.Error);
                        noSelectedFile.IsValid = false;
                    }
                }
            }
        }

        protected void btnConfirm_Click(object sender, System.EventArgs e)
        {
            // Clears the validator state so that an error from an earlier step does not linger.
            MasterPage.ValidationSummaryVisible = false;
            noSelectedFile.ErrorMessage = "";
            noSelectedFile.IsValid = true;
            bool isValid = true;

            // With neither parameter present there is nothing to delete, so an error is shown and
            // the handler stops.
            if ((Request.Params["fileId"] == null || Request.Params["fileId"].Length == 0) && (Request.Params["taskId"] == null || Request.Params["taskId"].Length == 0))
            {
                noSelectedFile.ErrorMessage = genErrorText("SDE_NO_SELECTED_FILE", IconType.Error);
                noSelectedFile.IsValid = false;
                return;
            }

            #region Delete Clone File - Start
            // File deletion works in two passes: every id is checked before any is deleted, so one
            // bad or still-referenced id leaves all files untouched.
            if ((Request.Params["fileId"] != null && Request.Params["fileId"].Length != 0))
            {
                isValid = true;
                string[] paramList = Request.Params.Get("fileId").Split(new char[] { ',' });
                string[] FilesToDelete = new string[paramList.Length];

                objPrinterCloneTaskDB = new PrinterCloneTaskDB(Dsn);
                objPrinterCloneFileDB = new PrinterCloneFileDB(Dsn);

                printerCloneGetData = new PrinterCloneFileData();

                taskNames = new StringCollection();

                for (int i = 0; i < paramList.Length; i++)
                {
                    int idToCheck;
                    // TryParse here means a malformed id stops the handler before any deletion;
                    // the bad value is HTML-encoded before it goes into the log and the error
                    // text.
                    if (!int.TryParse(paramList[i], out idToCheck))
                    {
                        m_sb.Length = 0;
                        m_sb.Append(getString("SDE_INVALID_FILE_STORE"));
                        m_sb.Append("<br>");
                        m_sb.Append("fileId=");
                        m_sb.Append(Server.HtmlEncode(paramList[i]));
                        ErrorLog.getInstance().logWarning(m_sb.ToString());
                        noSelectedFile.ErrorMessage = genErrorText(m_sb.ToString(), IconType.Error);
                        noSelectedFile.IsValid = false;
                        return;
                    }

                    // Any task still using the file blocks deletion; the message lists the file
                    // name, then each task name with "|" replaced by a single space
                    // (String.Empty.PadLeft(1) yields " ").
                    taskNames = objPrinterCloneTaskDB.GetTaskNamessByFileId(idToCheck);
                    FilesToDelete[i] = objPrinterCloneFileDB.getFileNameById(idToCheck);

                    if (taskNames.Count > 0)
                    {
                        m_sb.Append(objPrinterCloneFileDB.getFileNameById(idToCheck));
                        m_sb.Append("<br>");
                        m_sb.Append(getString("SDE_FILE_CANNOT_BE4"));
                        m_sb.Append("<br>");

                        for (int t = 0; t < taskNames.Count; t++)
                        {
                            m_sb.Append(LangObject.getAllStringsByEnumName(LangID, taskNames[t].ToString().Replace("|", String.Empty.PadLeft(1))));
                            m_sb.Append("<br>");
                        }
                        noSelectedFile.ErrorMessage = genErrorText(m_sb.ToString(), IconType.Error);
                        noSelectedFile.IsValid = false;
                        return;
                    }
                }

                // Keyed by loop index and mapped to each deleted record's folder path, so folders
                // are removed only for records whose delete call succeeded.
                var deleteFileIdList = new Dictionary<int, string>();
                var deleteDatesByFileId = new Dictionary<int, DateTime>();

                for (int i = 0; i < paramList.Length; i++)
                {
                    bool deletionSuccess = false;
                    try
                    {
                        // Logs the file's details before its record is deleted, since CollectLog
                        // reads them from the database.
                        CollectLog(int.Parse(paramList[i]));
                        string filePath = "";
                        // The path is read before deleteFileById so it is still available for the
                        // folder clean-up below.
                        printerCloneGetData = objPrinterCloneFileDB.GetPrinterCloneFileData(int.Parse(paramList[i]));
                        filePath = printerCloneGetData.PcfFilePath;
                        objPrinterCloneFileDB.deleteFileById(int.Parse(paramList[i]));
                        deleteFileIdList.Add(i, filePath);
                        
                        printerCloneGetData.PcfDeleteDate = DateTime.Now;
                        deleteDatesByFileId.Add(i, printerCloneGetData.PcfDeleteDate.Value);

                        deletionSuccess = true;
                        printerCloneGetData.PcfDeleted = deletionSuccess;
                        
                    }
                    catch (Exception ex)
                    {
                        // A failure sets isValid to false, which later skips the action log and
                        // redirect, but the loop still goes on to the remaining files.
                        noSelectedFile.ErrorMessage = genErrorText(ex.Message, IconType.Error);
                        noSelectedFile.IsValid = false;
                        isValid = false;
                        deletionSuccess = false;
                    }
                }

                //Delete folder at Filepath location
                foreach (string cloneFolder in deleteFileIdList.Values)
                {
                    // Folder removal is best-effort: a missing folder is skipped and exceptions
                    // are only logged at info level, so disk errors never undo a record deletion
                    // or block the redirect.
                    try
                    {
                        DirectoryInfo dInfoCloneFolder = new DirectoryInfo(cloneFolder);
                        if (dInfoCloneFolder != null && dInfoCloneFolder.Exists)
                        {
                            dInfoCloneFolder.Delete(true);
                        }
                    }
                    catch (Exception ex1)
                    {
                        ErrorLog.getInstance().logInfo("Unable to clean up clone file, path=" + cloneFolder + "\nex=" + ex1.ToString());
                    }
                }


                // Reached only when every file record was deleted without an exception; otherwise
                // the page renders again with the validator message.
                if (isValid)
                {
                    string tab = Request.Params["tab"];
                    string returnUrl = Request.Params["returnUrl"];

                    // Only an empty string is replaced; a missing tab stays null and adds nothing
                    // after "&tab=".
                    if (tab == "")
                        tab = "wizards";

                    if ((returnUrl == "") || (returnUrl == null))
                        returnUrl = RETURN_URL;

                    // Log Activity
                    ActionLog.addActionLog(GS, "SDE_WIZARDS", "SDE_CLONE", "SDE_PRINTER_CLONE_FILE1", getRemoteUserID(), System.DateTime.Now, getRemoteUserAddress());

                    Response.Redirect(Page.ResolveUrl(PAGE_URL) + "?returnURL=" + returnUrl + "&tab=" + tab);

                }
            }
            #endregion Delete Clone File - End

            #region Delete Clone Task - Start
            // Each task id is handled on its own: a failure on one is set on the validator, yet
            // the redirect below still runs.
            if ((Request.Params["taskId"] != null && Request.Params["taskId"].Length != 0))
            {
                string message = "";
                string[] paramList = Request.Params.Get("taskId").Split(new char[] { ',' });

                objPrinterCloneTaskDB = new PrinterCloneTaskDB(Dsn);

                for (int i = 0; i < paramList.Length; i++)
                {
                    try
                    {
                        // The name is fetched before deletion so that the activity log entry can
                        // carry it.
                        message = objPrinterCloneTaskDB.getTaskNameById(int.Parse(paramList[i]));
                        objPrinterCloneTaskDB.deleteTaskById(int.Parse(paramList[i]));

                        // The status is read after deleteTaskById; if it is still Created, it is
                        // changed to Cancelled.
                        if (objPrinterCloneTaskDB.getStatus(int.Parse(paramList[i])) == Convert.ToInt32(PrinterCloneEnums.TaskStatus.Created))
                        {
                            objPrinterCloneTaskDB.setStatus(Convert.ToInt32(PrinterCloneEnums.TaskStatus.Cancelled), int.Parse(paramList[i]));                            
                        }

                        // The detail list stays empty, so the task log entry carries only the task
                        // name as its message.
                        List<LogEntryDetailChange> details = new List<LogEntryDetailChange>();
                        Obrefen.CWW.CWWLib.Logging.LogAnActivity.LogPrinterClone(LogEntrySources.WebInterface, getRemoteUserID(), details, getRemoteUserAddress(),
                         getString("SDE_PRINTER_CLONE_TASK"), PRINTER_CLONE_ACTIVITY_ID, message, LogEntryTypes.SmartDeviceManager);
                    }
                    catch (Exception ex)
                    {
                        noSelectedFile.ErrorMessage = genErrorText(ex.Message, IconType.Error);
                        noSelectedFile.IsValid = false;
                    }
                }

                // Go Back To The Data Clone Tab Filter List //
                Response.Redirect(Page.ResolveUrl("~/Wizards/PrinterClone/PrinterCloneStart.aspx?tab=wizards"));
            }
            #endregion Delete Clone Task - End
        }

        /// <summary>
        /// With fileId present, this redirect matches the one after a successful file deletion;
        /// Response.Redirect ends the response, so the taskId branch runs only when fileId is
        /// absent.
        /// </summary>
        protected void btnCancel_Click(object sender, System.EventArgs e)
        {
            // Decide if Cloned File or Task and Return to Correct Page
            if ((Request.Params["fileId"] != null && Request.Params["fileId"].Length != 0))
            {
                string tab = Request.Params["tab"];
                string returnUrl = Request.Params["returnUrl"];

                if (tab == "")
                    tab = "wizards";

                if ((returnUrl == "") || (returnUrl == null))
                    returnUrl = RETURN_URL;

                Response.Redirect(Page.ResolveUrl(PAGE_URL) + "?returnURL=" + returnUrl + "&tab=" + tab);
            }

            if ((Request.Params["taskId"] != null && Request.Params["taskId"].Length != 0))
            {
                Response.Redirect(Page.ResolveUrl("~/Wizards/PrinterClone/PrinterCloneStart.aspx?tab=wizards"));
            }

        }

        /// <summary>
        /// Page init
        /// </summary>
        protected void Page_Init(object sender, System.EventArgs e)
        {
            InitializeComponent();
            // Stays null when the request has no fileId parameter.
            fileId = Request.Params["fileId"];            
        }

        //collect log
        private void CollectLog(int PcfID)
        {

            // A local PrinterCloneFileDB that hides the field of the same name.
            PrinterCloneFileDB objPrinterCloneFileDB = new PrinterCloneFileDB(Dsn);
            PrinterCloneModelDB objPrinterCloneModelDB = new PrinterCloneModelDB(Dsn);
            // Reads the single row for the given id; the column values are cast straight to their
            // types.
            IDataReader dr = objPrinterCloneFileDB.getFileInformation(PcfID);
            dr.Read();
            string filename = (String)dr["pcf_filename"];
            string attachfile = (String)dr["pcf_attachedFileName"];
            string desc = (String)dr["pcf_description"];
            string modelName = "";
            // The model name comes from the model table when pcf_pcmID is set, otherwise from the
            // pcf_modelContains text.
            if (dr["pcf_pcmID"] != DBNull.Value)
            {
                modelName = objPrinterCloneModelDB.getModelNameByModelId((int)dr["pcf_pcmID"]);
            }
            else
            {
                modelName = (String)dr["pcf_modelContains"];
            }
            // The reader is closed before logging starts.
            dr.Close();
            
            List<LogEntryDetailChange> details = new List<LogEntryDetailChange>();
            // Each detail is recorded with an empty old value and the file's current value.
            details.Add(LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_PRINTER_MODEL", string.Empty, modelName));
            details.Add(LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_CLONE_FILE", string.Empty, filename));
            details.Add(LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_ATTACHMENT_FILE", string.Empty, attachfile));
            details.Add(LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_DESCRIPTION", string.Empty, desc));
            Obrefen.CWW.CWWLib.Logging.LogAnActivity.LogPrinterClone(LogEntrySources.WebInterface, getRemoteUserID(), details,
             getRemoteUserAddress(), "SDE_PRINTER_CLONE_FILE1", PRINTER_CLONE_ACTIVITY_ID, string.Empty, LogEntryTypes.SmartDeviceManager);
        }

        /// <summary>
        /// Empty; called from Page_Init.
        /// </summary>
        private void InitializeComponent()
        {

        }
    }
}
