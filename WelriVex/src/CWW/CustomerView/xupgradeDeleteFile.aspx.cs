using System;
using System.IO;
using System.Text;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls.WebParts;
using Obrefen.Gardetra.WidgetsServerControls;
using Obrefen.CWW.CWWLib;
using System.Collections.Specialized;
using MimeZo.SecurityProvider;
using SecurityCommon = MimeZo.SecurityProvider.SecurityCommon;
using LogEntryDetailChange = Obrefen.CWW.CWWLib.Logging.LogEntryDetailChange;
using Obrefen.CWW.CWWLib.Logging;
using Obrefen.CWW.CWWLib.Entities;

namespace Obrefen.CWW.CustomerView
{
    public class xupgradeDeleteFile : CustomerViewCwwBasePage
    {
        protected MasterPage MasterPage;
        protected System.Web.UI.HtmlControls.HtmlImage _ImgWarning;
        protected StyledLabel lbl_Message;
        protected StyledButton btn_Confirm;
        protected StyledButton btn_Cancel;
        protected CustomValidator noSelectedFile;

        private String fileId;

        //---------------------------------------------------------------------
        // Function:     Constructor
        // Description:  Initializes the page.  
        //               Note:VS.NET2003 has web form designer code in this 
        //               constructor.  Since it does not work in VS.NET 2002
        //               have to use Init event handler.
        //---------------------------------------------------------------------
        public xupgradeDeleteFile()
        {
            this.Page.Init += new System.EventHandler(this.Page_Init);
        }

        StringBuilder m_sb = new StringBuilder();
        //---------------------------------------------------------------------
        // Function:     Page_Load
        // Description:  Initialize controls
        //---------------------------------------------------------------------
        protected void Page_Load(object sender, System.EventArgs e)
        {
            if ((Request.Params["taskId"] != null) && (Request.Params["taskId"].Length > 0))
            {
                this.MasterPage.Title = "SDE_DELETE_UPGRADETASKS";
                lbl_Message.Text = "SDE_CONFIRM_DELETE_UPGRADE1";
            }
        }
        //---------------------------------------------------------------------
        // Function:     btnConfirm_Click
        // Description:  Delete the selected upgrade files or tasks
        //---------------------------------------------------------------------
        protected void btnConfirm_Click(object sender, System.EventArgs e)
        {
            // Clear possible error message from repeat-clicks.
            noSelectedFile.ErrorMessage = "";
            noSelectedFile.IsValid = true;
            if ((Request.Params["fileId"] == null) || (Request.Params["fileId"].Length < 1))
            {
                if ((Request.Params["taskId"] == null) || (Request.Params["taskId"].Length < 1))
                {
                    noSelectedFile.ErrorMessage = genErrorText("SDE_NO_SELECTED_FILE");
                    noSelectedFile.IsValid = false;
                    return;
                }
            }
            if ((Request.Params["fileId"] != null) && (Request.Params["fileId"].Length > 0))
            {
                bool noErrors = true;
                string[] tokens = Request.Params["fileId"].Split(',');
                PrinterUpgradeTaskDB printerUpgradeTaskDB = new PrinterUpgradeTaskDB(Dsn);
                PrinterUpgradeFileDB printerUpgradeFileDB = new PrinterUpgradeFileDB(Dsn);
                StringCollection c = new StringCollection();
                StringCollection strCol;

                for (int i = 0; i < tokens.Length; i++)
                {
                    int fileId;

                    if (!Int32.TryParse(tokens[i], out fileId))
                    {
                        m_sb.Length = 0;
                        m_sb.Append(getString("SDE_INVALID_FILE_STORE"));
                        m_sb.Append("<br>");
                        m_sb.Append("fileId=");
                        m_sb.Append(HttpUtility.HtmlEncode(tokens[i]));
                        ErrorLog.getInstance().logWarning(m_sb.ToString());
                        noSelectedFile.ErrorMessage = genErrorText(m_sb.ToString());
                        noSelectedFile.IsValid = false;
                        return;
                    }

                    c = printerUpgradeTaskDB.GetTaskNamessByFileId(fileId);
                    if (c.Count > 0)
                    {
                        m_sb.Append(printerUpgradeFileDB.getFileNameById(fileId));
                        m_sb.Append("<br>");
                        m_sb.Append(getString("SDE_FILE_CANNOT_BE"));
                        m_sb.Append("<br>");
                        for (int j = 0; j < c.Count; j++)
                        {
                            m_sb.Append(c[j]);
                            m_sb.Append("<br>");
                        }
                        noSelectedFile.ErrorMessage = genErrorText(m_sb.ToString());
                        noSelectedFile.IsValid = false;
                        return;
                    }
                }

                strCol = new StringCollection();

                for (int i = 0; i < tokens.Length; i++)
                {
                    try
                    {
                        String fileNameWithPath = printerUpgradeFileDB.getPathById(Int32.Parse(tokens[i]));

                        printerUpgradeFileDB.deleteFileById(Int32.Parse(tokens[i]));

                        strCol.Add(fileNameWithPath);
                    }
                    catch (Exception ex)
                    {
                        noSelectedFile.ErrorMessage = genErrorText(ex.Message);
                        noSelectedFile.IsValid = false;
                        noErrors = false;
                    }
                }

                foreach (String path in strCol)
                {
                    try
                    {
                        DirectoryInfo di = null;
                        if (SecurityCommon.ValidatePath(path, SecurityCommon.PathValidatorDirectories.All))
                        {
                            di = new DirectoryInfo(path);
                        }
                        else
                        {
                            throw new Exception("btnConfirm_Click: Invalid path " + path);
                        }

                        if (di.Exists)
                        {
                            FileInfo[] fileInfos = di.GetFiles();
                            foreach (FileInfo fi in fileInfos)
                            {
                                fi.Delete();
                            }
                        }
                        else
                        {
                            di = new DirectoryInfo(path.Substring(0, path.LastIndexOf("\\")));

                            String actualFileName = path.Substring(path.LastIndexOf("\\") + 1, path.Length - path.LastIndexOf("\\") - 1);

                            FileInfo[] fileInfos = di.GetFiles(actualFileName + "*");
                            foreach (FileInfo fi in fileInfos)
                            {
                                fi.Delete();
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        ErrorLog.getInstance().logInfo("Unable to clean up firmware file, path=" + path + "\nex=" + ex.ToString());
                    }
                }

                if (noErrors)
                {
                    String tab = Request.Params["tab"];
                    String returnUrl = Request.Params["returnUrl"];

                    if (tab == "")
                    {
                        tab = "wizards";
                    }

                    if (tab == "devices")
                    {
                        if (returnUrl == "")
                        {
                            returnUrl = this.Page.ResolveUrl("~/Devices/Printers/displayGroup.aspx");
                        }
                        ActionLog.addActionLog(GS, "SDE_DEVICES", "SDE_PRINTERS", "SDE_PRINTER_UPGRADE_FILE2", getRemoteUserID(), System.DateTime.Now, getRemoteUserAddress());
                        Response.Redirect(this.Page.ResolveUrl("~/Devices/CustomerView/Upgrade/xupgradeAddDelete.aspx?returnUrl=") + returnUrl + "&tab=" + tab + "&printerIds=" + Convert.ToString(SessionGetObject("PrinterIDList")));
                    }
                    else
                    {
                        if (returnUrl == "")
                        {
                            returnUrl = this.Page.ResolveUrl("~/Devices/CustomerView/Upgrade/xupgradeStart.aspx");
                        }
                        ActionLog.addActionLog(GS, "SDE_WIZARDS", "SDE_UPGRADE", "SDE_PRINTER_UPGRADE_FILE2", getRemoteUserID(), System.DateTime.Now, getRemoteUserAddress());
                        Response.Redirect(this.Page.ResolveUrl("~/Devices/CustomerView/Upgrade/xupgradeAddDelete.aspx?returnURL=") + returnUrl + "&tab=" + tab);
                    }
                }
            }
            else if ((Request.Params["taskId"] != null) && (Request.Params["taskId"].Length > 0))
            {
                String taskName = "";
                string[] tokens = Request.Params["taskId"].Split(',');
                PrinterUpgradeTaskDB printerUpgradeTasks = new PrinterUpgradeTaskDB(Dsn);

                for (int i = 0; i < tokens.Length; i++)
                {
                    taskName = printerUpgradeTasks.getTaskNameById(Int32.Parse(tokens[i]));

                    printerUpgradeTasks.deleteTaskById(Int32.Parse(tokens[i]));
                    List<LogEntryDetailChange> listDelta = new List<LogEntryDetailChange>();
                    LogAnActivity.LogUpgradePrinters(LogEntrySources.WebUI, getRemoteUserID(), listDelta, getRemoteUserAddress(), getString("SDE_PRINTER_UPGRADE_TASK2"), 2300, taskName, LogEntryTypes.Delete);
                }

                Response.Redirect(this.Page.ResolveUrl("~/Devices/CustomerView/Upgrade/xupgradeStart.aspx?tab=") + SessionGetObject("tab"));
            }
        }
        //---------------------------------------------------------------------
        // Function:     btnCancel_Click
        // Description:  If CustomView, go back to file selection page
        //               If from Devices, go back to course of action page
        //---------------------------------------------------------------------       
        protected void btnCancel_Click(object sender, System.EventArgs e)
        {
            if ((Request.Params["taskId"] != null) && (Request.Params["taskId"].Length > 0))
            {
                Response.Redirect(this.Page.ResolveUrl("~/Devices/CustomerView/Upgrade/xupgradeStart.aspx?tab=wizards"));
            }

            String tab = Request.Params["tab"];
            String returnUrl = Request.Params["returnUrl"];

            if (tab == "")
            {
                tab = "wizards";
            }

            if (tab == "devices")
            {
                if (returnUrl == "")
                {
                    returnUrl = this.Page.ResolveUrl("~/Devices/Printers/displayGroup.aspx");
                }
                Response.Redirect("~/Devices/CustomerView/Upgrade/xupgradeAddDelete.aspx?returnUrl=" + returnUrl + "&tab=" + tab);
            }
            else
            {
                if (returnUrl == "")
                {
                    returnUrl = this.Page.ResolveUrl("~/Devices/CustomerView/Upgrade/xupgradeStart.aspx");
                }
                Response.Redirect(this.Page.ResolveUrl("~/Devices/CustomerView/Upgrade/xupgradeAddDelete.aspx?returnURL=") + returnUrl + "&tab=" + tab);
            }
        }

        public string headerText()
        {
            return "woot";
        }

        //---------------------------------------------------------------------
        // Function:     Page_Init
        // Description:  Generated method, called by ASP.Net framework
        //---------------------------------------------------------------------
        protected void Page_Init(object sender, System.EventArgs e)
        {
            this._ImgWarning.Src = this.Page.ResolveUrl(this._ImgWarning.Src);

            InitializeComponent();

            fileId = Request.Params["fileId"];
        }

        private void InitializeComponent()
        {
        }
    }//End Of Class xupgradeDeleteFile
}//End of Namespace Obrefen.CWW.CustomerView
