/*
 * Confirms and performs deletion of a set of queues whose IDs are kept as a comma-separated string
 * in the session under QueueIDList. On first load, Page_Load picks the confirmation text and title
 * from whichever of GroupID, ServerID or ComputerID is set, falling back to the server names of
 * the listed queues, and hides the failure table. Confirming deletes each queue in turn. If any
 * delete returns a code other than the success codes, the page stays open and lists the server and
 * queue name of each failure in the repeater. Otherwise an action log entry is written and
 * returnToCaller redirects only to a returnURL that isLocalUrl accepts.
 */
namespace Obrefen.CWW
{

    using System;
    using System.Collections;
    using System.Web.UI.WebControls;
    using Obrefen.CWW.CWWLib;
    using Obrefen.Gardetra.WidgetsServerControls;

    public class deleteQueues : CWWBasePage
    {
        protected MasterPageTitleMainFrame MasterPage;
        protected StyledLabel lable_delete_errors;
        protected BoundBox_Head boxHead;
        protected System.Web.UI.WebControls.Table table_warning;
        protected System.Web.UI.WebControls.Label delQueueLabel;
        protected System.Web.UI.WebControls.Table table_queues_header;
        protected System.Web.UI.WebControls.Repeater rep_queues;
        protected StyledButton btnConfirm;
        protected StyledButton btnBack;

        public deleteQueues()
        {
            // Page_Init is wired in the constructor so the designer initialization runs during the
            // Init phase, before Page_Load.
            Page.Init += new EventHandler(Page_Init);
        }

        protected void btnConfirm_Click(object sender, System.EventArgs e)
        {
            // Stays null when the session holds no list or an empty string; the loop below is then
            // skipped and, with no failures, the page logs and returns to the caller.
            string[] iDArray = null;

            string value = string.Empty;
            if (SecurityCommon.GetFromSessionContainer<string>(Session["QueueIDList"]) != null)
            {
                value = SecurityCommon.GetFromSessionContainer<string>(Session["QueueIDList"]);
            }

            if (!string.IsNullOrEmpty(value))
            {
                iDArray = value.Split(',');
            }
            
            CWWLib.Queue q = new CWWLib.Queue(GS);
            
            int qid = 0;
            string failedQueues = string.Empty;
            int errNo = 0;

            if (iDArray != null)
            {
                for (int i = 0; i < iDArray.Length; i++)
                {
                    // Each entry must be a decimal integer; int.Parse throws on any other text,
                    // including the empty entry that a doubled comma produces, e.g. "3,,5".
                    qid = int.Parse(iDArray[i]);					
                    errNo = q.deleteQueue(qid);
                    // Codes 0 and 4002 both count as success; any other code appends the ID to
                    // failedQueues joined with '+', so failures on 7 and 12 give "7+12".
                    switch (errNo)
                    {
                        case 0: 
                        case 4002: 
                            //do nothing, it is a successful result
                            break;
                        default:
                            if (failedQueues.Length > 0)
                                failedQueues += "+";
                            failedQueues += qid;
                            break;
                    }
                }
            }

            // Any failure keeps the user on this page and switches it from confirmation mode to
            // result mode.
            if (failedQueues.Length > 0)
            {
                // hide the instructional text
                table_warning.Visible = false;
                table_queues_header.Visible = true;

                // hide the Confirm Delete button and 
                btnConfirm.Visible = false;

                // change the text display on the "button" field on the Back button
                btnBack.Text = "SDE_BACK";

                // display error messages
                lable_delete_errors.Visible = true;
                lable_delete_errors.Text = "<br>" + genErrorText(LangObject.getString(LangID, "SDE_ONE_MORE_SELECTED"), IconType.Error);

                // show repeater control/column selectors
                rep_queues.Visible = true;

                // define columns for datatable used for binding to repeater control
                string[] tarray = failedQueues.Split('+');

                // Holds one row per failed queue, with its computer name and queue name as
                // strings, as the repeater's data source.
                System.Data.DataTable dt = new System.Data.DataTable();
				
                System.Data.DataColumn dtCol = new System.Data.DataColumn("server");
                dtCol.DataType = System.Type.GetType("System.String");				
				
                dt.Columns.Add(dtCol);
                dtCol = new System.Data.DataColumn("queue");
                dtCol.DataType = System.Type.GetType("System.String");
                dt.Columns.Add(dtCol);

                QueueDB queueDB = new QueueDB(GS.Dsn);
                System.Data.IDataReader dr = null;
                int iterator, tlen = tarray.Length;

                // Splits the '+'-joined list back into IDs; a queue whose lookup yields no reader
                // or no row is left out, so the table can have fewer rows than there were
                // failures.
                for (iterator = 0; iterator < tlen; iterator++)
                {
                    dr = queueDB.getQueueAndComputerInfoByQueueID(int.Parse(tarray[iterator]));

                    if ((dr != null) && (dr.Read()))
                    {
                        var row = dt.NewRow();
						row["server"] = getDBString(dr, "c_Name");				
                        row["queue"] = getDBString(dr, "q_queueName");
                        dt.Rows.Add(row);
                    }
                    // Each reader is closed before the next lookup, so only one is open at a time.
                    dr.Close();
                }

                queueDB = null;

                rep_queues.DataSource = dt;
                rep_queues.DataBind();

                // Re-binds the whole page after the repeater so page-level binding expressions
                // reflect the result-mode state.
                Page.DataBind();
            }
            else
            {
                // Reached only when every delete succeeded or no IDs were listed; the entry
                // records the current user ID, user address and local time.
                ActionLog.addActionLog(GS, "SDE_DEVICES", "SDE_QUEUES", "SDE_DELETED_QUEUES", getRemoteUserID(), DateTime.Now, getRemoteUserAddress());

                // return to calling page
                returnToCaller();
            }
        }

        protected void btnCancel_Click(object sender, System.EventArgs e)
        {
            returnToCaller();
        }

        /// <summary>
        /// When returnURL is missing or rejected by isLocalUrl, no redirect happens and the request
        /// goes on to render this page.
        /// </summary>
        private void returnToCaller()
        {
            // return to calling page
            if (Request.QueryString["returnURL"] != null && isLocalUrl(Request.QueryString["returnURL"]))
            {
                Response.Redirect(Request.QueryString["returnURL"]);
                // if we didn't get a returnURL, there is a BIG PROBLEM!!!!
            }
        }

        /// <summary>
        /// Accepts a URL only if it is non-empty, has no control characters, does not start with
        /// //, /\ or \, and either parses as relative or is an absolute http or https URL whose
        /// host equals the current request's host, compared case-insensitively.
        /// </summary>
        private bool isLocalUrl(string url)
        {
            if (string.IsNullOrEmpty(url))
                return false;
            foreach (char c in url)
            {
                if (char.IsControl(c))
                    return false;
            }
            // These prefixes are rejected before parsing because browsers treat them as pointing
            // at another host even though they may parse as relative URIs, e.g. "//example.com/x".
            if (url.StartsWith("//") || url.StartsWith("/\\") || url.StartsWith("\\"))
                return false;
            Uri uri;
            // Any string Uri.TryCreate accepts as relative, such as "queues.aspx?id=3", passes;
            // absolute strings fail this parse and fall through to the scheme and host check.
            if (Uri.TryCreate(url, UriKind.Relative, out uri))
                return true;
            return Uri.TryCreate(url, UriKind.Absolute, out uri)
                && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps)
                && string.Equals(uri.Host, Request.Url.Host, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Setup runs only on the first request; on postback the click handlers decide what the
        /// page shows.
        /// </summary>
        protected void Page_Load(object sender, System.EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                String servername  =string.Empty;
                String msgtext = string.Empty;

                // The branches are tried in order, so a positive GroupID wins over ServerID, which
                // wins over a non-empty ComputerID; the group case shows no server name in the
                // title, and int.Parse throws if a set GroupID or ServerID is not numeric.
                if ((GroupID != null) && (int.Parse(GroupID) > 0))
                {
                    msgtext = LangObject.getString(LangID, "SDE_CONFIRM_DELETE_QUEUES2");
                    MasterPage.Title = LangObject.getString(LangID, "SDE_DELETE_QUEUES");
                }
                else if ((ServerID != null) && (int.Parse(ServerID) > 0))
                {
                    servername = ServerName;
                    msgtext = LangObject.getString(LangID, "SDE_CONFIRM_DELETE_QUEUES");
                    MasterPage.Title = LangObject.getString(LangID, "SDE_DELETE_QUEUES") + ": " + servername;
                }
                else if ((ComputerID != null) && (ComputerID.Length > 0))
                {
                    servername = ComputerNameWithContext;
                    msgtext = LangObject.getString(LangID, "SDE_CONFIRM_DELETE_QUEUES"); // same txt
                    MasterPage.Title = LangObject.getString(LangID, "SDE_DELETE_QUEUES") + ": " + servername;
                }
                else
                {
                    // With no context ID, the title lists the servers that host the queues in the
                    // session list.
                    servername = getServerNames();
                    msgtext = LangObject.getString(LangID, "SDE_CONFIRM_DELETE_QUEUES1");
                    MasterPage.Title = LangObject.getString(LangID, "SDE_DELETE_QUEUES") + ": " + servername ;
                }


                // Any %s in the message is replaced by two breaks and the server name, and the
                // combined string is then passed to Escape.
                delQueueLabel.Text = DM.SecurityProvider.SecurityCommon.Escape(msgtext.Replace("%s", "<br><br>" + servername));

                // hide column selectors and error message fields
                table_queues_header.Visible = false;
                lable_delete_errors.Visible = false;
                rep_queues.Visible = false;
            }
            // Binding runs on every request, including postbacks.
            Page.DataBind();
        }

        /// <summary>
        /// Reads the same session list as btnConfirm_Click, parses each entry as an int and asks
        /// Queue for the server names of those queues; returns an empty string when the session
        /// list is missing or empty.
        /// </summary>
        private string getServerNames()
        {
            string servername = string.Empty;
            string value = string.Empty;
            if (SecurityCommon.GetFromSessionContainer<string>(Session["QueueIDList"]) != null)
            {
                value = SecurityCommon.GetFromSessionContainer<string>(Session["QueueIDList"]);
            }
            string[] iDArray = null;

            if (!string.IsNullOrEmpty(value))
            {
                iDArray = value.Split(',');
                ArrayList QIDlist = new ArrayList(iDArray.Length);

                for (int i = 0; i < iDArray.Length; i++)
                {
                    QIDlist.Add(int.Parse(iDArray[i]));
                }

                servername = new CWWLib.Queue(GS).getServerNamesForQueues(QIDlist);
            }
            return servername;
        }

        protected void Page_Init(object sender, EventArgs e)
        {
            //CODEGEN: This call is required by the ASP.NET Web Form Designer.
            InitializeComponent();
        }

        /// <summary>
        ///		Required method for Designer support - do not modify
        ///		the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {

        }
    }
}
