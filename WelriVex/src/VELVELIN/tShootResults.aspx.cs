using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.XrxDiscoveryConst;

namespace Obrefen.VELVELIN
{
    /// <summary>
    /// Results page. It posts back to itself once per printer and advances the progress bar each
    /// time. When every printer is done, it shows the table of results.
    /// </summary>
    public class tShootResults : CWW.CWWBasePage
    {
        #region Page Directives

        protected CWW.MasterPageTitleMainFrame MasterPage;
        protected System.Web.UI.WebControls.TextBox startIDClient;
        protected System.Web.UI.WebControls.TextBox devPingResult;
        protected System.Web.UI.WebControls.TextBox srvPingResult;
        protected System.Web.UI.WebControls.TextBox queueStatus;
        protected System.Web.UI.WebControls.Label selectedPrinterList;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox boxProgressBar;
        protected Obrefen.Gardetra.WidgetsServerControls.ProgressIndicator barProgress;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox boxResults;
        protected System.Web.UI.WebControls.Repeater resultRepeater;
        protected System.Web.UI.WebControls.Table tblButton;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledButton btnBack;

        #endregion

        #region Define Const

        /// <summary>
        /// Key prefixes in the packed result strings. Device pings are stored as
        /// "PID&lt;id&gt;=&lt;text&gt;"; server pings and queue states are stored as
        /// "PID&lt;id&gt;QID&lt;qid&gt;=&lt;value&gt;", joined with "+".
        /// </summary>
        private const string PID = "PID";
        private const string QID = "QID";
        protected string link = null;
        protected int curPercent = 0;
        protected int startID = 0;

        private DeviceDB objDeviceDB = null;
        private QueueDB objQueueDB = null;

        #endregion

        #region Properties
        protected string rePost = null;
        #endregion

        #region Page Setup

        public tShootResults()
        {
            Page.Init += new System.EventHandler(Page_Init);
        }

        private void Setup_ProgressTitle()
        {
            MasterPage.Title = LangObject.getString(LangID, "SDE_TROUBLESHOOTING_PROGRESS");
            boxProgressBar.Visible = true;
            boxResults.Visible = false;
            tblButton.Visible = false;
        }

        #endregion //End Page Setup

        /// <summary>
        /// Sets the target of the Back button. It is used only when selectedTab is "1", otherwise
        /// it goes back to the wizards page.
        /// </summary>
        private void getGroupAndServerID()
        {
            if (Request.QueryString["selectedTab"] != null && Request.QueryString["selectedTab"].ToString().Equals("1"))
            {
                if ((ServerID != null && ServerID.Length > 0))
                {
                    link = "~/Devices/Queues/displayServer.aspx?serverID=" + ServerID;
                    return;
                }
                if ((DirectoryID != null && DirectoryID.Length > 0))
                {
                    link = "~/Devices/Queues/displayDirectory.aspx?directoryID=" + DirectoryID;
                    return;
                }
                // With a ComputerID, the link keeps the computer page even when ComputersGroupID
                // is absent. The else below is reached only when there is no ComputerID.
                if ((ComputerID != null && ComputerID.Length > 0))
                {
                    link = "~/Devices/Computers/displayComputer.aspx?ComputerID=" + ComputerID;
                    if (DomainID != null && DomainID.Length > 0)
                    {
                        link = link + "&DomainID=" + DomainID;
                    }
                    if (ComputersGroupID != null && ComputersGroupID.Length > 0)
                    {
                        link = link + "&ComputersGroupID=" + ComputersGroupID;
                        return;
                    }
                }
                else
                {
                    link = "~/Devices/Printers/displayGroup.aspx?reloadLeft=true&groupID=" + GroupID;
                    return;
                }
            }
            else
            {
                link = "~/Wizards/wizards.aspx";
            }
        }

        /// <summary>
        /// Tests one printer and appends its results to the three hidden text boxes. The boxes
        /// carry the results from one postback to the next.
        /// </summary>
        private void troubleShootPrinter(int printerID)
        {
            string error = "";

            TShoot tShootPrinter = new TShoot(GS);
            tShootPrinter.GS = GS;
            Obrefen.CWW.CWWLib.Queue queue = new Obrefen.CWW.CWWLib.Queue(GS);
            PrinterType ptype = new Device(GS).getPrinterType(printerID);

            // The device test runs for every type, including NPA. For NPA the outcome is not
            // shown; "not applicable" is recorded instead.
            bool tshootOneDevice = tShootPrinter.tShootOneDevice(printerID, mCommunicationSystem);
            if (ptype != PrinterType.NPA)
            {
                if (tshootOneDevice)
                { error = LangObject.getString(LangID, "SDE_PASSED"); }
                else
                { error = String.Format("{0} {1}{2}", getString("SDE_FAILED"), getString("SDE_ERROR_TYPE1"), getString(tShootPrinter.PingStatus)); }
            }
            else
            {
                error = getString("SDE_NOT_APPLICABLE");
            }
            if (devPingResult.Text.Length > 0)
                    devPingResult.Text = devPingResult.Text + "+" + PID + printerID + "=" + error;
            else 
                devPingResult.Text = PID + printerID + "=" + error;

            // NPA devices get no queue checks. The reader is disposed by the using block even on
            // this early return, and mapQueuesToPrinters is skipped.
            using (IDataReader queuesRdr = objQueueDB.getByPrinterID(printerID))
            {
                //need to test all appserver files(s) for each printer selected to test
                if (ptype == PrinterType.NPA)
                {
                    return;
                }

                while (queuesRdr.Read())
                {
                    int qID = getDBInt32(queuesRdr, "q_queueID");

                    error = "&nbsp;";
                    Obrefen.CWW.CWWLib.ICMPPing myPing = new Obrefen.CWW.CWWLib.ICMPPing();
                    // Pings the print server of each queue with a 200 ms limit. Even with 100
                    // printers of several queues, each postback handles only one printer.
                    if (myPing.Send(tShootPrinter.getServerIPAddress(qID), 200))
                    {
                        error = LangObject.getString(LangID, "SDE_PASSED"); ;
                    }
                    else // show the ping code that fail
                    {
                        error = String.Format("{0} {1}{2}", getString("SDE_FAILED"), getString("SDE_ERROR_TYPE1"), getString(myPing.StatusEnum));
                    }

                    if (srvPingResult.Text.Length > 0)
                          srvPingResult.Text = srvPingResult.Text + "+";
                    srvPingResult.Text = srvPingResult.Text + PID + printerID + QID + qID.ToString() + "=" + error;

                    // update queue status
                    long nowState = queue.updateQueueStatusNow(qID);

                    if (queueStatus.Text.Length > 0)
                          queueStatus.Text = queueStatus.Text   + "+";
                    queueStatus.Text = queueStatus.Text   + PID + printerID + QID + qID.ToString() + "=" + nowState.ToString();
                }
                queuesRdr.Close();
            }
            // Runs once per printer after its queues are refreshed.
            queue.mapQueuesToPrinters(false, -1, Obrefen.CWW.XrxDiscoveryConst.E_DiscoveryType.UserDefinedDevices);

        }
        
        /// <summary>
        /// Handles the next printer on the list on each postback. startIDClient holds how many are
        /// done so far. An empty value means the first load; it is set to "0" and no printer is
        /// tested in that pass.
        /// </summary>
        private void Handle_Progress()
        {
            //splite printer by "+", eg. selectedPrinterList.Text is "1+2+3"
            string[] selectedPrinter = selectedPrinterList.Text.Split('+');
            int sumPrinters = selectedPrinter.Length;
            //check if startIDClient's value is empty, then assigne it to 0
            if (startIDClient.Text != null && startIDClient.Text.Length > 0)
            {
                //convert return front value
                int snTemp = System.Convert.ToInt32(startIDClient.Text);//eg. startIDClient is 0
                // When the count reaches the total, rePost turns "false", which makes the client
                // post the last time and show the results.
                if (snTemp < sumPrinters)
                {
                    // Raises the time limit for this one request, because pings and queue
                    // refreshes can be slow.
                    Server.ScriptTimeout = 3 * 60;
                    string host = selectedPrinter[snTemp];
                    //check if printer ID is NULL or empty
                    if (!String.IsNullOrEmpty(host))
                    {
                        troubleShootPrinter(System.Convert.ToInt32(host));
                    }
                    
                    snTemp++;
                    // For example, after the second of three printers: 2*100/3 = 66. Integer
                    // division rounds down until the last printer reaches 100.
                    curPercent = (snTemp * 100) / sumPrinters;
                    rePost = "true";
                    barProgress.PercentComplete = curPercent;
                }
                else
                { rePost = "false"; }
                startIDClient.Text = snTemp.ToString();
            }
            else
            {
                startIDClient.Text = "0";
            }
        }

        private DataTable createResultTable()
        {
            DataTable dtResult = new DataTable("printerResult");

            for (int i = 0; i < 13; i++)
            {
                DataColumn dc = new DataColumn();
                dc.DataType = System.Type.GetType("System.String");
                switch (i)
                {
                    case 0: dc.ColumnName = "printerID"; break;
                    case 1: dc.ColumnName = "icon"; break;
                    case 2: dc.ColumnName = "printerName"; break;
                    case 3: dc.ColumnName = "ipAddress"; break;
                    case 4: dc.ColumnName = "model"; break;
                    case 5: dc.ColumnName = "serverName"; break;
                    case 6: dc.ColumnName = "queueName"; break;
                    case 7: dc.ColumnName = "devPingResult"; break;
                    case 8: dc.ColumnName = "devStatus"; break;
                    case 9: dc.ColumnName = "srvPingResult"; break;
                    case 10: dc.ColumnName = "queueStatus"; break;
                    case 11: dc.ColumnName = "queueExists"; break;
                    case 12: dc.ColumnName = "extendedWarnings"; break;
                }
                dtResult.Columns.Add(dc);
            }
            return dtResult;
        }

        /// <summary>
        /// Gets the value after "&lt;indexString&gt;=" up to the next "+", or to the end of the
        /// string. Returns "" if the key is missing. The key is matched as a plain substring, so
        /// "PID1=" also matches inside "PID11=" and "PID21=".
        /// </summary>
        private string getTestResult(string indexString, string content)
        {
            string retStr = "";
            string key = indexString + "=";
            if (content.IndexOf(key) >= 0)
            {
                content = content.Substring(content.IndexOf(key));
                int tempI = content.IndexOf("=") + 1;
                int tempJ = content.IndexOf("+");
                // When no "+" follows the key, tempJ is -1 or comes before the value, and the rest
                // of the string is taken.
                if (tempJ > tempI)
                {
                    retStr = content.Substring(tempI, tempJ - tempI);
                }
                else
                {
                    retStr = content.Substring(tempI);
                }
            }
            return retStr;
        }
        
        /// <summary>
        /// Builds one row for each queue of every tested printer, and a single row with queueExists
        /// "False" if the printer has no queue. Printers missing from devPingResult or from the
        /// database are left out.
        /// </summary>
        private void fillTable()
        {
            string[] printerList = null;
            // After a reload with reloadDevices, the list is taken from the session copy saved
            // when arriving from tShoot2.
            if (Obrefen.CWW.CWWLib.SecurityCommon.GetFromSessionContainer<string>(Session["SelectedDevices"]) != null && Request.QueryString["reloadDevices"] != null)
            {
                printerList = Obrefen.CWW.CWWLib.SecurityCommon.GetFromSessionContainer<string>(Session["SelectedDevices"]).Split('+');
            }
            else
            {
                printerList = selectedPrinterList.Text.Split('+');
            }

            DataTable resultTable = createResultTable();
            for (var deviceCounter = 0; deviceCounter < printerList.Length; deviceCounter++)
            {
                string testString = devPingResult.Text.ToString();

                // An empty or non-numeric entry is skipped. For an empty string Split gives one
                // empty entry, which is skipped here.
                int printerID;
                if (!Int32.TryParse(printerList[deviceCounter], out printerID))
                    continue;
                string strIndex = PID + printerList[deviceCounter];

                // A substring match, so "PID1" also counts as present when only "PID12" was
                // tested.
                if (testString.IndexOf(strIndex) >= 0)
                {
                    using (IDataReader pReader = objDeviceDB.getDeviceByPrinterID(printerID))
                    {
                        if (pReader.Read())
                        {
                            string status = errorCode.genStatus((PrinterType)(getDBInt32(pReader, "p_type")),
                                                    (PrinterStatusIDType)(getDBInt64(pReader, "p_statusID")),
                                                     LangObject, LangID, GS);
                            ExtendedStatusMasks tmpMasks = new ExtendedStatusMasks();
                            tmpMasks.SuppliesMask = (ExtendedSuppliesStatus)(getDBInt64(pReader, "p2_suppliesStatusMask"));
                            string extendedWarnings = errorCode.genExtendedWarnings((PrinterType)(getDBInt32(pReader, "p_type")),
                                (PrinterStatusIDType)(getDBInt64(pReader, "p_statusID")), tmpMasks, LangObject, LangID, GS);

                            string result = getTestResult(strIndex, testString);

                            using (IDataReader qReader = objQueueDB.getByPrinterID(printerID))
                            {
                                bool hasQueue = qReader.Read();

                                if (hasQueue)
                                {
                                    while (hasQueue)
                                    {
                                        DataRow dr = resultTable.NewRow();
                                        dr["printerID"] = printerList[deviceCounter];
                                        dr["icon"] = getDBString(pReader, "p_icon");
                                        dr["printerName"] = Server.HtmlEncode(getDBString(pReader, "p_printerName"));
                                        dr["ipAddress"] = getDBString(pReader, "p_ipAddress");
                                        dr["model"] = Server.HtmlEncode(getDBString(pReader, "p_model"));
                                        dr["devStatus"] = status;
                                        dr["extendedWarnings"] = extendedWarnings;
                                        dr["devPingResult"] = result;
                                        // The queue's key, e.g. "PID12QID5", as troubleShootPrinter writes it.
                                        string qIndex = strIndex + QID + getDBInt32(qReader, "q_queueID").ToString();
                                        dr["serverName"] = Server.HtmlEncode(getDBString(qReader, "c_Name"));
                                        dr["queueName"] = Server.HtmlEncode(getDBString(qReader, "q_queueName"));
                                        dr["srvPingResult"] = getTestResult(qIndex, srvPingResult.Text);
                                        long qStatus;
                                        dr["queueStatus"] = errorCode.genQueueStatus(long.TryParse(getTestResult(qIndex, queueStatus.Text), out qStatus) ? qStatus : 0L, LangObject, LangID);
                                        dr["queueExists"] = "True";
                                        resultTable.Rows.Add(dr);
                                        hasQueue = qReader.Read();
                                    }
                                }
                                else
                                {
                                    DataRow dr = resultTable.NewRow();
                                    dr["printerID"] = printerList[deviceCounter];
                                    dr["icon"] = getDBString(pReader, "p_icon");
                                    dr["printerName"] = Server.HtmlEncode(getDBString(pReader, "p_printerNAme"));
                                    dr["ipAddress"] = getDBString(pReader, "p_ipAddress");
                                    dr["model"] = Server.HtmlEncode(getDBString(pReader, "p_model"));
                                    dr["devStatus"] = status;
                                    dr["extendedWarnings"] = extendedWarnings;
                                    dr["devPingResult"] = result;
                                    dr["queueExists"] = "False";
                                    resultTable.Rows.Add(dr);
                                }
                                qReader.Close();
                            }
                        }
                    }
                }
            }

            resultRepeater.DataSource = resultTable;
            resultRepeater.DataBind();
        }

        private void Display_TShootResult()
        {
            string pageTitle = LangObject.getString(LangID, "SDE_TROUBLESHOOT_PRINTERS") + ": ";
            if (Request.QueryString["groupID"] != null) {
                pageTitle += Server.HtmlEncode(CompleteGroupName); 
            } else if (Request.QueryString["ServerID"] != null) {
                pageTitle += Server.HtmlEncode(ServerName);
            } else if (Request.QueryString["directoryID"] != null) {
                pageTitle += Server.HtmlEncode(DirectoryName);
            } else if (Request.QueryString["ComputerID"] != null) {
                pageTitle += Server.HtmlEncode(ComputerNameWithContext);
            }
               
            MasterPage.Title = pageTitle;
            fillTable();
            boxProgressBar.Visible = false;
            boxResults.Visible = true;
            tblButton.Visible = true;
        }

        /// <summary>
        /// Both values are encoded for a JavaScript string literal before they go into the onclick
        /// script.
        /// </summary>
        protected string CreatePrinterTestJavaScript(Object oPrinterID)
        {
            String strRetVal = "testPrinter('" + HttpUtility.JavaScriptStringEncode(oPrinterID.ToString()) + "', '" + HttpUtility.JavaScriptStringEncode(Request.QueryString.ToString()) + "');";
            return strRetVal;
        }

        /// <summary>
        /// Builds the "+"-joined printer list from the page that sent the request, found by the
        /// base type name of Context.Handler. Server.Transfer keeps the source page as the handler.
        /// Duplicates are then removed in source order.
        /// </summary>
        private void getSelectedPrinters()
        {
            var tmpType = this.Context.Handler.GetType();
            var tmpBase = tmpType.BaseType;

            if (tmpBase.FullName.Contains("tShoot2") )
            {
                Obrefen.VELVELIN.tShoot2 tmpHandler = (Obrefen.VELVELIN.tShoot2)this.Context.Handler;
                this.selectedPrinterList.Text = tmpHandler.selectedPrinters;
                // The session copy is what a reloadDevices request reads back in fillTable and
                // below.
                Session["SelectedDevices"] = null;
                Session["SelectedDevices"] = Obrefen.CWW.CWWLib.SecurityCommon.SaveToSessionContainer(this.selectedPrinterList.Text);
            }
            else if (tmpBase.FullName.Contains("tShootResults"))
            {
                if (Request.QueryString["reloadDevices"] == null)
                {
                    Obrefen.VELVELIN.tShootResults tmpHandler = (Obrefen.VELVELIN.tShootResults)this.Context.Handler;
                    string tmpString = Request.QueryString["printerID"];
                    // A single printerID from the query string is taken only if it is numeric.
                    // Otherwise the list stays empty.
                    if (MimeZo.SecurityProvider.SecurityCommon.ValidateRequestData(tmpString, MimeZo.SecurityProvider.SecurityCommon.ObjectDataType.NUMERIC))
                    {
                        this.selectedPrinterList.Text = tmpString;
                    }
                }
                else if (Obrefen.CWW.CWWLib.SecurityCommon.GetFromSessionContainer<string>(Session["SelectedDevices"]) != null)
                {
                    this.selectedPrinterList.Text = Obrefen.CWW.CWWLib.SecurityCommon.GetFromSessionContainer<string>(Session["SelectedDevices"]);
                }
            }
            else if (tmpBase.FullName.Contains("displayGroup"))
            {
                Obrefen.CWW.displayGroup tmpHandler = (Obrefen.CWW.displayGroup)this.Context.Handler;
                this.selectedPrinterList.Text = tmpHandler.selectedPrinters;
            }
            else if (tmpBase.FullName.Contains("displayServer"))
            {
                Obrefen.CWW.displayServer tmpHandler = (Obrefen.CWW.displayServer)this.Context.Handler;
                // These sources give entries in the form "id|…". Only the part before the first
                // "|" is kept.
                string[] tmpArray = tmpHandler.selectedPrinters.Split('+');
                foreach (string item in tmpArray)
                {
                    string[] itemArray = item.Split('|');
                    if (selectedPrinterList.Text.Length > 0)
                        this.selectedPrinterList.Text += "+";
                    this.selectedPrinterList.Text += itemArray[0];
                }
            }
            else if (tmpBase.FullName.Contains("displayDirectory"))
            {
                Obrefen.CWW.displayDirectory tmpHandler = (Obrefen.CWW.displayDirectory)this.Context.Handler;
                string[] tmpArray = tmpHandler.selectedPrinters.Split('+');
                foreach (string item in tmpArray)
                {
                    string[] itemArray = item.Split('|');
                    if (selectedPrinterList.Text.Length > 0)
                        this.selectedPrinterList.Text += "+";
                    this.selectedPrinterList.Text += itemArray[0];
                }
            }
            else if (tmpBase.FullName.Contains("displayComputer"))
            {
                Obrefen.CWW.displayComputer tmpHandler = (Obrefen.CWW.displayComputer)this.Context.Handler;
                string[] tmpArray = tmpHandler.selectedPrinters.Split('+');
                foreach (string item in tmpArray)
                {
                    string[] itemArray = item.Split('|');
                    if (selectedPrinterList.Text.Length > 0)
                        this.selectedPrinterList.Text += "+";
                    this.selectedPrinterList.Text += itemArray[0];
                }
            }
            else
            {
                // An unknown source ends the request here; Response.Redirect aborts the thread by
                // default.
                Response.Redirect("~/Wizards/wizards.aspx");
            }

            // Keeps the first instance of each ID. The four checks test for a whole-token match at
            // the start, at the end, in the middle, or as the whole string. For example,
            // "3+5+3+35" becomes "3+5+35".
            var strTemp = this.selectedPrinterList.Text.Split("+".ToCharArray());
            this.selectedPrinterList.Text = "";
            for (var i = 0; i < strTemp.Length; i++)
            {
                if ( (!this.selectedPrinterList.Text.Equals(strTemp[i])) 
                    && (!this.selectedPrinterList.Text.StartsWith(strTemp[i] + "+"))
                    && (!this.selectedPrinterList.Text.EndsWith("+" + strTemp[i]))
                    && (this.selectedPrinterList.Text.IndexOf("+" + strTemp[i] + "+") < 0))
                {
                    if (this.selectedPrinterList.Text.Length > 0)
                        this.selectedPrinterList.Text += "+";
                    this.selectedPrinterList.Text += strTemp[i];
                }

            }
        }

        protected void Page_Load(object sender, System.EventArgs e)
        {
            objDeviceDB = new DeviceDB(this.GS.Dsn);
            objQueueDB = new QueueDB(this.GS.Dsn);

            getGroupAndServerID();

            // setup title
            if (!IsPostBack)
            {
                Setup_ProgressTitle();
                getSelectedPrinters();
            }

            // The null check reads "rePost" but the length check reads "repost". Form keys are
            // looked up without regard to case, so both reads give the same field.
            if (Request.Form["rePost"] == null || Request.Form["repost"].ToString().Length == 0)
            {
                //first load
                rePost = "true";
            }
            else
            {
                string[] myStrings;
                // Only "true" or "false" is accepted for rePost. Any other value throws and stops
                // the page.
                if (!SecurityCommon.ValidateStringArray(out myStrings, new string[] { Request.Form["rePost"].ToString() }
                                , new string[] { "true", "false" })
                    && myStrings != null)
                {
                    throw new ArgumentException(String.Format("Cross Site Scripting Attempted : Invalid values: {0}", String.Join(",", myStrings)));
                }

                rePost = Request.Form["rePost"].ToString();
            }

            // One request can run only one of these. The first load never shows results.
            if (rePost.Equals("true"))
            {
                Handle_Progress();
            }
            if (rePost.Equals("false"))
            {
                Display_TShootResult();
            }

            // Binds the whole page, so expressions in the markup see the new curPercent and
            // rePost.
            this.Page.DataBind();
            // process back button
            btnBack.JavaScript = "onclick_Back('" + Page.ResolveUrl(link) + "');";

        }

        protected void Page_Init(Object sender, System.EventArgs e)
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
        }

    }
}
