using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Security;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Obrefen.CWW.CWWLib;
using MimeZo.SecurityProvider;
using SecurityCommon = MimeZo.SecurityProvider.SecurityCommon;

namespace Obrefen.CWW
{
    /// <summary>
    /// Result page of the feature installation wizard. It polls the installation's progress and,
    /// once every selected printer has completed, shows a result row per printer and removes the
    /// installation's records and upload folder.
    /// </summary>
    public class FeatureInstallResult : CWWBasePage
    {
        private CWWLib.DeviceDB mObjDeviceDB;
        private CWWLib.QueueDB mObjQueueDB;
        protected int curPercent;
        protected int startID;
        protected MasterPageTitleMainFrame MasterPage;
        protected System.Web.UI.WebControls.TextBox startIDClient;
        protected System.Web.UI.WebControls.TextBox devPingResult;
        protected System.Web.UI.WebControls.TextBox srvPingResult;
        protected System.Web.UI.WebControls.TextBox queueStatus;
        protected System.Web.UI.WebControls.Label selectedPrinterList;
        protected Gardetra.WidgetsServerControls.BoundBox boxProgressBar;
        protected Gardetra.WidgetsServerControls.BoundBox_Head BoundBox_Head1;
        protected Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_Body1;
        protected Gardetra.WidgetsServerControls.ProgressIndicator barProgress;
        protected Gardetra.WidgetsServerControls.BoundBox boxResults;
        protected Gardetra.WidgetsServerControls.BoundBox_Head BoundBox_Head2;
        protected Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_Body2;
        protected System.Web.UI.WebControls.Repeater resultRepeater;
        protected Gardetra.WidgetsServerControls.BoundBox_Foot footFeatureInstallation;
        protected Gardetra.WidgetsServerControls.BoundBox_Foot_Note BoundBox_Foot_Note1;
        protected Gardetra.WidgetsServerControls.BoundBox_Foot_Note BoundBox_Foot_Note2;
        protected System.Web.UI.WebControls.Table tblButton;
        protected Gardetra.WidgetsServerControls.StyledButton btnBack;
        protected string rePost = string.Empty;
        private const string link = "~/Wizards/wizards.aspx";

        public FeatureInstallResult()
        {
            // Page_Init is hooked up in the constructor, so InitializeComponent runs during the
            // page's Init phase.
            Page.Init += Page_Init;
        }

        /// <summary>
        /// Runs on the first request only. It shows the progress box and hides the results and the
        /// Back button until the installation finishes.
        /// </summary>
        private void Setup_ProgressTitle()
        {
            MasterPage.Title = LangObject.getString(LangID, "SDE_FEATURE_INSTALLATION_PROGRESS");
            boxProgressBar.Visible = true;
            boxResults.Visible = false;
            tblButton.Visible = false;
        }

        /// <summary>
        /// Returns how many printers of installation Fid have completed. Handle_Progress compares
        /// this count with the number of selected printers.
        /// </summary>
        private int InstallationStatus(int Fid)
        {
            var fipDB = new CWWLib.FeatureInstallationPrintersDB(GS.Dsn);
            return fipDB.getCompletedPrinters(Fid);
        }

        /// <summary>
        /// Builds one row per printer from its IP address and status. Status 2 shows the "completed
        /// successfully" text and status 1 the "completed" text. Any other status leaves the status
        /// column empty.
        /// </summary>
        public void Showresult()
        {
            var fipDB = new CWWLib.FeatureInstallationPrintersDB(GS.Dsn);
            DataTable results = CreateResultTable();
            // The key is the printer's IP address and the value is its status code for the
            // installation stored in Session["FIFileId"].
            foreach (KeyValuePair<string, int> pair in fipDB.getPrinterIP_Stat_ById(Convert.ToInt32(Session["FIFileId"])))
            {
                DataRow dr = results.NewRow();
                if (pair.Value.ToString().Equals("2"))
                {
                    dr[1] = getString("SDE_COMPLETED_SUCCESSFULLY");
                }
                if (pair.Value.ToString().Equals("1"))
                {
                    dr[1] = getString("SDE_COMPLETED");
                }
                dr[0] = pair.Key.ToString();
                results.Rows.Add(dr);
            }
            resultRepeater.DataSource = results;
            resultRepeater.DataBind();
            boxProgressBar.Visible = false;
            boxResults.Visible = true;

            tblButton.Visible = true;
        }

        /// <summary>
        /// Sets the progress bar from completed printers over selected printers. For example, 3 of
        /// 4 completed gives 3*100/4 = 75.
        /// </summary>
        private void Handle_Progress()
        {
            // FIPrinterLists holds printer IDs joined with '+', as built by FInstall2. The number
            // of parts is the number of printers.
            string[] list = this.GetFromSession<string>("FIPrinterLists").Split('+');
            int size = list.Length;
            //return feature installation that are completed, supposed equal to size when its done
            int status = InstallationStatus(Convert.ToInt32(Session["FIFileId"]));
            // Integer division rounds down, so the bar reaches 100 only when the completed count
            // equals the printer count. A zero-length list cannot occur, because Split always
            // returns at least one element.
            curPercent = (((status) * 100) / (size));
            barProgress.PercentComplete = curPercent;
            // Continue signal from the client
            if (curPercent == 100)
                startIDClient.Text = "100";
        }

        /// <summary>
        /// Both columns are strings. Showresult fills column 0 with the IP address and column 1
        /// with the status text.
        /// </summary>
        private DataTable CreateResultTable()
        {
            var dt = new DataTable("printerResult");
            var dc = new DataColumn
            {
                DataType = Type.GetType("System.String"),
                ColumnName = "ipAddress"
            };
            dt.Columns.Add(dc);
            var status = new DataColumn
            {
                DataType = Type.GetType("System.String"),
                ColumnName = "status"
            };
            dt.Columns.Add(status);
            return dt;
        }

        /// <summary>
        /// Deletes the folder that holds the uploaded file, then the settings record. The path is
        /// checked against the upgrades directory first, so the recursive delete cannot reach
        /// outside it.
        /// </summary>
        private void DeletePathAndFile(int fileId)
        {
            var fisDB = new CWWLib.FeatureInstallationSettingsDB(GS.Dsn);
            string filePath = Path.GetDirectoryName(fisDB.getFilePathById(fileId));
            if (!SecurityCommon.ValidatePath(filePath, SecurityCommon.PathValidatorDirectories.upgrades, true))
                throw new Exception("FeatureInstallResult.aspx.cs: Attempt to access invalid path:" + filePath);
            try
            {
                // The record is deleted only if the directory delete did not throw. A failed
                // delete is logged and leaves the record in place.
                if (Directory.Exists(filePath))
                    Directory.Delete(filePath, true);
                fisDB.deleteFeatureInstallationSettingById(fileId);
            }
            catch (PathTooLongException ex)
            {
                Logger.logError(ex);
            }
            catch (DirectoryNotFoundException ex)
            {
                Logger.logError(ex);
            }
            catch (IOException ex)
            {
                Logger.logError(ex);
            }
            catch (UnauthorizedAccessException ex)
            {
                Logger.logError(ex);
            }
            catch (ArgumentNullException ex)
            {
                Logger.logError(ex);
            }
            catch (ArgumentException ex)
            {
                Logger.logError(ex);
            }
        }

        /// <summary>
        /// Each poll recomputes the progress. When it reaches 100, the results are shown and the
        /// installation's printer rows and files are removed.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            mObjDeviceDB = new DeviceDB(GS.Dsn);
            mObjQueueDB = new QueueDB(GS.Dsn);

            var containResult = false;
            if (!Page.IsPostBack)
            {
                Setup_ProgressTitle();
            }
            Handle_Progress();

            // startIDClient is set to "100" by Handle_Progress. Its text is also posted back, so a
            // request whose posted value is already "100" goes to the results as well.
            if (startIDClient.Text.Equals("100"))
            {
                containResult = true;
                Showresult();
                MasterPage.Title = string.Empty;
            }
            else
            {
                // While the installation is unfinished, the client calls refresh() every 10
                // seconds to post the page again.
                Page.ClientScript.RegisterClientScriptBlock(GetType(), "Stop", "<script language=\"javascript\"> t = setInterval(\"refresh()\", 10000);;</script>");
            }

            Page.DataBind();

            // Cleanup runs after DataBind, because Showresult must read the printer rows before
            // they are removed.
            if (containResult)
            {
                var fipDB = new CWWLib.FeatureInstallationPrintersDB(GS.Dsn);
                if (fipDB != null &&
                      Session["FIFileId"] != null &&
                      !string.IsNullOrEmpty(Convert.ToString(Session["FIFileId"])))
                {
                    fipDB.removePrinterBySettingId(Convert.ToInt32(Session["FIFileId"]));
                    DeletePathAndFile(Convert.ToInt32(Session["FIFileId"]));
                }
            }
            btnBack.JavaScript = "onclick_Back('" + Page.ResolveUrl(link) + "');";
        }

        protected void Page_Init(object sender, EventArgs e)
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
        }
    }
}
