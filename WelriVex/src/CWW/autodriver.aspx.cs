/*
 * Runs the automatic driver download admin page. On first load it refreshes GS and reads the last
 * automatic download's start date, end date and status, then shows either the status table or the
 * alternate table. If a download is running it adds a notice. The Download Now action checks
 * connectivity first, then starts a driver update into the application's drivers folder, logs the
 * action and redirects to the status page. The Staging action only navigates when no download is
 * running. DriverManager.isBusy is checked on every load and on both clicks, so the page follows
 * the current download state.
 */
using System;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Obrefen.CWW.CWWLib;
using Obrefen.Gardetra.WidgetsServerControls;

namespace Obrefen.CWW
{
  public class autodriver : CWWBasePage
  {

		protected MasterPageAdmin MasterPage;
		protected HtmlInputHidden DownloadStatusSwitch;
		protected HtmlInputHidden HiddenProxySetting;
		protected ActionBox_Action actDownloadNow;
		protected ActionBox_Action actStagingArea;
		protected StyledLabel label_notice;
		protected StyledHyperLink SetProxyServer;
		protected TableRow StatusRow;
		protected System.Web.UI.WebControls.Table tblStatus;
		protected StyledLabel StartDateValue;
		protected StyledLabel EndDateValue;
		protected StyledLabel DLStatusValue;
		protected System.Web.UI.WebControls.Table AlterTable;

		protected void Page_Load(Object sender, EventArgs e)
    {
      // The returnURL is copied on every request, including postbacks, so the master page's return
      // link survives button clicks.
      if (Request.QueryString["returnURL"] != null)
      {
        MasterPage.ReturnURL = Request.QueryString["returnURL"];
      }
      if (!IsPostBack)
      {
        //Sets up the labels
        GS.Refresh();
        DateTime StartDate, EndDate;
        ADDStatus Status;
				StartDate = GS.gs_autoDLStartDate;
				EndDate = GS.gs_autoDLEndDate;
				Status = (ADDStatus)GS.gs_autoDLStatus;
				// When Common.isNull treats the start date as null, no run can be reported, so the
				// alternate table is shown and the status table is hidden.
				if (Common.isNull(StartDate))
        {
          tblStatus.Visible = false;
          AlterTable.Visible = true;
        }
        else
        {
          // Format "G" gives the culture's short date plus long time.
          StartDateValue.Text = StartDate.ToString("G");
          // While a download is running, the stored end date and status would describe the
          // previous run, so both are left blank.
          if (DriverManager.isBusy())
          {
            //If this is the case, speed doesn't matter there has to be a dl in progress
            EndDateValue.Text = "";
            DLStatusValue.Text = "";
          }
          else
          {
            EndDateValue.Text = EndDate.ToString("G");
            // The stored status is turned into localized text by getADDStatus and then passed
            // through resolveIcon.
            DLStatusValue.Text = resolveIcon(DriverManager.getADDStatus(Status, (LanguageDictionary)LangObject, LangID));
          }
          tblStatus.Visible = true;
          AlterTable.Visible = false;
        }
        // The proxy link starts hidden and is shown only by OnDownloadNowClick when the
        // connectivity check fails.
        SetProxyServer.Visible = false;
        if (DriverManager.isBusy())
        {
          label_notice.Text = genErrorText(LangObject.getString(LangID, "SDE_DOWNLOAD_PROGRESS"), IconType.Alert);
        }
      }
      // This runs on postbacks too, so the Staging action's enabled state matches the busy state
      // on every request.
      if (DriverManager.isBusy())
      {
        actStagingArea.Enabled = false;
      }
      else
      {
        actStagingArea.Enabled = true;
      }
    }

    /// <summary>
    /// Returns the column formatted with "G", or the literal "Never" when the value is DBNull.
    /// GetOrdinal throws if the reader has no such column.
    /// </summary>
    protected String getDBDateTimeString(System.Data.IDataReader dReader, String column)
    {
      if (!(dReader.IsDBNull(dReader.GetOrdinal(column))))
        return ((DateTime)dReader[column]).ToString("G");
      else
        return "Never";//should never happen, because this condition shouldn't appear on this page.
    }

    protected void OnDownloadNowClick(Object sender, EventArgs e)
    {
      // When a download is already running, nothing new is started and the user is sent straight
      // to the status page.
      if (DriverManager.isBusy() == false)
      {
        DriverManager driverManager = new DriverManager(GS);
        // On a failed connectivity check the page stays put with an error, reveals the proxy link
        // and hides the status row. The return skips the redirect.
        if (!driverManager.canConnectOPB())
        {
          label_notice.Text = genErrorText(LangObject.getString(LangID, "SDE_CANT_CONNECT_NETWORK"), IconType.Error);
          label_notice.Visible = true;
          SetProxyServer.Visible = true;
          StatusRow.Visible = false;
          return;
        }
        string expandExePath = System.IO.Path.Combine(Environment.SystemDirectory, "expand.exe");
        // Drivers go into the networkdrivers subfolder of ~/drivers, and the path ends in a
        // backslash.
        string downloadPath = Server.MapPath("~/drivers") + @"\networkdrivers\";
        driverManager.updatePrinterDriver(downloadPath, expandExePath);

        // A log entry is written only when a download was actually started.
        ActionLog.addActionLog((IGlobalSettings)GS, "SDE_ADMINISTRATION", "SDE_AUTO_DRIVER_DOWNLOAD", "SDE_AUTO_DRIVER_DOWNLOAD2", getRemoteUserID(), DateTime.Now, getRemoteUserAddress());
      }

      Response.Redirect("ddownloadstatus.aspx");
    }

    protected void OnStagingAreaClick(Object sender, EventArgs e)
    {
      // The busy state is checked again at click time because the Enabled flag set at load may be
      // out of date.
      if (DriverManager.isBusy())
      {
        label_notice.Text = genErrorText(LangObject.getString(LangID, "SDE_DOWNLOAD_PROGRESS"), IconType.Error);

      }
      else
      {
        Response.Redirect("driverstaging.aspx");
      }
    }

    #region Web Form Designer generated code
    override protected void OnInit(EventArgs e)
    {
      //
      // CODEGEN: This call is required by the ASP.NET Web Form Designer.
      //
      InitializeComponent();
      base.OnInit(e);
    }

    /// <summary>
    /// The Designer requires this method, do not modify the contents of this file in the code editor.
    /// </summary>
    private void InitializeComponent()
    {

    }
    #endregion

  }
}
