using System;
using System.Collections.Generic;
using System.Text;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW;
using Obrefen.CWW.XrxDiscoveryConst;
using Obrefen.DotNetLib;
using Obrefen.DotNetLib.Net;
using Obrefen.CWW.Discovery.Http;
using MimeZo.Services.API.Client.DotNetServiced;
using System.Net;

using System.Timers;
using ICMPPing = Obrefen.CWW.CWWLib.ICMPPing;

namespace Obrefen.CWW
{
  public partial class deviceTShoot : CWWBasePage, System.Web.UI.ICallbackEventHandler
  {
    private const string phaserSmartPage = "/obrefen_upr_tech_post";
    /// <summary>
    /// Lets CloseResponse run through BeginInvoke so the web response is closed off the request
    /// thread.
    /// </summary>
    private delegate void CloseResponseDel(HttpWebResponse hresponse);
    
    private const string AuditLogFilename = "auditlog.tgz";
    private const string DiagnosticLogFilename = "debuglog.tgz";
    /// <summary>
    /// Passed to DeviceLogs.Timeout as seconds, so 1800 gives log creation 30 minutes.
    /// </summary>
    private const int TimeoutSeconds = 1800; // 30 Minutes.
    /// <summary>
    /// Starts at -1 when no "back" value is given and drops by one on every postback, so after two
    /// postbacks a start of -1 reads -3.
    /// </summary>
    protected int historyBack = 0; // A counter to figure out where the 'history back' is in the history for the 'back' button.
    protected int printerID = 0;
    string phaserSmartLink = "http://";
    protected string onLoad = "";
    protected string link;
    private QueueDB objQueueDB;
    private DeviceDB objDeviceDB;
    
    #region initialization

    /// <summary>
    /// Constructor
    /// </summary>
    public deviceTShoot() { this.Page.Init += new System.EventHandler(Page_Init); }

    /// <summary>
    /// the Page_Load handler
    /// </summary>
    /// <param name="sender">the sender</param>
    /// <param name="e">event information</param>
    protected void Page_Load(object sender, System.EventArgs e)
    {
      objQueueDB = new QueueDB(GS.Dsn);
      objDeviceDB = new DeviceDB(GS.Dsn);
      // Convert.ToInt32 returns 0 for a missing value, and isValid() catches that case only on the
      // first load.
      printerID = System.Convert.ToInt32(Request.QueryString["printerID"]);
      String temp = Request.QueryString["back"];
      if (!Page.IsPostBack)
      {
        // An empty or missing "back" leaves -1, and a non-numeric value makes int.Parse throw.
        if (temp !=null && temp.Length >0)
        {
          historyBack = int.Parse(temp);
        }
        else
        {
          historyBack = -1;
        }
        // The count is stored in a TextBox so it lasts across postbacks. Each postback reads it
        // back before decrementing.
        historyBackValue.Text = historyBack.ToString();
        // leaving historyBack at -1 will force javascript to show the "no back button, just close the window" code...
        if (isValid())
        {
          Setup_PageTitle(false);
          this.Page.DataBind();
        }
        else// check for valid request
          Response.Redirect("~/Wizards/wizards.aspx");
      }
      else
      {
        if (!string.IsNullOrEmpty(historyBackValue.Text))
        {
          // Convert.ToInt16 caps the count at a short and throws when the stored value is out of
          // that range.
          historyBack = System.Convert.ToInt16(historyBackValue.Text);
        }
        historyBack--;
        historyBackValue.Text = historyBack.ToString();
      }

      if (CWWPro) // if cww-pro, network controller will NOT be supported..
      {
        // The client asks by callback whether the device supports log download. GetCallbackResult
        // answers, and its first call for a printer can be slow.
        String tmp = Page.ClientScript.GetCallbackEventReference(this, "'LogDownloadSupported'", "LogDownloadSupportedCallback", "null", "LogDownloadSupportedErrorCallback", false);
        Page.ClientScript.RegisterStartupScript(GetType(), "LogDownloadSupported" /* id */, tmp /* script */, true /* addScriptTags */);

        // disabled until the above javascript call completes successfully...
        downloadDiagLogs.Enabled = false;
        // Both log buttons stay disabled on the server. The callback result decides whether the
        // client turns them on.
        downloadAuditLog.Enabled = false;
      }
      else
      {
        // CWW.  Console is NOT supported in CWW, only CWW-PRO. So kill that seperator and the console menu...
        printerLogsSeperator.Visible = false;
        printerLogsMenu.Visible = false;
      }

      // Determine if the printer web page menu item should be enabled.
      Device printerConsole = new Device(GS);
      String ipAddress = objDeviceDB.getDeviceIPAddressByPrinterID(this.PrinterID);
      HttpConfiguration httpConfiguration = printerConsole.GetHttpConfiguration(ipAddress);

      // The web page menu item shows when either HTTP or HTTPS is on.
      if (httpConfiguration.HttpEnabled || httpConfiguration.HttpsEnabled)
      {
        printerWebPage.Visible = true;
      }
      else
      {
        printerWebPage.Visible = false;
      }
      remoteControlPanel.Visible = this.getRemoteConsoleIsViewable(this.PrinterID);
      Page.PreRender += new EventHandler(Page_PreRender);
    }
    /// <summary>
    /// The remote panel needs a known printer type other than NT or UNIX, a panel value of 1 or
    /// more, an IP address, and web or SSL enabled. A printer ID with no row leaves UNKNOWN and
    /// returns false.
    /// </summary>
    private bool getRemoteConsoleIsViewable(Int32 printerID)
    {
      PrinterType printerType = PrinterType.Unknown;
      String ipAddress = "";
      bool webenabled = false;
      DeviceDB ddb = new DeviceDB(GS.Dsn);

      Int32 w=0, s=0, prpv=0;
      using (IDataReader reader = ddb.getDeviceByPrinterID(printerID))
      {
        if (reader.Read())
        {
          ipAddress = this.getDBString(reader, "p_ipAddress");
          printerType = (PrinterType)this.getDBInt32(reader, "p_type");
          // Convert.ToInt32 throws on a DBNull value, unlike the Common.getDBInt32 reads below.
          w = System.Convert.ToInt32(reader["p_webenabled"]);
          s = Common.getDBInt32(reader, "p2_sslEnabled");
          prpv = Common.getDBInt32(reader, "p2_RemoteConsolePanelValue");

        }
      }

      if (w < 1 && s < 1)
      {
        webenabled = false;
      }
      else
      {
        webenabled = true;
      }

      if (printerType == PrinterType.NT || printerType == PrinterType.UNIX || printerType == PrinterType.Unknown || prpv < 1)
      {
        return false;
      }
      else
      {

        return (ipAddress.Length > 0 && webenabled);
      }

    }

    /// <summary>
    /// PreRender event handler.
    /// </summary>
    /// <param name="sender">the sender</param>
    /// <param name="e">event information</param>
    protected void Page_PreRender(object sender, System.EventArgs e)
    {
      // onLoad is set by the test-print handlers, which run before PreRender, so their alert is
      // registered here.
      if (onLoad.Length > 0) SetOnloadScript(onLoad);

      // Since we can not access the control until now..
      printerWebPage.JavaScript = this.GetManageJavaScript();
      phaserSmart.JavaScript = this.GetPhaserSmartJavaScript();

      getGroupAndServerID();

      ///update js for disabling button
      btnBack.JavaScript = string.Format("{0};{1}; window.location.href = '{2}';", downloadDiagLogs.JavaScript_setDisabled()
        , downloadAuditLog.JavaScript_setDisabled(), HttpUtility.JavaScriptStringEncode(link));
    }

    /// <summary>
    /// Builds the link for the 'back' button.
    /// </summary>
    private void getGroupAndServerID()
    {
        // When neither selectedTab=1 nor redirect is present, link stays null, and the encoded
        // back target is then empty.
        if (Request.QueryString["selectedTab"] != null && Request.QueryString["selectedTab"].ToString().Equals("1"))
        {
            if (ServerID != null && ServerID.Length > 0)
            {
                link = "../Queues/displayServer.aspx?serverID=" + ServerID;
            }
            else if (DirectoryID != null && DirectoryID.Length > 0)
            {
                link = "../Queues/displayDirectory.aspx?directoryID=" + DirectoryID;
            }

            else if (ComputerID != null && ComputerID.Length > 0)
            {
                link = "../Computers/displayComputer.aspx?ComputerID=" + ComputerID;

                if (DomainID != null && DomainID.Length > 0)
                {
                    link += "&DomainID=" + DomainID;
                }


                if (ComputersGroupID != null && ComputersGroupID.Length > 0)
                {
                    link += "&ComputersGroupID=" + ComputersGroupID;
                }
            }
            else
            {
                // GroupID is used even when empty.
                link = "../Printers/displayGroup.aspx?reloadLeft=true&groupID=" + GroupID;
            }
        }
        else if (Request.QueryString["redirect"] != null)
        {
            link = "../../Wizards/Troubleshoot/tShootResults.aspx?reloadDevices=true&tab=wizards";
        }
    }

    /// <summary>
    /// Initializes this page
    /// </summary>
    /// <param name="sender">the control sending the event</param>
    /// <param name="e">event information</param>
    protected void Page_Init(object sender, System.EventArgs e)
    {
      InitializeComponent();
    }

    #endregion

    #region Device Logs checks (callback)
    // Used by the javascript, 
    public void RaiseCallbackEvent(string eventArgument)
    {
      // Nothing to do at this event -- We do all our work on the processing side.
    }

    /// <summary>
    /// Reading this property may ask the device and then cache the answer in ViewState.
    /// </summary>
    public string GetCallbackResult()
    {
      return DeviceLogsServiceSupported.ToString();
    }
    #endregion

    #region Server Events

    /// <summary>
    /// OnResetPrinterAction
    /// </summary>
    /// <param name="sender"> </param>
    /// <param name="e"> </param>
    protected void OnResetPrinterAction(object sender, System.EventArgs e)
    {
      // Is this a server queue or directory queue ?
      //

      String returnTo = "~/Devices/DisplayDevice/resetPrinter.aspx?";


      // Server takes priority over directory, and directory over group. With none of them set, the
      // next parameter starts with "&" right after "?".
      if (ServerID != null && ServerID.Length > 0)
      {
        returnTo += "serverID=" + ServerID;
      }
      else if (DirectoryID != null && DirectoryID.Length > 0)
      {
        returnTo += "directoryID=" + DirectoryID;
      }
      else if (GroupID != null && GroupID.Length > 0)
      {
        returnTo += "groupID=" + GroupID;
      }

      String qs = Request.QueryString.ToString();
      // Cuts the query string just before the first "back", so the return URL drops that parameter
      // and whatever follows it. A "back" at index 0 is left alone.
      int loc = qs.IndexOf("back");
      if (loc > 0)
      {
        qs = qs.Substring(0, loc);
      }

      // need to track remote calls 
      if (Request.QueryString["tab"] != null && Request.QueryString["tab"].Length > 0)
      {
        returnTo += "&tab=" + Request.QueryString["tab"]; //need to track remote calls.
      }

      returnTo += "&printerID=" + PrinterID.ToString()
        + "&returnURL=" + Server.UrlEncode(Page.ResolveUrl("~/Devices/DisplayDevice/deviceTShoot.aspx?" + qs)) + "&b=" + historyBackValue.Text;

      Response.Redirect(returnTo);
    }

    public void OnDownloadDiagnosticLogs(object sender, System.EventArgs e)
    {
      DownloadLogDirect(DeviceLogFileType.DiagnosticLog);
    }

    public void OnDownloadAuditLog(object sender, System.EventArgs e)
    {
      // Download the audit log.
      DownloadLogDirect(DeviceLogFileType.AuditLog);
    }
    /// <summary>
    /// Creates the log on the device, then stores its URL and file name in session. The startup
    /// script then calls DownloadLogFile on the client, which fetches it.
    /// </summary>
    private void DownloadLogDirect(DeviceLogFileType logType)
    {
        DeviceLogs logManager = new DeviceLogs(GS);
        logManager.Timeout = TimeoutSeconds;
        String url = null;
        try
      {
        // Create the log file.
        if (!logManager.CreateLogFile(PrinterID, logType, out url))
        {
          if (logType == DeviceLogFileType.AuditLog)
            throw new InvalidOperationException("Audit Log file was not created successfully.");
          else
            throw new InvalidOperationException("Network Controller Log file was not created successfully.");
        }

      }
      catch (InvalidOperationException ex)
      {
        // A failure is shown through the validator and logged, and nothing is stored in session.
        downloadLogValidator.IsValid = false;
        downloadLogValidator.ErrorMessage = genErrorText(this.getString("SDE_UNABLE_DOWNLOAD_PRINTER"), Obrefen.CWW.CWWLib.IconType.URGENT);
        CWWLib.ErrorLog.getInstance().logError(getString("SDE_UNABLE_DOWNLOAD_PRINTER"), ex);
        return;
      }

      DeviceLogDownloadData downloadData = new DeviceLogDownloadData();
      downloadData.Url = url;
      // Any log type other than audit or diagnostic leaves DownloadFilename unset.
      if (logType == DeviceLogFileType.AuditLog)
      {
        downloadData.DownloadFilename = AuditLogFilename;
      }
      else if (logType == DeviceLogFileType.DiagnosticLog)
      {
        downloadData.DownloadFilename = DiagnosticLogFilename;
      }
      downloadData.SaveToSession(Session);




      string onClick = "<script language='javascript'>\r\n                AddFunctionToDocumentOnLoad(DownloadLogFileAutoStart);\r\n                function DownloadLogFileAutoStart()\r\n                {\r\n                      DownloadLogFile();\r\n                }\r\n                </script>";

      Page.ClientScript.RegisterStartupScript(this.GetType(), "DownloadLogFile", onClick);
    }

    protected void queueTestPrint(object sender, System.Web.UI.WebControls.CommandEventArgs e)
    {
      // The repeater puts the queue ID in CommandName, so a non-numeric value throws.
      int queueID = System.Convert.ToInt32(e.CommandName);

      // Starts with the failure message and swaps it only when the print call returns true.
      onLoad = "alert('" + LangObject.getString(LangID, "SDE_TEST_PRINT_NOT") + "');history.back();";

      bool returnVal = new TestPrint(GS).queueTestPrint(queueID, 
        PrinterID, ProductName, LangID);

      if (returnVal == true)
        onLoad = "alert('" + LangObject.getString(LangID, "SDE_TEST_PRINT_SUBMITTED") + "');";

    }
    protected void OnDirectTestPrintAction(object sender, System.EventArgs e)
    {
      
      TestPrint tPrint = new TestPrint(GS);
      string user = this.getRemoteUserID();
      // Keeps only the part after the last "domain\" prefix. With no backslash, pos is -1 and the
      // whole name is kept.
      int pos = user.IndexOf("\\");
      onLoad = "alert('" + LangObject.getString(LangID, "SDE_TEST_PRINT_NOT1") + "');history.back();";
      bool returnVal = tPrint.directTestPrint(System.Convert.ToInt32(Request.QueryString["printerID"]), 
        ProductName, user.Substring(pos + 1),"SDE_PRINT_TEST_PAGE1", LangID);

      if (returnVal == true)
        onLoad = "alert('" + LangObject.getString(LangID, "SDE_TEST_PRINT_SUBMITTED") + "');";
    }


    /// <summary>
    /// to let javascript chnange global variables that affect the page before it is loaded.
    /// </summary>
    /// <param name="script"></param>
    private void SetOnloadScript(string script)
    {
      // The script text is inserted into the page as is, so callers must pass valid JavaScript.
      String onPreLoadScript = @"
				<script language='javascript'>

					AddFunctionToDocumentOnLoad( onloadscript );

					function onloadscript()
					{
						" + script + @"
					}
				</script>
				";
      Page.ClientScript.RegisterStartupScript(this.GetType(), "onloadscript", onPreLoadScript);
    }
   /// <summary>
    /// Is this a valid request ?
    /// </summary>
    /// <returns></returns>
    private bool isValid()
    {
      // Both printerID and redirect must be present and non-empty, otherwise the first load
      // redirects to the wizards page.
      if (Request.QueryString["printerID"] == null
        || Request.QueryString["printerID"].ToString().Length == 0
        || Request.QueryString["redirect"] == null
        || Request.QueryString["redirect"].ToString().Length == 0)
        return false;
      return true;
    }
    /// <summary>
    /// All nine columns are strings, so the boolean values written to them are stored as "True" or
    /// "False".
    /// </summary>
    private DataTable createQueueTable()
    {
      DataTable queueData = new DataTable("queueTable");

      for (int i = 0; i < 9; i++)
      {
        // Create a new string DataColumn and set its name
        DataColumn colType = new DataColumn();
        colType.DataType = System.Type.GetType("System.String");
        switch (i)
        {
          case 0:
            colType.ColumnName = "queueID";
            break;
          case 1:
            colType.ColumnName = "queueName";
            break;
          case 2:
            colType.ColumnName = "queueStatus";
            break;
          case 3:
            colType.ColumnName = "queueURL";
            break;
          case 4:
            colType.ColumnName = "serverName";
            break;
          case 5:
            colType.ColumnName = "serverPingResult";
            break;
          case 6:
            colType.ColumnName = "queueButton";
            break;
          case 7:
            colType.ColumnName = "separateImage";
            break;
          case 8:
            colType.ColumnName = "queueShared";
            break;
        }
        queueData.Columns.Add(colType);
      }
      return queueData;
    }
    private void getQueueStatus(Int32 printerID)
    {
      const String QID = "q_queueID";
      const String CNAME = "c_Name";
      const String QNAME = "q_queueName";

      // get list of queues for this printer
      
      using (IDataReader reader = objQueueDB.getByPrinterID(printerID))
      {
        // The first Read decides whether the queue box shows at all. Each later Read moves the
        // loop forward.
        bool hasRow = reader.Read();
        if (hasRow)
        {
          this.boxQueueResults.Visible = true;
          DataTable queueData = createQueueTable();
          TShoot tshoot = new TShoot(GS);
          Queue statusHandler = new Queue(GS);
          while (hasRow)
          {
            DataRow dr = queueData.NewRow();
            // Get printer data.
            int intQueueID = getDBInt32(reader, QID);
            bool shared = Convert.ToBoolean( reader["q_shared"] );

            // Refreshes each queue's status right away, which makes this loop slow when there are
            // many queues.
            long status = statusHandler.updateQueueStatusNow(intQueueID);
            string url = "";

            url = "~/Devices/DisplayDevice/manageQueueNT.aspx?queueID=" + intQueueID.ToString();
            url.Replace("'", "%37");

            ICMPPing ping = new ICMPPing();
            String pingResult;
            // Passes only when the queue's server answers a 500 ms ping and the status can be
            // read.
            if (ping.Send(tshoot.getServerIPAddress(intQueueID), 500)
             && statusHandler.ReadableQueueStatus(status))
            {
              pingResult = LangObject.getString(LangID, "SDE_PASSED");
              dr["queueButton"] = true;
            }
            else
            {
              pingResult = getString("SDE_FAILED") + " " + getString("SDE_ERROR_TYPE1") + getString(ping.StatusEnum);
              dr["queueButton"] = false;
            }
            
            if (shared)
              dr["queueShared"] = true;
            else
              dr["queueShared"] = false;

            dr["serverName"] = reader.GetString(reader.GetOrdinal(CNAME));

            dr["serverPingResult"] = pingResult;
            dr["queueName"] = reader.GetString(reader.GetOrdinal(QNAME));
            dr["queueStatus"] = errorCode.genQueueStatus(status, LangObject, LangID);
            dr["queueURL"] = Page.ResolveUrl( url);
            dr["queueID"] = intQueueID.ToString();
            // "b" marks a row with rows after it, and the last row gets "t" once the next Read
            // finds no more rows.
            dr["separateImage"] = "b";
            hasRow = reader.Read();
            if (!hasRow)
              dr["separateImage"] = "t";
            
            queueData.Rows.Add(dr);
          }
          this.queueRepeater.DataSource = queueData;
          this.queueRepeater.DataBind();
        }
        else
        {
          this.boxQueueResults.Visible = false;
        }
      }
      return;
    }
    private void check_PhaserSmart(String serverName, int intManufacturerID)
    {
      // Printers from any manufacturer other than these two IDs hide the PhaserSmart item without
      // any network call.
      if ((intManufacturerID != 253) && (intManufacturerID != 128))
      {
        phaserSmart.Visible = false;
        return;
      }

      HttpWebResponse hresponse = null;

      try
      {
        // Goes on only when pingWebserver returns 3600. Any other result hides the item.
        if (PingClient.pingWebserver(serverName, 1000) == 3600)
        {
          // Using HttpWebResponse here instead of just checking for our PrinterID 
          // in the page response because we want to be able to open 
          // other non-printer pages too if we decide.
          ServicePointManager.SecurityProtocol |= SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12 | SecurityProtocolType.Tls13;//makes https connection use TLS 1.1 or later
          // GetResponse throws WebException for 4xx and 5xx replies, so in practice a 404 lands in
          // the catch below.
          hresponse = (HttpWebResponse)WebRequest.Create(phaserSmartLink + serverName + phaserSmartPage).GetResponse();

          if (hresponse.StatusCode != HttpStatusCode.NotFound)
          {
            phaserSmartLink = phaserSmartLink + serverName + phaserSmartPage;
            phaserSmart.Visible = true;
          }
          else
            phaserSmart.Visible = false;

          // Closes the response asynchronously so the page does not wait on it.
          new CloseResponseDel(this.CloseResponse).BeginInvoke(hresponse, null, null);
        }
        else
        {
          phaserSmart.Visible = false;
        }
      }
      catch (NotSupportedException)
      {
        phaserSmart.Visible = false;
      }
      catch (ArgumentNullException)
      {
        phaserSmart.Visible = false;
      }
      catch (ArgumentException)
      {
        phaserSmart.Visible = false;
      }
      catch (System.Security.SecurityException)
      {
        phaserSmart.Visible = false;
      }
      catch (System.UriFormatException)
      {
        phaserSmart.Visible = false;
      }
      catch (System.Net.ProtocolViolationException)
      {
        phaserSmart.Visible = false;
      }
      catch (System.Net.WebException we)
      {
        phaserSmart.Visible = false;
        Logger.logError(we);
      }
      catch (ObjectDisposedException)
      {
        phaserSmart.Visible = false;
      }
      catch (InvalidOperationException)
      {
        phaserSmart.Visible = false;
      }
    }
    private void CloseResponse(HttpWebResponse hresponse)
    {
      hresponse.Close();
    }
    #endregion

    protected string GetManageJavaScript()
    {
      String jscript = "DisplayPrinterWebpage('" + printerID.ToString() + "');";

      // For remote requests, the action is replaced by an alert saying the feature is unavailable.
      if (Request.QueryString["remoteRequest"] != null)
      {
        string tmpMessage = String.Format(this.getString("SDE_FEATURE_CANNOT_BE4"), this.getString("SDE_ASSET_MANAGER"));
        jscript = "alert('" + tmpMessage + "');";
      }
      return jscript;
    }


    protected string GetPhaserSmartJavaScript()
    {
      String jscript = "PhaserSmart('" + phaserSmartLink + "', '" + LangObject.getString(LangID, "SDE_PHASERSMART") + "');";

      if (Request.QueryString["remoteRequest"] != null)
      {
        string tmpMessage = String.Format(this.getString("SDE_FEATURE_CANNOT_BE4"), this.getString("SDE_ASSET_MANAGER"));
        jscript = "alert('" + tmpMessage + "');";
      }
      return jscript;
    }
    protected string GetManageQueueJavaScript(object DataItem)
    {
      return "ManageQueue('" + DataBinder.Eval(DataItem, "queueURL") + "', '" + DataBinder.Eval(DataItem, "queueID") + "');";
    }
    private void getAlerts(bool pingResult)
    {
      // Starts on "no alerts" and switches only when a successful ping returns at least one alert
      // row.
      rowNoAlerts.Visible = true;
      rowAlerts.Visible = false;
      if (pingResult)
      {
        DeviceAlerts alert = new DeviceAlerts(GS);
        DataTable alertData = alert.GetDeviceAlertTable(PrinterID, LangID);
        alertRepeater.DataSource = alertData;
        alertRepeater.DataBind();
        if (alertData.Rows.Count > 0)
        {
          rowNoAlerts.Visible = false;
          rowAlerts.Visible = true;
        }
      }
    }
    /// <summary>
    /// Status, page Title and Icon
    /// </summary>
    /// <param name="resetSent"></param>
    private void Setup_PageTitle(bool resetSent)
    {

      TShoot tshoot = new TShoot(GS);
      tshoot.GS=GS;
      // The ping result also gates alert retrieval and the "resetting" status further down.
      bool pingResult = tshoot.tShootOneDevice(printerID, mCommunicationSystem);
      if (pingResult)
      {
        devPingResultLabel.Text = LangObject.getString(LangID, "SDE_PASSED");
        pingPassTable.Visible = true;
      }
      else
      {
        devPingResultLabel.Text = getString("SDE_FAILED") + " " + getString("SDE_ERROR_TYPE1") + getString(tshoot.PingStatus);
        pingPassTable.Visible = false;
      }

      // The queue status runs before mapQueuesToPrinters, so it shows the mapping as it was before
      // this refresh.
      getQueueStatus(printerID);

      Queue queueObj = new Queue(GS);
      queueObj.mapQueuesToPrinters(false, printerID, XrxDiscoveryConst.E_DiscoveryType.snmpv3HTTP);

      using (IDataReader reader = objDeviceDB.getDeviceByPrinterIDNoLock(printerID))
      {
        if (reader.Read())
        {
          PrinterStatusIDType statusID = (PrinterStatusIDType)getDBInt64(reader, "p_statusID");

          PrinterType type = (PrinterType)getDBInt32(reader, "p_type");
          // Ping results do not apply to NT printers, so the label is overwritten here.
          if (type == PrinterType.NT)
          {
            devPingResultLabel.Text = this.getString("SDE_NOT_APPLICABLE");
            pingPassTable.Visible = false;
          }
          devStatusLabel.Text = errorCode.genStatus(type, statusID, LangObject, LangID, GS);

          ExtendedStatusMasks masks = new ExtendedStatusMasks();
          masks.SuppliesMask = (ExtendedSuppliesStatus)getDBInt64(reader, "p2_suppliesStatusMask");

          extendedWarningsLabel.Text = errorCode.genExtendedWarnings(type, statusID, masks, LangObject, LangID, GS);
          // Non-short-circuit AND. resetSent is false on every call here, so this branch does not
          // run.
          if (!pingResult & resetSent)
          {
            devStatusLabel.Text = LangObject.getString(LangID, "SDE_PRINTER_RESETTING");
          }

          slPrinterNameTitle.Text = Device.getPrinterDisplayName(reader, true, LangObject, LangID);

          String printerIconPath = "~/images/" + Common.getDBStringEmpty(reader, "p_icon").Trim() + ".gif";
          // The icon name comes from the p_icon column and is trimmed before the path is built.
          slPrinterNameTitle.Text += "&nbsp;<img src=\"" + Page.ResolveUrl(printerIconPath) + "\" width=\"16\" height\"16\">";

          slPrinterModelTitle.Text = getDBString(reader, "p_model");
          rowNoAlerts.Visible = true;
          rowAlerts.Visible = false;

          switch (type)
          {
            case PrinterType.XPIF:
            case PrinterType.NT:
              break;
            default:
              // A communication error keeps "no alerts" showing and skips querying the device.
              if ((statusID & PrinterStatusIDType.COMM_ERROR) > 0)
              {
                rowNoAlerts.Visible = true;
                rowAlerts.Visible = false;
              }
              else
              {
                getAlerts(pingResult);
              }
              break;
          }
          // Check if we can manage this printer.
          String serverName = getDBString(reader, "p_ipAddress");
          // p_ipAddress serves as the host name for the PhaserSmart probe.
          check_PhaserSmart(serverName, getDBInt32(reader, "p_manufacturerID"));
        }
      }
    }
    /// <summary>
    /// being used to determine if a given device supports the Device_Logs web service.
    /// </summary>
    private bool DeviceLogsServiceSupported
    {
      get
      {
        // The device check is cached in ViewState so callbacks and postbacks do not repeat the
        // slow SupportedByDevice call.
        object tmp = ViewState["DeviceLogsServiceSupported"];
        if (tmp == null)
        {
          tmp = new Obrefen.CWW.CWWLib.DeviceLogs(GS).SupportedByDevice(printerID); // This functions takes some time to process..
          this.DeviceLogsServiceSupported = (bool)tmp;
        }
        return (bool)tmp;
      }
      set
      {
        this.ViewState["DeviceLogsServiceSupported"] = value;
      }
    }
    private void InitializeComponent()
    {

    }
  }
}
