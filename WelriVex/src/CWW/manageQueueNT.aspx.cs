namespace Obrefen.CWW
{
    using Obrefen.CWW.CWWLib;
    using MimeZo.SecurityProvider;
    using Obrefen.DotNetLib.Net;
    using Obrefen.DotNetLib.Print;
    using Obrefen.Gardetra.WidgetsServerControls;
    using System;
    using System.Data;
    using System.Web;
    using System.Web.UI.WebControls;
    using SecurityCommon = MimeZo.SecurityProvider.SecurityCommon;
    using Common = Obrefen.CWW.CWWLib.Common;
    using ICMPPing = Obrefen.CWW.CWWLib.ICMPPing;

    /// <summary>
    /// Shows the details and jobs of a Windows print queue and lets staff pause, resume or clear
    /// it, or delete a document.
    /// </summary>
    public class manageQueueNT : CWWBasePage
    {
        protected MasterPage MasterPage;
        protected BoundBox Boundbox1;
        protected BoundBox Boundbox2;
        protected BoundBox_Body Boundbox_body1;
        protected BoundBox_Body Boundbox_body2;
        protected BoundBox_Foot Boundbox_foot1;
        protected BoundBox_Head boxHead;
        protected BoundBox_Head Boundbox_head1;
        protected ButtonContainer buttonContainer;
        protected Image Image3;
        protected Image Image5;
        protected Label shareNameLabel;
        protected Label driverNameLabel;
        protected Label portNameLabel;
        protected Label portMonitorNameLabel;
        protected Label portNetworkAddressLabel;
        protected Label portIPAddressLabel;
        protected Label portTypeLabel;
        protected Label queueLocationLabel;
        protected Label queueNameLabel;
        protected Label queueSharedLabel;
        protected Label queueStatusLabel;
        protected Label serverNameLabel;
        protected Repeater jobRepeater;
        protected Spacer Spacer1;
        protected Spacer Spacer2;
        protected Spacer Spacer3;
        protected StyledButton btnFlushQueue;
        protected StyledButton btnRefresh;
        protected StyledButton btnStartQueue;
        protected StyledButton btnStopQueue;
        protected string errorText = "";
        protected CustomValidator noJobInformation;
        protected System.Web.UI.WebControls.Table noDocumentTable;
        protected System.Web.UI.WebControls.Table Table1;
        protected ValidationSummary validSummary2;

        public manageQueueNT()
        {
            base.Page.Init += new EventHandler(this.Page_Init);
        }

        /// <summary>
        /// Every command except "refresh" is carried out against the queue's server; afterwards the
        /// queue data is always read again and the page re-bound.
        /// </summary>
        protected void queueOperation(object sender, CommandEventArgs e)
        {
            if (!e.CommandName.ToString().Equals("refresh"))
            {
                // int.Parse throws if queueID is missing or not numeric; this path is not guarded
                // the way isValid is.
                int queueID = int.Parse(base.Request.QueryString["queueID"]);
                QueueDB qdb = new QueueDB(GS.Dsn);
                using (IDataReader dr = qdb.getByQueueID(queueID))
                {
                    if (dr.Read())
                    {
                        TShoot ts = new TShoot(base.GS);
                        ts.GS = base.GS;
                        string ip = ts.getServerIPAddress(queueID);
                        string name = dr.GetString(dr.GetOrdinal("q_queueName"));
                        ICMPPing ping = new ICMPPing();
                        // The server is pinged with a 3000 ms timeout before any queue call, so an
                        // offline server gives a clear error instead of a failed print call.
                        if (!ping.Send(ip, 0xbb8))
                        {
                            this.noJobInformation.IsValid = false;
                            string failureMessage = getString("SDE_SERVER_APPEARS_BE") + " " + getString("SDE_ERROR_TYPE1") + getString(ping.StatusEnum);
                            this.noJobInformation.ErrorMessage = base.genErrorText(failureMessage, IconType.error);
                        }
                        else
                        {
                            PrintQueue pq = new PrintQueue();
                            PrintErrorType pet = PrintErrorType.Success;
                            // UNC path in the form \\ip\queueName that the PrintQueue calls act
                            // on.
                            string uncPath = "\\\\" + ip + @"\" + name;
                            // Never set in this method, so failures always go through the
                            // error-code lookup below.
                            string msg = "";
                            if (e.CommandName.ToString().Equals("startQueue"))
                            {
                                pet = pq.RestartPrintQueue(uncPath);
                            }
                            else if (e.CommandName.ToString().Equals("stopQueue"))
                            {
                                pet = pq.PausePrintQueue(uncPath);
                            }
                            else if (e.CommandName.ToString().Equals("flushQueue"))
                            {
                                pet = pq.DeleteAllPrintJobs(uncPath);
                            }
                            else if (e.CommandName.ToString().Equals("delDoc"))
                            {
                                pet = pq.DeleteCurrentPrintJob(uncPath);
                            }
                            // A successful "delDoc" clears the message text, and other successes
                            // show a localized notice; a command name not listed here keeps pet at
                            // Success.
                            if (pet == PrintErrorType.Success)
                            {
                                if (!e.CommandName.ToString().Equals("startQueue"))
                                {
                                    if (e.CommandName.ToString().Equals("stopQueue"))
                                    {
                                        this.errorText = base.genErrorText(base.LangObject.getString(base.LangID, "SDE_QUEUE_SUCCESSFULLY_PAUSED"), IconType.information);
                                    }
                                    else if (e.CommandName.ToString().Equals("flushQueue"))
                                    {
                                        this.errorText = base.genErrorText(base.LangObject.getString(base.LangID, "SDE_ALL_DOCUMENTS_QUEUE"), IconType.information);
                                    }
                                    else if (e.CommandName.ToString().Equals("delDoc"))
                                    {
                                        this.errorText = "";
                                    }
                                }
                                else
                                {
                                    this.errorText = base.genErrorText(base.LangObject.getString(base.LangID, "SDE_QUEUE_SUCCESSFULLY_RESUMED"), IconType.information);
                                }
                            }
                            else
                            {
                                this.noJobInformation.IsValid = false;
                                if (msg.Length == 0)
                                {
                                    // The numeric PrintErrorType value is used as the code for the
                                    // localized error text.
                                    int errorNumber = (int) pet;
                                    this.noJobInformation.ErrorMessage = base.genErrorText(errorCode.getErrorString(1, 0L, errorNumber, (LanguageDictionary)base.LangObject, base.LangID), IconType.error);
                                }
                                else
                                {
                                    this.noJobInformation.ErrorMessage = base.genErrorText(msg, IconType.error);
                                }
                            }
                        }
                    }
                }
            }
            this.readQueueJob();
            base.Page.DataBind();
        }

        /// <summary>
        /// Builds a five-column string table for the job repeater, with one row for each job.
        /// </summary>
        private void fillJobTable(PrintJob[] printJobs)
        {
            DataTable table = new DataTable("document");
            TimeZone myTz = TimeZone.CurrentTimeZone;
            for (int i = 1; i <= 5; i++)
            {
                DataColumn col = new DataColumn();
                col.DataType = Type.GetType("System.String");
                switch (i)
                {
                    case 1:
                        col.ColumnName = "docName";
                        break;

                    case 2:
                        col.ColumnName = "jobStatus";
                        break;

                    case 3:
                        col.ColumnName = "jobOwner";
                        break;

                    case 4:
                        col.ColumnName = "jobSize";
                        break;

                    case 5:
                        col.ColumnName = "submittedTime";
                        break;
                }
                table.Columns.Add(col);
            }
            for (int i = 0; i < printJobs.Length; i++)
            {
                DataRow row = table.NewRow();
                if (printJobs[i] != null)
                {
                    string docName = printJobs[i].DocumentName;
                    if (docName != null)
                    {
                        // Document names longer than 35 characters are cut to 35 and followed by
                        // "...".
                        if (docName.Length > 0x23)
                        {
                            row["docName"] = docName.Substring(0, 0x23) + @"...";
                        }
                        else
                        {
                            row["docName"] = docName;
                        }
                    }
                }
                // A null job adds no row.
                if (printJobs[i] == null)
                {
                    continue;
                }
                row["jobStatus"] = errorCode.genJobStatus(Convert.ToInt32(printJobs[i].Status), (LanguageDictionary)this.LangObject, this.LangID);
                row["jobOwner"] = printJobs[i].Owner;
                // Convert.ToInt32 throws for sizes above int.MaxValue, even though the result is
                // stored in a long.
                long size = Convert.ToInt32(printJobs[i].Size);
                // Above 1,024,000 bytes the size is shown in MB, divided by 1,024,000 rather than
                // 1,048,576; for example 2,048,000 bytes shows as 2 MB. Smaller sizes are shown in
                // KB, divided by 1024.
                if (size > 0xfa000L)
                {
                    size /= 0xfa000L;
                    row["jobSize"] = size.ToString("n") + base.LangObject.getString(base.LangID, "SDE_MB");
                }
                else
                {
                    size /= 0x400L;
                    row["jobSize"] = size.ToString("n") + base.LangObject.getString(base.LangID, "SDE_KB");
                }
                DateTime date = Convert.ToDateTime(printJobs[i].SubmissionDate);
                // Submission time is converted from UTC to server-local time before it is
                // formatted.
                date = myTz.ToLocalTime(date);
                row["submittedTime"] = date.ToString("G");
                table.Rows.Add(row);
            }
            this.jobRepeater.DataSource = table;
            this.jobRepeater.DataBind();
        }

        /// <summary>
        /// Refreshes the stored queue status, fills the detail labels, then lists live jobs only
        /// when the server answers a ping and the queue opens.
        /// </summary>
        private void readQueueJob()
        {
            int queueID = Convert.ToInt32(base.Request.QueryString["queueID"]);
            TShoot ts = new TShoot(base.GS);
            ts.GS = base.GS;
            Queue q = new Queue(base.GS);
            q.GS = base.GS;
            // Runs before the read so the status label shows the current state, not a stale one.
            q.updateQueueStatusNow(queueID);
            QueueDB qdb = new QueueDB(GS.Dsn);
            using (IDataReader dr = qdb.getQueueAndComputerInfoByQueueID(queueID))
            {
                if (dr.Read())
                {
                    this.serverNameLabel.Text = SecurityCommon.Escape(getDBString(dr, "c_Name"));
                    long status = getDBInt64(dr, "q_statusID");
                    this.queueStatusLabel.Text = SecurityCommon.Escape(errorCode.genQueueStatus(status, (LanguageDictionary)base.LangObject, base.LangID));
                    this.queueNameLabel.Text = SecurityCommon.Escape(getDBString(dr, "q_queueName"));
                    this.shareNameLabel.Text = SecurityCommon.Escape(getDBString(dr, "q_shareName"));
                    this.queueLocationLabel.Text = SecurityCommon.Escape(getDBString(dr, "q_location"));
                    this.portNameLabel.Text = SecurityCommon.Escape(getDBString(dr, "q_portName"));
                    this.portMonitorNameLabel.Text = SecurityCommon.Escape(getDBString(dr, "q_portMonitorName"));
                    this.driverNameLabel.Text = SecurityCommon.Escape(getDBString(dr, "q_driverName"));
                    this.portNetworkAddressLabel.Text = SecurityCommon.Escape(getDBString(dr, "q_networkAddress"));
                    this.portIPAddressLabel.Text = SecurityCommon.Escape(getDBString(dr, "q_ipAddress"));
                    this.portTypeLabel.Text = GetPortTypeNames((PortType)getDBInt32(dr, "q_portType"));
                    if (dr.GetBoolean(dr.GetOrdinal("q_shared")))
                    {
                        this.queueSharedLabel.Text = LangObject.getString(base.LangID, "SDE_YES");
                    }
                    else
                    {
                        this.queueSharedLabel.Text = LangObject.getString(base.LangID, "SDE_NO");
                    }
                    string IPAddrEn1 = ts.getServerIPAddress(queueID);
                    PrintJob[] jobs = null;
                    ICMPPing ping = new ICMPPing();
                    PrintQueue pq = new PrintQueue();
                    if (ping.Send(IPAddrEn1, 0xbb8) && (pq.InitializeFromUNC("\\\\" + IPAddrEn1 + @"\" + getDBString(dr, "q_queueName")) == PrintErrorType.Success))
                    {
                        if (pq.GetAllPrintJobs(@"\\" + IPAddrEn1 + @"\" + getDBString(dr, "q_queueName"), out jobs) == PrintErrorType.Success)
                        {
                            if ((jobs != null) && (jobs.Length != 0))
                            {
                                this.noDocumentTable.Visible = false;
                                this.fillJobTable(jobs);
                            }
                            else
                            {
                                this.noDocumentTable.Visible = true;
                            }
                        }
                        else
                        {
                            // 0xfb8 is passed as an error code to getErrorString to fetch the
                            // localized job-read error text.
                            this.noJobInformation.ErrorMessage = base.genErrorText(errorCode.getErrorString(1, 0L, 0xfb8, (LanguageDictionary)base.LangObject, base.LangID), IconType.error);
                            this.noJobInformation.IsValid = false;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns false when queueID is missing or not a number; for IE it may redirect to the
        /// server's own printer page instead.
        /// </summary>
        private bool isValid()
        {
            if (base.Request.QueryString["queueID"] == null)
            {
                return false;
            }
            int queueId = 0;
            try
            {
                queueId = int.Parse(base.Request.QueryString["queueID"]);
            }
            catch (ArgumentNullException)
            {
                return false;
            }
            catch (FormatException)
            {
                return false;
            }
            catch (OverflowException)
            {
                return false;
            }
            catch (HttpException)
            {
                return false;
            }
            // Only IE requests look up the server and may be redirected; other browsers go
            // straight on to the built-in view.
            if (base.Request.Browser.Browser.Equals("IE"))
            {
                QueueDB queueDB = new QueueDB(GS.Dsn);
                using (IDataReader dataReader = queueDB.getQueueAndComputerInfoByQueueID(queueId))
                {
                    if (dataReader.Read())
                    {
                        string ipaddress = this.getDBString(dataReader, "c_Name");
                        string sharedName = Common.getDBString(dataReader, "q_shareName");
                        if (!string.IsNullOrEmpty(sharedName))
                        {
                            string url = "//" + ipaddress + "/Printers";
                            // The ipp_0004.asp queue view is added only for a single-byte,
                            // non-extended-ASCII share name of at most 75 characters; otherwise
                            // the URL stays at the Printers page.
                            if ((!Common.IsStringDoubleByte(sharedName)) && (sharedName.Length <= 0x4b) && (!Common.IsStringExtendedASCII(sharedName)))
                            {
                                // % and + are replaced before URL encoding. This order matters:
                                // "+" becomes "~20", and that "~" must not be the one produced
                                // from "%".
                                sharedName = sharedName.Replace("%", "~");
                                sharedName = sharedName.Replace("+", "~20");
                                sharedName = base.Server.UrlEncode(sharedName);
                                url = url + "/ipp_0004.asp?view=q&eprinter=" + sharedName;
                            }
                            // Redirects only if the server's printers page responds; otherwise the
                            // queue is shown locally and true is still returned.
                            if (Common.PingWebPage(GS, ipaddress, "printers"))
                            {
                                base.Response.Redirect(url);
                            }
                            return true;
                        }

                        System.Diagnostics.StackTrace stackTrace = new System.Diagnostics.StackTrace(true);
                        // A missing share name is logged with a stack trace, and the page then
                        // shows no queue data.
                        ErrorLog.getInstance().logWarning("null or empty  for queueID=" + queueId + " stack=" + stackTrace.ToString());
                        return false;
                    }
                }
            }
            return true;
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!base.Page.IsPostBack)
            {
                if (this.isValid())
                {
                    this.readQueueJob();
                }
                base.Page.DataBind();
            }
        }

        protected void Page_Init(object sender, EventArgs e)
        {
            base.CheckForFrames = false;
            this.InitializeComponent();
        }

        private void InitializeComponent()
        {
        }
    }
}
