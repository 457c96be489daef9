 using System;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Obrefen.CWW.CWWLib;

namespace Obrefen.CWW
{
    /// <summary>
    /// Summary description for deletePrinters.
    /// </summary>
    public partial class deletePrinters : CWWBasePage
    {
        /// <summary>
        /// Nonzero only when the query string carries the taskID of a background deletion that has
        /// already started; the page then shows progress instead of the confirmation list.
        /// </summary>
        private int m_taskID;
        protected string nextStep = string.Empty;

        protected void Page_Load(object sender, System.EventArgs e)
        {
            if(Request.QueryString["taskID"] != null)
            {
                m_taskID = int.Parse(Request.QueryString["taskID"]);
            }
            else
            {
                m_taskID = 0;
            }

            if (!Page.IsPostBack)
            {
                Setup_PageTitle();
            }
            Page.DataBind();

            // The return URL comes from the query string, so any value that is not local is
            // blanked; an absent parameter leaves nextStep null.
            nextStep = Request.QueryString["doneCancelUrl"];
            if (nextStep != null && !IsLocalUrl(nextStep))
            {
                nextStep = string.Empty;
            }
            // The meta content is copied at PreRender so the progress control has finished setting
            // itself up before the master page renders it.
            Page.PreRender += new System.EventHandler(Page_PreRender);
        }
        protected void Page_PreRender(object sender, System.EventArgs e)
        {
            MasterPage.MetaContent = asyncProg.MetaContent;
        }
        private void Setup_PageTitle()
        {
            String originalReference = Request.QueryString["originalReference"];
            switch (originalReference)
            {
                case "displayDevice":
                    if (ServerID == null || ServerID.Length == 0)
                        break;
                    MasterPage.SelectedLeftItem = "queue";
                    break;
                case "displayServer":
                    MasterPage.SelectedLeftItem = "queue";
                    break;
                case "displayComputer":
                    MasterPage.SelectedLeftItem = "computer";
                    break;
                case "displayDirectory":
                    MasterPage.SelectedLeftItem = "queue";
                    break;
                case "wizards":
                    MasterPage.SelectedTopButton = "wizards";
                    MasterPage.HideTreeControl = true;
                    break;
            }
            // A running task hides the warning, the buttons and the printer list, so the deletion
            // cannot be confirmed a second time while the progress view is showing.
            if (m_taskID != 0)
            {
                asyncProg.Visible       = true;
                asyncProg.ShowStopButton = false;
                boxWarning.Visible      = false;
                bcButtons.Visible       = false;
                uc_UIDataRepeater1.Visible = false;
            }
            else
            {
                asyncProg.Visible   = false;
                boxWarning.Visible  = true;
                bcButtons.Visible   = true;

                ArrayList printerListAL = GetPrinters();
                if (printerListAL != null)
                {
                    String printerIDs = uc_UIDataRepeater1.ConvertAL2String(printerListAL);
                    uc_UIDataRepeater1.PrinterIDs = printerIDs;
                }

                uc_UIDataRepeater1.Mode = uc_UIDataRepeater.ControlMode.Dlg140_DeletePrinters;
            }
        }
        /// <summary>
        /// Take the user back to where they came from.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void cancel_button_click(object sender, System.EventArgs e)
        {
            if (Request.QueryString["cancelURL"] != null && IsLocalUrl(Request.QueryString["cancelURL"]))
            {
                Response.Redirect(Request.QueryString["cancelURL"]);
            }
            else
            {
                Response.Redirect(Page.ResolveUrl(nextStep ?? string.Empty));
            }


        }
        /// <summary>
        /// Accepts only URLs that stay on this site. Empty strings and control characters are
        /// rejected. Absolute URLs must use http or https and name the request's host. Anything
        /// else must parse as a relative URI. For example, "//host/x" gives false and
        /// "displayGroup.aspx?groupID=3" gives true.
        /// </summary>
        private bool IsLocalUrl(string url)
        {
            if (string.IsNullOrEmpty(url))
                return false;
            foreach (char c in url)
            {
                if (char.IsControl(c))
                    return false;
            }
            string trimmed = url.Trim();
            // Browsers read these prefixes as a link to another host, so they are refused before
            // URI parsing could accept them as relative.
            if (trimmed.StartsWith("//") || trimmed.StartsWith("/\\") || trimmed.StartsWith("\\"))
                return false;
            Uri absolute;
            if (Uri.TryCreate(trimmed, UriKind.Absolute, out absolute))
            {
                return (absolute.Scheme == Uri.UriSchemeHttp || absolute.Scheme == Uri.UriSchemeHttps)
                    && string.Equals(absolute.Host, Request.Url.Host, StringComparison.OrdinalIgnoreCase);
            }
            Uri relative;
            return Uri.TryCreate(trimmed, UriKind.Relative, out relative);
        }

        /// <summary>
        /// A single PrinterID takes priority over the session list. The result is never null, but
        /// it may be empty.
        /// </summary>
        protected System.Collections.ArrayList GetPrinters()
        {
            ArrayList printers = null;

            if (PrinterID > 0)
            {
                printers = new ArrayList();
                printers.Add(PrinterID);
            }
            else if (SecurityCommon.GetFromSessionContainer<ArrayList>(Session["PrinterIDList"]) != null)
            {
                printers = SecurityCommon.GetFromSessionContainer<ArrayList>(Session["PrinterIDList"]);
            }
            else
            {
                printers = new ArrayList();
            }

            return printers;
        }

        /// <summary>
        /// Delete the device, send the user to the next step.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void confirm_button_click(object sender, System.EventArgs e)
        {
            ArrayList printers = GetPrinters();
            // With more than one printer the deletion runs as a background task; otherwise it runs
            // inline during this request.
            if (printers != null && printers.Count > 1)
            {//usually more then one device will be deleted
                // The redirect returns to this page with the same query string plus taskID, which
                // switches the page into its progress view.
                nextStep = "~/Devices/Printers/deletePrinters.aspx?" + Request.QueryString.ToString();
                AsyncWorkerObject worker = GS.asyncWorkerObject;
                AsyncTaskInfo taskInfo = new AsyncTaskInfo("Delete Printers", LangID, "", true);
                Object[] taskParams = new Object[5];
                taskParams[0] = printers;
                taskParams[1] = GS;
                taskParams[2] = LangObject;
                taskParams[3] = getRemoteUserAddress();
                taskParams[4] = getRemoteUserID();
                int taskID = 0;
                // The task arguments are passed by position, so the order of taskParams must match
                // what the "deletePrinters" task reads.
                AsyncWorkerObject.TaskStatus taskStatus = worker.StartNewAsyncTask("Obrefen.CWW.CWWLib", "Device", "deletePrinters", taskInfo, ref taskID, taskParams);
                if (taskStatus != AsyncWorkerObject.TaskStatus.STATUS_STARTED)
                {
                    confirmValidator.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_CANNOT_PERFORM_ACTION"), IconType.ERROR);
                    confirmValidator.IsValid = false;
                    return;
                }
                else
                {
                    for (int i = 0; i < printers.Count; i++)
                    {
                        int deletedPrinterId = (int) printers[i];
                        string deletedPPrinterIpAddress = (new DeviceDB(GS.Dsn)).GetDeviceIPAddressByPrinterID(deletedPrinterId);
                        ActionLog.addActionLog(GS, "SDE_DEVICES", "SDE_PRINTERS", "SDE_PRINTERS_DELETED", getRemoteUserID(), DateTime.Now, getRemoteUserAddress(), new string[] { deletedPPrinterIpAddress }); 
                    }

                    // Response.Redirect ends the response, so in the background case the session
                    // cleanup and the final redirect below do not run.
                    Response.Redirect(Page.ResolveUrl(nextStep + "&taskID=" + taskID));

                }
            }
            else if (printers != null && printers.Count == 1)
            {
                Device device = new Device(GS);
                int deletedPrinterId = (int)printers[0];
                // The IP address is looked up before the delete call so the log entry can still
                // name the device.
                string deletedPPrinterIpAddress = (new DeviceDB(GS.Dsn)).GetDeviceIPAddressByPrinterID(deletedPrinterId);
                device.deletePrinters(printers, GS, (LanguageDictionary)LangObject, getRemoteUserAddress(), getRemoteUserID(), 0, null);
                ActionLog.addActionLog(GS, "SDE_DEVICES", "SDE_PRINTERS", "SDE_PRINTERS_DELETED", getRemoteUserID(), DateTime.Now, getRemoteUserAddress(), new string[] { deletedPPrinterIpAddress }); 
            }
            // The selection is cleared so a later visit does not act on printers that have already
            // been deleted.
            Session.Contents.Remove("PrinterIDList");
            if (!GS.CWWPro)
            {//reload the left tree
                nextStep += "&reloadLeft=true";
            }
            Response.Redirect(Page.ResolveUrl(nextStep ?? string.Empty));

        }

        protected override void OnInit(System.EventArgs e)
        {
            InitializeComponent();
            base.OnInit(e);
        }

        private void InitializeComponent()
        {
        }
    }
}
