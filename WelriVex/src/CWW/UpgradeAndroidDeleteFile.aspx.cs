using System;
using System.Text;
using System.Web.UI.WebControls;
using System.Collections.Specialized;
using Obrefen.CWW.CWWLib;

using Obrefen.CWW.CWWLib.Entities;

namespace Obrefen.CWW
{
    public partial class UpgradeAndroidDeleteFile : CWWBasePage
    {
        /// <summary>
        /// Shared across the validation loop; the invalid-id branch clears it first, and every
        /// branch that writes it returns right after.
        /// </summary>
        StringBuilder m_sb = new StringBuilder();
        private const string RETURN_URL = "~/Wizards/UpgradeAndroid/UpgradeAndroidStart.aspx";
        private const string PAGE_URL = "~/Wizards/UpgradeAndroid/UpgradeAndroidAddDelete.aspx";
        private string fileId;
        private AndroidUpgradeTaskDB objAndroidUpgradeTaskDB;
        private UpgradeAndroidFileDB objUpgradeAndroidFileDB;
        private StringCollection taskNames;
        private UpgradeAndroidFileData upgradeAndroidGetData;

        public UpgradeAndroidDeleteFile()
        {
            this.Page.Init += new EventHandler(Page_Init);
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                if (GS.gs_IsAndroidEnabled == false)
                {
                    Response.Redirect(this.Page.ResolveUrl("~/home.aspx"));
                }
            }
            // determine title from the request
            if (Request.Params["fileId"] != null && Request.Params["fileId"].Length > 0)
            {
                MasterPage.Title = "SDE_DELETE_ANDROID_TABLET";
                ((Obrefen.Gardetra.WidgetsServerControls.WidgetWithSkin_Text)this.lbl_Message).Text = ("SDE_CONFIRM_DELETE_UPGRADE");
            }
            if (Request.Params["taskId"] != null && Request.Params["taskId"].Length > 0)
            {
                MasterPage.Title = "SDE_DELETE_UPGRADETASKS";
                ((Obrefen.Gardetra.WidgetsServerControls.WidgetWithSkin_Text)this.lbl_Message).Text = ("SDE_CONFIRM_DELETE_UPGRADE2");
            }
        }
        protected void btnConfirm_Click(object sender, EventArgs e)
        {
            MasterPage.ValidationSummaryVisible = false;
            noSelectedFile.ErrorMessage = "";
            noSelectedFile.IsValid = true;

            // handle when no file or task id is passed
            if (Request.Params["fileId"] == null || Request.Params["fileId"].Length == 0)
            {
                if (Request.Params["taskId"] == null || Request.Params["taskId"].Length == 0)
                {
                    noSelectedFile.ErrorMessage = genErrorText("SDE_NO_SELECTED_FILE");
                    noSelectedFile.IsValid = false;
                    return;
                }
            }
            // handle file deletion
            if (Request.Params["fileId"] != null && Request.Params["fileId"].Length > 0)
            {
                bool allSuccess = true;

                string[] fileIds = Request.Params["fileId"].Split(new char[] { ',' });

                objAndroidUpgradeTaskDB = new AndroidUpgradeTaskDB(Dsn);
                objUpgradeAndroidFileDB = new UpgradeAndroidFileDB(Dsn);
                upgradeAndroidGetData = new UpgradeAndroidFileData();
                taskNames = new StringCollection();
                int fileIDint;

                // loop through each file and generate error if used in any upgrade tasks
                for (int i = 0; i < fileIds.Length; i++)
                {
                    if (!int.TryParse(fileIds[i], out fileIDint))
                    {
                        m_sb.Length = 0;
                        m_sb.Append(getString("SDE_INVALID_FILE_STORE"));
                        m_sb.Append("<br>");
                        m_sb.Append("fileId=");
                        m_sb.Append(Server.HtmlEncode(fileIds[i]));
                        ErrorLog.getInstance().logWarning(m_sb.ToString());
                        noSelectedFile.ErrorMessage = genErrorText(m_sb.ToString());
                        noSelectedFile.IsValid = false;
                        return;
                    }
                    taskNames = objAndroidUpgradeTaskDB.GetTaskNamessByFileId(fileIDint);
                    if (taskNames.Count > 0)
                    {
                        // file cannot be deleted as it is in use by these task(s)
                        m_sb.Append(objUpgradeAndroidFileDB.getFileNameById(fileIDint));
                        m_sb.Append("<br>");
                        m_sb.Append(getString("SDE_FILE_CANNOT_BE"));
                        m_sb.Append("<br>");
                        // list the tasks using the file
                        for (int j = 0; j < taskNames.Count; j++)
                        {
                            // Each stored task name has "|" replaced by spaces before it is looked
                            // up as a language string.
                            m_sb.Append(LangObject.getAllStringsByEnumName(LangID, taskNames[j].ToString().Replace("|", " ")));
                            m_sb.Append("<br>");
                        }
                        noSelectedFile.ErrorMessage = genErrorText(m_sb.ToString());
                        noSelectedFile.IsValid = false;
                        return;
                    }
                }

                // keep folders paths to be cleaned, for each file deleted successfully
                StringCollection allFolders = new StringCollection();

                // all the delete operations are done one after another
                for (int i = 0; i < fileIds.Length; i++)
                {
                    try
                    {
                        String folderPath = String.Empty;
                        upgradeAndroidGetData = objUpgradeAndroidFileDB.GetUpgradeAndroidFileData(int.Parse(fileIds[i]));
                        folderPath = upgradeAndroidGetData.AupFilepath;

                        // do the delete DB operation
                        objAndroidUpgradeTaskDB.deleteFileById(int.Parse(fileIds[i]));
                        
                        // The folder is recorded only after its database row is deleted, so a
                        // failed delete leaves its files on disk.
                        allFolders.Add(folderPath);
                    }
                    catch (Exception ex)
                    {
                        noSelectedFile.ErrorMessage = genErrorText(ex.Message);
                        noSelectedFile.IsValid = false;
                        allSuccess = false;
                    }
                }

                // clean up the files
                foreach (string folder in allFolders)
                {
                    try
                    {
                        System.IO.DirectoryInfo folderToDelete = new System.IO.DirectoryInfo(folder);
                        if (folderToDelete != null && folderToDelete.Exists)
                        {
                            // true : delete any subfolder, files recursively
                            folderToDelete.Delete(true);
                        }
                    }
                    catch (Exception ex)
                    {
                        ErrorLog.getInstance().logInfo("Unable to clean up firmware file, path=" + folder + "\nex=" + ex.ToString());
                    }
                }

                // After any failed delete the page stays on screen so the validator message is
                // visible.
                if (allSuccess)
                {
                    // get the URL to redirect back to
                    string tab = Request.Params["tab"];
                    string returnURL = Request.Params["returnUrl"];
                    if (tab == "")
                    {
                        tab = "wizards";
                    }
                    if (returnURL == "")
                    {
                        returnURL = RETURN_URL;
                    }
                    // go back to page
                    Response.Redirect(this.Page.ResolveUrl(PAGE_URL) + "?returnURL=" + returnURL + "&tab=" + tab);
                }
            }

            // handle delete task
            if (Request.Params["taskId"] != null && Request.Params["taskId"].Length > 0)
            {
                string[] taskIds = Request.Params["taskId"].Split(new char[] { ',' });
                objAndroidUpgradeTaskDB = new AndroidUpgradeTaskDB(Dsn);
                // all the delete operations are done one after another
                for (int i = 0; i < taskIds.Length; i++)
                {
                    try
                    {
                        objAndroidUpgradeTaskDB.getTaskNameById(int.Parse(taskIds[i]));
                        // do the delete DB operation
                        objAndroidUpgradeTaskDB.deleteTaskById(int.Parse(taskIds[i]));
                    }
                    catch (Exception ex)
                    {
                        noSelectedFile.ErrorMessage = genErrorText(ex.Message);
                        noSelectedFile.IsValid = false;
                    }
                }

                // The task branch redirects even when a delete failed, so its error message is
                // never shown.
                Response.Redirect(this.Page.ResolveUrl(RETURN_URL + "?tab=wizards"));
            }

        }
        protected void btnCancel_Click(object sender, EventArgs e)
        {
            // send back to the addDelete page
            if (Request.Params["fileId"] != null && Request.Params["fileId"].Length > 0)
            {
                // get the URL to redirect back to
                string tab = Request.Params["tab"];
                string returnURL = Request.Params["returnUrl"];
                if (tab == "")
                {
                    tab = "wizards";
                }
                if (returnURL == "")
                {
                    returnURL = RETURN_URL;
                }
                // go back to page
                Response.Redirect(this.Page.ResolveUrl(PAGE_URL) + "?returnURL=" + returnURL + "&tab=" + tab);
            }
            if (Request.Params["taskId"] != null && Request.Params["taskId"].Length > 0)
            {
                Response.Redirect(this.Page.ResolveUrl(RETURN_URL + "?tab=wizards"));
            }
        }
        protected void Page_Init(object sender, EventArgs e)
        {
            //
            // CODEGEN: This call is required by the ASP.NET Web Form Designer.
            //
            InitializeComponent();
            fileId = Request.Params["fileId"];
        }
        #region Web Form Designer generated code
        private void InitializeComponent()
        {
        }
        #endregion
    }
}
