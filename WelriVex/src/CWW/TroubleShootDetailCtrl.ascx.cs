namespace Obrefen.CWW
{
	#region Using Directives

using System;
using System.Data;
using System.Drawing;
using System.Net;
using System.Threading;
using System.Web;
using System.Web.Security;
using System.Web.Services.Protocols;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Obrefen.CWW.CustomerView;
using Obrefen.CWW.CWWLib;
using MimeZo.Services.API.Client.DotNetServiced;
using Obrefen.DotNetLib.Net;
using ICMPPing = Obrefen.CWW.CWWLib.ICMPPing;

	#endregion

	/// <summary>
	///           Summary description for TShootDetailCtrl.
	/// </summary>
    public class Devices_CustomerView_TShootDetailCtrl : CWWBaseControl, System.Web.UI.ICallbackEventHandler
	{
		#region Declarations
        protected System.Web.UI.WebControls.Table Table5;
        protected Gardetra.WidgetsServerControls.StyledLabel StyledLabel2;
        protected Gardetra.WidgetsServerControls.StyledLabel slPrinterNameTitle;
        protected Gardetra.WidgetsServerControls.StyledLabel slPrinterModelTitle;
        protected System.Web.UI.WebControls.TextBox historyBackValue;
        private const string phaserSmartPage = "/obrefen_upr_tech_post";
        private string phaserSmartLink = "http://";
        protected Obrefen.Gardetra.WidgetsServerControls.StyledButton downloadDiagLogs;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledButton downloadAuditLog;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledButton logDownloadPhantom;
        protected System.Web.UI.WebControls.CustomValidator downloadLogValidator;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox boxPrinterResults;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledButton pingPassTable;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledButton_MenuItem printerWebPage;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledButton_MenuItem printTestPage;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledButton_MenuItem resetPrinter;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledButton_MenuItem phaserSmart;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledButton_Seperator printerLogsSeperator;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledButton_MenuItem printerLogsMenu;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledButton_SubMenuItem diagnosticLogDownload;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledButton_SubMenuItem auditLogDownload;
        protected System.Web.UI.WebControls.Table Table1;
        protected System.Web.UI.WebControls.Table Table2;
        protected Gardetra.WidgetsServerControls.StyledLabel devPingResultLabel;
        protected Gardetra.WidgetsServerControls.StyledLabel devStatusLabel;
        protected Gardetra.WidgetsServerControls.StyledLabel StyledLabel1;
        protected Gardetra.WidgetsServerControls.StyledLabel extendedWarningsLabel;
        protected System.Web.UI.WebControls.Table Table3;
        protected System.Web.UI.WebControls.TableRow rowNoAlerts;
        protected System.Web.UI.WebControls.Image Image1;
        protected System.Web.UI.WebControls.TableRow rowAlerts;
        protected System.Web.UI.WebControls.Repeater alertRepeater;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox boxQueueResults;
        protected System.Web.UI.WebControls.Repeater queueRepeater;
        protected System.Web.UI.WebControls.Table Table4;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledButton btnBack;
        protected int         historyBack;
        protected string  onLoad = "";
        protected int     printerID;
        private QueueDB   objQueueDB;
        private DeviceDB  objDeviceDB;
        private const string AuditLogFilename      = "auditlog.tgz";
        private const string DiagnosticLogFilename = "debuglog.tgz";

        private const int TimeoutSeconds = 1800;

        private delegate void CloseResponseDel(HttpWebResponse hresponse);


		#endregion

		#region Page functions
		/// <summary>
		///          onPageLoad
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected void Page_Load(object sender, System.EventArgs e)
		{
            objQueueDB = new QueueDB(GS.Dsn);
            objDeviceDB = new DeviceDB(GS.Dsn);
            // A missing printerID converts to 0 rather than throwing; a non-numeric one throws
            // FormatException.
            printerID = System.Convert.ToInt32( Request.QueryString["printerID"] );
            string historyBackString = Request.QueryString["back"];

            // The full device test, queue checks and page data binding run only on the first
            // request, so postbacks from the menu buttons do not repeat the network probes.
            if (!Page.IsPostBack)
            {
                // The "back" count comes from the query string only on first load, after which it
                // lives in the hidden text box.
                if (historyBackString != null && historyBackString.Length > 0)
                {
                    historyBack = int.Parse(historyBackString);
                }
                else
                {

                    // Minus one is the starting depth when no "back" value is given.
                    historyBack = -1;
                }
                historyBackValue.Text = historyBack.ToString();

                Setup_PageTitle(false);
                Page.DataBind();
            }
            else
            {
                // Every postback adds one history entry, so the stored depth is decremented each
                // time to keep the count of steps back to the previous page.
                historyBack = System.Convert.ToInt16(historyBackValue.Text);
                historyBack = historyBack - 1;
                historyBackValue.Text = historyBack.ToString();

            }

            // download logs is not supported on Basic install ...
            // ... determine if device supports log dowloads MUST be Async or things will bog down ...
            if (CWWPro)
            {
                // The log-support check runs as a client callback after the page renders, because
                // asking the device directly would hold up the page load; the answer comes from
                // GetCallbackResult.
                string cbReference = Page.ClientScript.GetCallbackEventReference(this, "'LogDownloadSupported'",
                    "LogDownloadSupportedCallback", "null", "LogDownloadSupportedErrorCallback",
                    false);
                // Registered as a startup script so the callback fires once the page has loaded;
                // the download buttons stay disabled until the client callback enables them.
                Page.ClientScript.RegisterStartupScript(this.GetType(), "LogDownloadSupported", cbReference, true);

                ((Gardetra.WidgetsServerControls.WidgetWithSkin_TextButton)downloadDiagLogs).Enabled = false;
                ((Gardetra.WidgetsServerControls.WidgetWithSkin_TextButton)downloadAuditLog).Enabled = false;
            }
            else
            {
                // Without the Pro install there is no log download, so the whole logs menu and its
                // separator are hidden.
                printerLogsSeperator.Visible = false;
                printerLogsMenu.Visible = false;
            }


            // PreRender is hooked here so the onLoad script set by button handlers, which run
            // after Page_Load, is still picked up.
            Page.PreRender += new EventHandler(this.Page_PreRender);
		}       // protected void Page_Load(object sender, System.EventArgs e)

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            // Set in OnInit so the confirm text is in place before the menu item renders on every
            // request, postback or not.
            resetPrinter.ConfirmText = getString("SDE_CONFIRM_RESET_PRINTER");
        }

        /// <summary>
        /// Method that is called just before the page is rendered
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Page_PreRender(object sender, System.EventArgs e)
        {
            // onLoad is empty unless a test print handler ran during this postback.
            if (onLoad.Length > 0)
            {
                SetOnloadScript(onLoad);
            }

            // The menu scripts are built at PreRender because check_PhaserSmart may have changed
            // phaserSmartLink during Page_Load.
            printerWebPage.JavaScript    = GetManageJavaScript();
            phaserSmart.JavaScript       = GetPhaserSmartJavaScript();
            // Disables both download buttons before going back, so a half-started download cannot
            // be clicked again while leaving.
            btnBack.JavaScript           = String.Format("{0};{1};window.history.go('{2}');",
                                                         downloadDiagLogs.JavaScript_setDisabled(),
                                                         downloadAuditLog.JavaScript_setDisabled(), historyBack.ToString());
        }       // protected void Page_PreRender(object sender, System.EventArgs e)

        /// <summary>
        /// The callback has only one purpose, so its argument is ignored.
        /// </summary>
        public void RaiseCallbackEvent(string eventArgument)
        {
        }       // public void RaiseCallbackEvent( string eventArgument )

        public string GetCallbackResult()
        {
            // Reading this property may query the device the first time, then caches the result in
            // ViewState.
            return (DeviceLogsServiceSupported.ToString());
        }       // public string GetCallbackResult()

        protected void OnResetPrinterAction(object sender, EventArgs e)
        {
            SetDeviceProperties rebootDevice = new SetDeviceProperties(PrinterID, GS);
            rebootDevice.rebootOneDevice();
        }       // protected void OnResetPrinterAction(object sender, System.EventArgs e)


        /// <summary>
        /// Both download handlers share DownloadLogDirect and differ only in the log type.
        /// </summary>
        public void OnDownloadDiagnosticLogs(object sender, EventArgs e)
        {
            DownloadLogDirect(DeviceLogFileType.NETCON_DIAG);
        }       // public void OnDownloadDiagnosticLogs(object sender, System.EventArgs e)

        public void OnDownloadAuditLog(object sender, EventArgs e)
        {
            DownloadLogDirect(DeviceLogFileType.AUDIT);
        }       // public void OnDownloadAuditLog(object sender, System.EventArgs e)

        // download the specified log file type ...
        // by preparing the log file request and
        // redirecting to a page to store ...
        // to avoid modal dialog issue and to start
        // the download automatically
        private void DownloadLogDirect(DeviceLogFileType logType)
        {
            DeviceLogs   logs      = new DeviceLogs(GS);
            string    url       = null;
            // Log creation on the device can be slow, so the timeout is raised to 1800 seconds,
            // which is 30 minutes.
            logs.Timeout        = TimeoutSeconds;

            try
            {
                // A false result is turned into an exception so that it ends up in the same error
                // path as transport failures.
                if (logs.CreateLogFile(PrinterID, logType, out url) == false)
                {
                    if (logType == DeviceLogFileType.AUDIT)
                    {
                        throw new InvalidOperationException("Audit Log file was not created successfully.");
                    }
                    else
                    {
                        throw new InvalidOperationException(
                            "Network Controller Log file was not created successfully.");
                    }
                }
            }
            catch (ArgumentNullException exc)
            {
                // Every failure marks the validator invalid so the error text shows on the page,
                // logs the cause, and returns before anything is saved to session.
                downloadLogValidator.IsValid = false;
                downloadLogValidator.ErrorMessage = (genErrorText(getString("SDE_UNABLE_DOWNLOAD_PRINTER"), IconType.Error));
                ErrorLog.getInstance().logError(getString("SDE_UNABLE_DOWNLOAD_PRINTER"), exc);
                return;
            }
            catch (WebException exc)
            {
                downloadLogValidator.IsValid = false;
                downloadLogValidator.ErrorMessage = (genErrorText(getString("SDE_UNABLE_DOWNLOAD_PRINTER"), IconType.Error));
                ErrorLog.getInstance().logError(getString("SDE_UNABLE_DOWNLOAD_PRINTER"), exc);
                return;
            }
            catch (InvalidOperationException exc)
            {
                downloadLogValidator.IsValid = false;
                downloadLogValidator.ErrorMessage = (genErrorText(getString("SDE_UNABLE_DOWNLOAD_PRINTER"), IconType.Error));
                ErrorLog.getInstance().logError(getString("SDE_UNABLE_DOWNLOAD_PRINTER"), exc);
                return;
            }
            catch (FormatException exc)
            {
                downloadLogValidator.IsValid = false;
                downloadLogValidator.ErrorMessage = (genErrorText(getString("SDE_UNABLE_DOWNLOAD_PRINTER"), IconType.Error));
                ErrorLog.getInstance().logError(getString("SDE_UNABLE_DOWNLOAD_PRINTER"), exc);
                return;
            }
            catch(SoapException exc)
            {
                downloadLogValidator.IsValid = false;
                downloadLogValidator.ErrorMessage = (genErrorText(getString("SDE_UNABLE_DOWNLOAD_PRINTER"), IconType.Error));
                ErrorLog.getInstance().logError(getString("SDE_UNABLE_DOWNLOAD_PRINTER"), exc);
                return;
            }

            // save settings for destination page and cast request ...
            // directly to file do not encode these details in the URL sent to client here safer anyway ...
            // but more importantly allows recast into file of SOAP request which exceed URL limits
            DeviceLogDownloadData data   = new DeviceLogDownloadData();
            data.Url                  = url;

            // Only AUDIT and NETCON_DIAG get a filename; any other type leaves DownloadFilename
            // unset.
            if(logType == DeviceLogFileType.AUDIT)
            {
                 data.DownloadFilename = AuditLogFilename;
            }
            else if(logType == DeviceLogFileType.NETCON_DIAG)
            {
                 data.DownloadFilename = DiagnosticLogFilename;
            }

            // save the data, then use JavaScript to redirect to store request file
            data.SaveToSession(Session);
            const string strJSRegisterScript   = @"<script language='javascript'>
            AddFunctionToDocumentOnLoad(DownloadLogFileAutoStart);
            function DownloadLogFileAutoStart()
            {
                  DownloadLogFile();
            }
            </script>";
            Page.ClientScript.RegisterStartupScript(this.GetType(), "DownloadLogFile", strJSRegisterScript);
        }       // private void DownloadLogDirect(DeviceLogs.DeviceLogFileType logType)

        protected void queueTestPrint(Object sender, System.Web.UI.WebControls.CommandEventArgs e)
        {
            // The repeater passes the queue ID through CommandName, so it must be numeric.
            int    queueID      = System.Convert.ToInt32(e.CommandName);
            // The failure message is set first and is replaced only when the test print is
            // accepted.
            onLoad              = "alert('" + LangObject.getString(LangID, "SDE_TEST_PRINT_NOT") + "');history.back();";

            TestPrint    testPrint    = new TestPrint(GS);
            if (testPrint.queueTestPrint(queueID, PrinterID, ProductName, LangID))
            {
                onLoad = "alert('" + LangObject.getString(LangID, "SDE_TEST_PRINT_SUBMITTED") + "');history.back();";
            }
        }

        protected void OnDirectTestPrintAction(object sender, System.EventArgs e)
        {
            TestPrint testPrint = new TestPrint(GS);
            string user = getRemoteUserID();
            // If there is no backslash, IndexOf gives -1 and Substring(0) keeps the whole name;
            // otherwise only the part after the domain prefix is used.
            int slashIndex = user.IndexOf(@"\");

            onLoad = "alert('" + LangObject.getString(LangID, "SDE_TEST_PRINT_NOT1") + "');history.back();";
            if (testPrint.directTestPrint(System.Convert.ToInt32( Request.QueryString["printerID"]), ProductName, user.Substring(slashIndex + 1), "SDE_PRINT_TEST_PAGE1", LangID))
            {
                onLoad = "alert('" + LangObject.getString(LangID, "SDE_TEST_PRINT_SUBMITTED") + "');history.back();";
            }
        }

        #endregion

        #region Methods

        // register this function for page to execute after loaded
        private void SetOnloadScript(string script)
        {
            // The script is inserted into a JavaScript function body as it is, so callers must
            // pass valid script text.
            String js = @"
				<script language='javascript'>

					AddFunctionToDocumentOnLoad( onloadscript );

					function onloadscript()
					{
						" + script + @"
					}
				</script>
				";
            // The fixed key means only one onload script is registered per request.
            Page.ClientScript.RegisterStartupScript(this.GetType(), "onloadscript", js);
        }

        private DataTable createQueueTable()
        {
            // The column count must match the cases below; each index gets one name, and every
            // column is a string.
            const int NUMBER_OF_COLUMNS = 9;
            var    tempTable   = new DataTable("queueTable");
            for ( int i = 0; i < NUMBER_OF_COLUMNS; i++ )
            {
                var dc = new DataColumn();
                dc.DataType = System.Type.GetType("System.String");
                switch (i)
                {
                    case 0:
                        dc.ColumnName = "queueID";
                        break;
                    case 1:
                        dc.ColumnName = "queueName";
                        break;
                    case 2:
                        dc.ColumnName = "queueStatus";
                        break;
                    case 3:
                        dc.ColumnName = "queueURL";
                        break;
                    case 4:
                        dc.ColumnName = "serverName";
                        break;
                    case 5:
                        dc.ColumnName = "serverPingResult";
                        break;
                    case 6:
                        dc.ColumnName = "queueButton";
                        break;
                    case 7:
                        dc.ColumnName = "separateImage";
                        break;
                    case 8:
                        dc.ColumnName = "queueShared";
                        break;
                }
                tempTable.Columns.Add(dc);
            }
            return tempTable;
        }

        /// <summary>
        ///          getQueueStatus populates the queue information also does a queue test by querying the server assigned to the queue
        /// </summary>
        /// <param name="printerID"></param>
        private void getQueueStatus(int printerID)
        {
            // The reader is disposed at the end of the block, on every exit path.
            using (var readerQueues = objQueueDB.getByPrinterID(printerID))
            {
                // The first Read decides whether the queue box is shown at all; with no queues it
                // is hidden.
                bool readResult = readerQueues.Read();
                if (readResult)
                {
                    boxQueueResults.Visible = true;
                    DataTable tempTable = createQueueTable();

                    // all queues for a particular printer will be updated at the same time
                    // so just pick one
                    TShoot  tshoot = new TShoot(GS) ;
                    var     queue  = new Queue(GS);

                    // Each queue costs a status query and a ping of up to 500 ms, so the time
                    // taken grows with the number of queues.
                    while ( readResult )
                    {
                        DataRow dr    = tempTable.NewRow();
                        int     qid   = getDBInt32(readerQueues, "q_queueID");
                        bool    shr   = System.Convert.ToBoolean(readerQueues["q_shared"]);

                        // status of queue echo the pannel
                        long    queueStatus = queue.updateQueueStatusNow(qid);

                        // build url
                        string url = "";


                        url = "~/Devices/DisplayDevice/manageQueueNT.aspx?queueID=" + qid;

                        url.Replace("'", "%37");


                        var    pinger          = new ICMPPing();
                        string pingQueueServer = null;


                        // check ping of queue
                        if (pinger.Send(tshoot.getServerIPAddress(qid), 500) &&
                            queue.ReadableQueueStatus(queueStatus))
                        {
                            pingQueueServer = LangObject.getString(LangID, "SDE_PASSED");
                            dr["queueButton"] = true;
                        }
                        else
                        {
                            pingQueueServer = string.Format("{0} {1}{2}",
                                getString("SDE_FAILED"),
                                getString("SDE_ERROR_TYPE1"),
                                getString(pinger.StatusEnum));
                            dr["queueButton"] = false;
                        }

                        if (shr)
                        {
                            dr["queueShared"] = true;
                        }
                        else
                        {
                            dr["queueShared"] = false;
                        }

                        dr["serverName"]        = readerQueues.GetString(readerQueues.GetOrdinal("c_Name"));
                        dr["serverPingResult"]  = pingQueueServer;
                        dr["queueName"]         = readerQueues.GetString(readerQueues.GetOrdinal("q_queueName"));
                        dr["queueStatus"]       = errorCode.genQueueStatus(queueStatus, LangObject, LangID);
                        dr["queueURL"]          = Page.ResolveUrl(url);
                        dr["queueID"]           = qid.ToString();
                        // "b" marks a row that is not the last; the last row is changed to "t"
                        // once the next Read returns false.
                        dr["separateImage"]     = "b";

                        readResult = readerQueues.Read();
                        if ( readResult == false )
                        {
                            dr["separateImage"] = "t";
                        }

                        tempTable.Rows.Add( dr );

                    } // while ( readResult )

                    queueRepeater.DataSource = tempTable;
                    queueRepeater.DataBind();
                } // if ( readResult )
                else
                {
                    boxQueueResults.Visible = false;
                }
            }
        }       // private void getQueueStatus(int printerID)

        /// <summary>
        /// Shows the phaserSmart button only for manufacturer IDs 253 and 128 whose web server
        /// answers and serves the page.
        /// </summary>
        private void check_PhaserSmart(string serverName, int intManufacturerID )
        {
            //Make visible the phaserSmart button only if the FI supports phaser smart

            if (intManufacturerID != 253 && intManufacturerID != 128)
            {
                phaserSmart.Visible = false;
                return;
            }

            HttpWebResponse hr = null;

            try
            {
                // A value of 3600 from pingWebserver is the only result that leads to the HTTP
                // request.
                if (PingClient.pingWebserver(serverName, 1000) == 3600)
                {
                    //
                    // We must specifically eanble these protocols since they are not enabled by default ...
                    // Without them we get an error on the request
                    // This is what is being caught by the InvalidOperationException "Operating is not valid due to the current state of the object"
                    //
                    System.Net.ServicePointManager.SecurityProtocol |= SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12 | SecurityProtocolType.Tls13;
                    WebRequest req = WebRequest.Create(phaserSmartLink + serverName + phaserSmartPage);
                    hr = (HttpWebResponse)req.GetResponse();

                    // GetResponse throws WebException for an error status such as 404; as an
                    // InvalidOperationException it is caught below, which hides the button.
                    if (hr.StatusCode != HttpStatusCode.NotFound)
                    {
                        // The link field is extended only on success, and GetPhaserSmartJavaScript
                        // reads it later.
                        phaserSmartLink = phaserSmartLink + serverName + phaserSmartPage;
                        phaserSmart.Visible = true;
                    }
                    else
                    {
                        phaserSmart.Visible = false;
                    }

                    // closing quickly & runtime complaining ... put aside to close later
                    CloseResponseDel closeAsync = CloseResponse;
                    // The response is closed on a thread-pool thread using a fire-and-forget
                    // BeginInvoke, and EndInvoke is never called.
                    closeAsync.BeginInvoke(hr, null, null);
                }
                else
                {
                    phaserSmart.Visible = false;
                }
            }
            catch (ObjectDisposedException)
            {
                phaserSmart.Visible = false;
            }
            catch (NotSupportedException)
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
            catch (UriFormatException)
            {
                phaserSmart.Visible = false;
            }
            catch (System.InvalidOperationException exc)
            {
                phaserSmart.Visible = false;
                ErrorLog.getInstance().logError(exc);
            }
            catch (System.FormatException)
            {
                phaserSmart.Visible = false;
            }
        }

        // want to close request in async call do not care to know if it fails ...
        // if no issue closing the response then no need to wait for it to get garbage collected
        private void CloseResponse(HttpWebResponse hresponse)
        {
            hresponse.Close();
        }

        protected string GetManageJavaScript()
        {
            string manageStr = "DisplayPrinterWebpage('" + printerID.ToString() + "');";

            // Any remoteRequest value, even an empty one, replaces the action with an alert.
            if (Request.QueryString["remoteRequest"] != null)
            {
                string remoteAlertMsg = String.Format(getString("SDE_FEATURE_CANNOT_BE4"), getString("SDE_ASSET_MANAGER"));
                manageStr = "alert('" + remoteAlertMsg + "');";
            }

            return manageStr;
        }

        protected string GetPhaserSmartJavaScript()
        {
            string phaserStr = "PhaserSmart('" + phaserSmartLink + "', '" + LangObject.getString(LangID, "SDE_PHASERSMART") + "');";

            if (Request.QueryString["remoteRequest"] != null)
            {
                string remoteAlertMsg = String.Format(getString("SDE_FEATURE_CANNOT_BE4"), getString("SDE_ASSET_MANAGER"));
                phaserStr = "alert('" + remoteAlertMsg + "');";
            }

            return phaserStr;
        }

        protected string GetManageQueueJavaScript(object DataItem)
        {
            string manageQueueStr = "ManageQueue('" + DataBinder.Eval(DataItem, "queueURL") + "', '" +
                DataBinder.Eval(DataItem, "queueID") + "');";

            return manageQueueStr;
        }

        private void getAlerts(bool pingResult)
        {
            // The "no alerts" row is the default, and it stays when the ping fails or no alerts
            // are returned.
            rowNoAlerts.Visible = true;
            rowAlerts.Visible = false;

            if ( pingResult )
            {
                var alerts = new DeviceAlerts(GS);
                DataTable tempTable = alerts.GetDeviceAlertTable(PrinterID, LangID);

                alertRepeater.DataSource = tempTable;
                alertRepeater.DataBind();

                if (tempTable.Rows.Count > 0)
                {
                    rowNoAlerts.Visible = false;
                    rowAlerts.Visible = true;
                }
            }
        }


        /// <summary>
        ///          Setup_PageTitle
        /// </summary>
        /// <param name="resetSent"></param>
        private void Setup_PageTitle(bool resetSent)
        {
            // The ping result decides the test label and also whether alerts are fetched later.
            TShoot tshoot = new TShoot(GS);
            tshoot.GS = GS;
            // get the ping test result
            bool printerPingResult = tshoot.tShootOneDevice(printerID, mCommunicationSystem);

            if (printerPingResult)
            {
                devPingResultLabel.Text = LangObject.getString(LangID, "SDE_PASSED");
                pingPassTable.Visible = true;
            }
            else
            {
                devPingResultLabel.Text = string.Format("{0} {1}{2}", getString("SDE_FAILED"),
                                                        getString("SDE_ERROR_TYPE1"),
                                                        getString(tshoot.PingStatus));
                pingPassTable.Visible = false;
            }

            // getting the queue status
            getQueueStatus(printerID);

            // have to create queues for this device
            var queue = new Queue(GS);
            // Queue mapping runs after getQueueStatus, so queues created here appear only on a
            // later load.
            queue.mapQueuesToPrinters(false, printerID, XrxDiscoveryConst.E_DiscoveryType.FAST);

            using (IDataReader printerReader = objDeviceDB.getDeviceByPrinterIDNoLock(printerID))
            {
                if (printerReader.Read())
                {
                    PrinterStatusIDType statusID = (PrinterStatusIDType) (getDBInt64(printerReader, "p_statusID"));
                    PrinterType printerType = (PrinterType) getDBInt32(printerReader, "p_type");
                    // For mailbox devices the ping result is replaced with "not applicable".
                    if (printerType == PrinterType.MAILBOX)
                    {
                        devPingResultLabel.Text = getString("SDE_NOT_APPLICABLE");
                        pingPassTable.Visible = false;
                    }

                    devStatusLabel.Text = errorCode.genStatus(printerType, statusID, LangObject, LangID, GS);

                    // see bug 132201
                    ExtendedStatusMasks mask = new ExtendedStatusMasks();
                    mask.SuppliesMask = (ExtendedSuppliesStatus) getDBInt64(printerReader, "p2_suppliesStatusMask");
                    extendedWarningsLabel.Text = errorCode.genExtendedWarnings(printerType, statusID, mask,
                                                                               LangObject, LangID, GS);
                    // Non-short-circuit AND; both operands are plain bools, so the result is the
                    // same as &&.
                    if (!printerPingResult & resetSent)
                    {
                        devStatusLabel.Text = LangObject.getString(LangID, "SDE_PRINTER_RESETTING");
                    }

                    slPrinterNameTitle.Text = Device.getPrinterDisplayName(printerReader, true, LangObject, LangID);
                    // The icon name is trimmed because the database value may have padding; an
                    // empty value gives "~/images/.gif".
                    string imageUrl = "~/images/" + Common.getDBStringEmpty(printerReader, "p_icon").Trim() +
                                      ".gif";
                    slPrinterNameTitle.Text += "&nbsp;<img src=\"" + Page.ResolveUrl(imageUrl) + "\" width=\"16\" height=\"16\">";

                    slPrinterModelTitle.Text = getDBString(printerReader, "p_model");

                    rowNoAlerts.Visible = true;
                    rowAlerts.Visible = false;

                    switch (printerType)
                    {
                        case PrinterType.SCANNER:
                        case PrinterType.MAILBOX:
                            break;
                        default:
                            // A communication error skips fetching alerts (as deviceTShoot does); the
                            // "no alerts" row stays visible.
                            if ((statusID & PrinterStatusIDType.COMM_ERROR) > 0)
                            {
                                rowNoAlerts.Visible = true;
                                rowAlerts.Visible = false;
                            }
                            else
                            {
                                getAlerts(printerPingResult);
                            }
                            break;
                    }
                    string serverName = getDBString(printerReader, "p_ipAddress");
                    int szIntManID = getDBInt32(printerReader, "p_manufacturerID");
                    check_PhaserSmart(serverName, szIntManID);
                }
            }
        }       // private void Setup_PageTitle(bool resetSent)
        #endregion

        #region Support methods

        /// <summary>
        /// The value is cached in ViewState, so the device is asked at most once for each page's
        /// lifetime of postbacks.
        /// </summary>
        private bool DeviceLogsServiceSupported
        {
            get
            {
                object val = ViewState["DeviceLogsServiceSupported"];

                if (val == null)
                {
                    DeviceLogs logs = new DeviceLogs(GS);
                    val = logs.SupportedByDevice(printerID);
                    DeviceLogsServiceSupported = (bool)val;
                }

                return ((bool)val);
            }
            set
            {
                ViewState["DeviceLogsServiceSupported"] = value;
            }
        }

        #endregion
    }
}
