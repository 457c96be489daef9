/*
 * Drives a page that lists one managed print server's queues, or the dead-queue group when the
 * server ID is -1. When no server ID is given, or it is "0", it picks the first server by name, or
 * else redirects to the first directory or to a notice page. A first request sets up the title and
 * queue grid and binds data, while a postback passes the grid's checked printer and queue IDs to
 * the actions control. Every load then shows the owner comment or group text, plus status notices
 * for queue enumeration and the driver signing policy.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.XrxDiscoveryConst;
using Obrefen.DotNetLib.Print;
using MimeZo.SecurityProvider;
using Obrefen.Gardetra.WidgetsServerControls;

namespace Obrefen.CWW
{
	public class displayServer : CWWBasePage
	{
		protected MasterPageCollapseTitleMainFrame MasterPage;
		protected System.Web.UI.WebControls.CustomValidator serverOffline;
		protected StyledLabel label_server_status;
		protected StyledLabel labelQueueEnumerationStatus;
		protected uc_actions_generic uc_actions1;
		protected Subsection ssComment;
		protected StyledLabel slComment;
		protected System.Web.UI.WebControls.Label selectedPrinterList;
		protected TableControl printerList;

		public displayServer()
		{
			// Hooking Init here makes InitializeComponent run during the page's Init event.
			this.Page.Init += new System.EventHandler(Page_Init);
		}

		public System.Web.UI.WebControls.CustomValidator ServerOffline
		{
			get { return serverOffline; }
		}

		/// <summary>
		/// Turns the grid's comma-separated selection into a plus-joined string, so "3,7,9" becomes
		/// "3+7+9", and returns "" when nothing is selected; the escaped result is also kept in a
		/// label.
		/// </summary>
		public string selectedPrinters
		{
			get
			{
				string printers = "";
				if (printerList.SelectedItems != null)
				{
					string[] printer = printerList.SelectedItems.Split(',');
					for (int i = 0; i < printer.Length; i++)
					{
						if (printers.Length > 0)
							printers = printers + "+" + printer[i];
						else
							printers += printer[i];
					}

				}
				selectedPrinterList.Text = MimeZo.SecurityProvider.SecurityCommon.Escape(printers);
				return selectedPrinterList.Text;
			}
		}

		private void Setup_PageTitle()
		{
			// A server ID of -1 stands for the dead-queue group rather than a real server.
			if (ServerID == "-1")
			{
				this.MasterPage.Title = LangObject.getString(this.LangID, "SDE_DEAD_QUEUES");
			}
			else
			{
				this.MasterPage.Title = LangObject.getString(this.LangID, "SDE_MANAGED_PRINT_SERVER1") + ": " + ServerName;
			}
			this.printerList.TableTitle = LangObject.getString(this.LangID, "SDE_QUEUES");
			printerList.SortOption = true;
			printerList.CheckBoxOption = true;
			printerList.DetailsOption = true;
			printerList.EditOption = true;
			printerList.WebPageOption = true;
			printerList.RemoteConsoleOption = true;
			// The grid mode follows the same -1 test as the title, so both always agree.
			if (ServerID == "-1")
			{
				printerList.Mode = GridModes.DEAD;
			}
			else
			{
				printerList.Mode = GridModes.COMPUTER;
			}
		}

		protected void Page_Load(object sender, EventArgs e)
		{
			if (this.ServerID == null || this.ServerID == "0")
			{
				int firstServerID = 0;

				//try to get the first server
				firstServerID = new ComputersDB(GS.Dsn).getFirstServerIDByOrderedServerName();
				// Zero means no server was found, so the page falls back to directories.
				if (firstServerID == 0)
				{
					//if we cannot get the first server, try to get the first directory
					firstServerID = new DomainsDB(GS.Dsn).getFirstDirectoryIDByOrderedDirectoryName();
					if (firstServerID == 0)
					{
						//if we cannot get the first directory, it means no servers or directories available, redirect to the notice page
						Response.Redirect("noServersOrDirectories.aspx?" + Request.QueryString.ToString());
					}
					else
						Response.Redirect("displayDirectory.aspx?directoryID=" + firstServerID);
				}
				else
				{
					// Setting the cached name here lets the title built later on a first request
					// show the server chosen by default.
					ServerID = firstServerID.ToString();
					m_serverName = getComputerName(ServerID);
				}
			}

			if (!Page.IsPostBack)
			{
				Setup_PageTitle();

				// The meta content sets up the grid's automatic reload.
				this.MasterPage.MetaContent = GetTableAutoRefreshString();

				this.MasterPage.SelectedLeftNodeData = "server" + ServerID;
				Page.DataBind();
			}
		    else
			{
                // The grid's selection is only known after a postback, so the actions control gets
                // it here.
                this.uc_actions1.SelectedPrinters = this.printerList.SelectedPrinterIDs;
			    this.uc_actions1.SelectedQueues = this.printerList.SelectedQueueIDs;
			}
			// fix for the comments being overwritten - always clear out
			this.slComment.Text = "";
			PrintErrorType pETmp = PrintErrorType.eE_PRINT_SUCCESS;

			// Only positive IDs are real servers; Convert.ToInt32 throws if ServerID is not
			// numeric.
			if (System.Convert.ToInt32(ServerID) > 0)
			{
				string errorText = "";
				int numOfQueuesAdded = 0;
				int numOfQueuesUpdated = 0;
				Queue q = new Queue(GS);
				// The queue list is refreshed from the server on each load, before the computer
				// record is read.
				q.updateServerQueues(System.Convert.ToInt32(ServerID), false, true, out errorText, out numOfQueuesAdded, out numOfQueuesUpdated);

				IGlobalSettings gs = GS;
				ComputersDB compDB = new ComputersDB(gs.Dsn);
				using (IDataReader dr = compDB.getComputerByID(Convert.ToInt32(ServerID)))
				{
					// A missing reader or an absent row leaves the comment empty, which hides the
					// comment section below.
					if ((dr != null) && (dr.Read()))
					{
						this.slComment.Text = getDBString(dr, "c_OwnerComment");
					}
				}
			}
			else
			{
				this.slComment.Text = LangObject.getString(this.LangID, "SDE_GROUP_IDENTIFIES_THOSE4");
			}

			// yup no comment -> get rid of the Comment!
			if (this.slComment.Text == "")
			{
				this.ssComment.Visible = false;
			}

			//find out if the server is running any queue enumeration process
			this.label_server_status.Visible = false;
			// The label is hidden first so that it shows only while enumeration is running.
			if (Queue.queueStatusRunning(ServerID))
			{
				this.label_server_status.Visible = true;
				((WidgetWithSkin_Text)this.label_server_status).Text = genErrorText(LangObject.getString(LangID, "SDE_STATUS_CURRENTLY_BEING"), IconType.QUESTION);
			}

			// This also runs for -1; the returned policy alone decides whether the notice about
			// shared queues is shown.
			DriverSigningPolicyType serverDSType = (new Computers(this.GS) { GS = this.GS })
				.getServerDriverSigningPolicy(Convert.ToInt32(ServerID), out pETmp);

			if (DriverSigningPolicyType.eSV_CERT_ENUM_SUPPORTED != serverDSType)
			{
				this.labelQueueEnumerationStatus.Visible = false;
			}
			else
			{
				string spoolerTypeText = LangObject.getString(this.LangID, "SDE_ONLY_SHARED_QUEUES");
				((WidgetWithSkin_Text)this.labelQueueEnumerationStatus).Text = genErrorText(spoolerTypeText, IconType.QUESTION);
			}

			//prevent the page to be cached so when the page is moved forward or back, a new page is requested
			Response.Cache.SetCacheability(HttpCacheability.NoCache);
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
