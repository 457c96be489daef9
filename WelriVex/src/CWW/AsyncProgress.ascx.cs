/*
 * Shows the progress of one background task, picked by the taskID query string, and lets the user
 * stop it or leave once it has finished. On every load Page_Load calls Setup_Page. Setup_Page
 * reads the task's state from GS.asyncWorkerObject and fills the start and end labels, the status,
 * the device counts and the progress bar. Page.DataBind then binds the page. While the task is
 * unfinished, MetaContent holds a refresh tag that points back at this same URL, so the page keeps
 * reloading itself; once the task finishes, that tag is emptied and the stop button turns into a
 * back button. Stop_Task handles both roles of that button.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace Obrefen.CWW 
{
	#region CWW AsyncProgress control
	public class AsyncProgress : Obrefen.CWW.CWWBaseControl
	{
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox boxMain;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head headMain;
        protected System.Web.UI.WebControls.TableRow taskStartDateRow;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel curTaskStartLabel;
        protected System.Web.UI.WebControls.TableRow taskEndDateRow;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel curTaskEndLabel;
        protected System.Web.UI.WebControls.TableRow currentProgressRow;
        protected Obrefen.Gardetra.WidgetsServerControls.ProgressIndicator barProgress;
        protected System.Web.UI.WebControls.TableRow currentDevicesCompleteRow;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel currentTotalLabel;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel slCurTotalValues;
        protected System.Web.UI.WebControls.TableRow taskStatusRow;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel taskStatusLabel;
        protected System.Web.UI.WebControls.TableRow debugTableRow;
        protected System.Web.UI.WebControls.DataGrid tblTask;
        protected Obrefen.Gardetra.WidgetsServerControls.ButtonContainer bcStop;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledButton btnStopTask;
		/// <summary>
		/// Only Setup_Page sets this, and only when it finds a running task. It stays null when
		/// there is no taskID or no such task, and becomes an empty string once the task has
		/// completed.
		/// </summary>
		protected string m_metaContent;
		/// <summary>
		/// Seconds between automatic reloads, written straight into the refresh tag, so 5 gives
		/// CONTENT="5;URL=...".
		/// </summary>
		private int m_refreshRate = 5;
		private string m_titleEnum = null;
		private bool m_showStopButton = true;
		private bool m_showBackButton = true;
		/// <summary>
		/// Parsed from the taskID query string, first by Setup_Page and again by Stop_Task. It
		/// stays 0 when the query string has no taskID.
		/// </summary>
		private int TaskID;

		#region Public properties
		/// <summary>
		/// The content for the meta tag that causes the page to refresh every X seconds.
		/// </summary>
		public string MetaContent
		{
			get
			{
				return m_metaContent;
			}
		}

		/// <summary>
		/// How Often the page will auto-refresh in seconds.
		/// </summary>
		public int RefreshRate
		{
			get
			{
				return m_refreshRate;
			}
			set
			{
				m_refreshRate = value;
			}
		}

		/// <summary>
		/// Whether to show the back button after the task is complete.
		/// Only if the querystring doneCancelURL is set.
		/// </summary>
		public bool ShowBackButton
		{
			get
			{
				return(m_showBackButton); 
			}
			set
			{
				m_showBackButton = value; 
			}
		}

		/// <summary>
		/// Whether to show the stop button at all.
		/// </summary>
		public bool ShowStopButton
		{
			get 
			{	
				return m_showStopButton; 
			}
			set 
			{ 
				m_showStopButton = value;
			}
		}

		/// <summary>
		/// Lang Enum for this screen's title.
		/// </summary>
		public string TitleEnum
		{
			get
			{
				return m_titleEnum;
			}
			set
			{
				m_titleEnum = value; 
			}
		}
		#endregion

		public AsyncProgress()
		{
			// Hooks Page_Init to this control's Init event at construction, so the handler is
			// attached before Init fires.
			this.Init += new System.EventHandler(Page_Init);
		}

		/// <summary>
		/// Helper function to create debug table for developers
		/// </summary>
		private DataTable createDebugTable()
		{
			// Builds ten string columns by index. Their names must match the keys Setup_Page
			// writes into each debug row, or that assignment fails on an unknown column.
			DataTable retTable = new DataTable("debugTable");
			for (int i = 0; i < 10; i++)
			{
				DataColumn dcTemp = new DataColumn();
				dcTemp.DataType = System.Type.GetType("System.String");
				switch(i)
				{
					case 0:
						dcTemp.ColumnName = "TaskID";
						break;
					case 1:
						dcTemp.ColumnName = "TaskName";
						break;
					case 2:
						dcTemp.ColumnName = "PctComplete";
						break;
					case 3:
						dcTemp.ColumnName = "TaskStart";
						break;
					case 4:
						dcTemp.ColumnName = "TaskEnd";
						break;
					case 5:
						dcTemp.ColumnName = "TaskStatus";
						break;
					case 6:
						dcTemp.ColumnName = "ContinueRunning";
						break;
					case 7:
						dcTemp.ColumnName = "TaskComplete";
						break;
					case 8:
						dcTemp.ColumnName = "DebugInfo";
						break;
					case 9:
						dcTemp.ColumnName = "LangID";
						break;
					default:
						break;
				}
				retTable.Columns.Add(dcTemp);
			}
			return(retTable);
		}

		/// <summary>
		/// The button has two roles. While the task is unfinished, it asks the worker to stop and
		/// disables the button. When the task is complete, or no task has that ID, it redirects to
		/// doneCancelURL if IsLocalUrl accepts it, and otherwise does nothing.
		/// </summary>
		protected void Stop_Task(Object sender, EventArgs e)
		{
			if (Request.QueryString["taskID"] != null && Request.QueryString["taskID"].Length > 0)
			{
				// Convert.ToInt32 throws on a non-numeric taskID, so a malformed query string ends
				// the request here.
				TaskID = Convert.ToInt32(Request.QueryString["taskID"]);
			}
			CWWLib.AsyncTaskInfo stopInfo = GS.asyncWorkerObject.GetTaskInfo(TaskID);
			if (stopInfo != null && stopInfo.TaskComplete == false)
			{
				GS.asyncWorkerObject.StopAsyncTask(TaskID);
				btnStopTask.Text = getString("SDE_STOPPING");
				btnStopTask.Enabled = false;
			}
			else
			{
				if (Request.QueryString["doneCancelURL"] != null && IsLocalUrl(Request.QueryString["doneCancelURL"]))
				{
					//CR 4.2 - EIP - Async Progress does not maintain Item Selection
                    //CR 5.0 - Initial CWW - Commented this check for CWW because we need selected item value on Device Status page(Export page)
					if (!GS.CWWPro)
					{
						// The suffix is appended as plain text, so doneCancelURL is expected to
						// already carry a query string. This branch runs only when GS.CWWPro is
						// false.
						Response.Redirect(Request.QueryString["doneCancelURL"] + "&reloadLeft=true");
					}
					else
                    {
                        Response.Redirect(Request.QueryString["doneCancelURL"]);
                    }
				}
			}
		}

		/// <summary>
		/// Accepts a redirect target only if it has no control characters and does not begin with
		/// "//", "/\" or "\". It must also be either an absolute http or https URL whose host
		/// matches the current request's host, or a relative one that passes the colon test below.
		/// </summary>
		private bool IsLocalUrl(string url)
		{
			foreach (char c in url)
			{
				if (Char.IsControl(c))
				{
					return false;
				}
			}
			string trimmed = url.Trim();
			if (trimmed.StartsWith("//") || trimmed.StartsWith("/\\") || trimmed.StartsWith("\\"))
			{
				return false;
			}
			Uri absolute;
			if (Uri.TryCreate(trimmed, UriKind.Absolute, out absolute))
			{
				return (absolute.Scheme == Uri.UriSchemeHttp || absolute.Scheme == Uri.UriSchemeHttps)
					&& String.Equals(absolute.Host, Request.Url.Host, StringComparison.OrdinalIgnoreCase);
			}
			// Because && binds tighter than ||, this is true when there is no colon at all, or
			// when a '/', '?' or '#' exists and the first colon comes after the first of them. For
			// example, "Status.aspx?a=b:c" has its colon at 15, after the '?' at 11, so it passes;
			// "Done.aspx" has no colon and passes.
			return trimmed.IndexOf(':') < 0 || trimmed.IndexOf(':') > trimmed.IndexOfAny(new char[] { '/', '?', '#' }) && trimmed.IndexOfAny(new char[] { '/', '?', '#' }) >= 0;
		}

		private void Setup_Page()
		{
			// All display state is rebuilt from the worker on every request, because the refresh
			// tag reloads the whole page each time.
			int curIndex = 0;
			if (TitleEnum != null && TitleEnum.Length > 0)
			{
				headMain.Text = getString(TitleEnum);
			}
			currentTotalLabel.Text = getString("SDE_CURRENT") + " / " + getString("SDE_TOTAL1");
			if (m_showStopButton)
			{
				bcStop.Visible = true;
			}
			else
			{
				bcStop.Visible = false;
			}

			// Without a taskID, or when the worker has no such task, the labels keep their markup
			// defaults and no refresh tag is produced, so the self-reloading stops.
			if (Request.QueryString["taskID"] != null && Request.QueryString["taskID"].Length > 0)
			{
				TaskID = Convert.ToInt32(Request.QueryString["taskID"]);
				CWWLib.AsyncTaskInfo atInfo = GS.asyncWorkerObject.GetTaskInfo(TaskID);

				if (atInfo != null)
				{
					curIndex = atInfo.PercentComplete;
                        
                    curTaskStartLabel.Text = atInfo.TaskStart.ToString();

                    if (atInfo.TaskStatus.Length > 0)
                    {
                        taskStatusRow.Visible = true;
                        taskStatusLabel.Text = atInfo.TaskStatus;
                    }

                    // Device counts appear only when the task reports a positive total, e.g. "3 /
                    // 10".
                    if (atInfo.TotalDevices > 0)
                    {
                        currentDevicesCompleteRow.Visible = true;
                        slCurTotalValues.Text = atInfo.CurrentDevicesComplete + " / " + atInfo.TotalDevices;
                    }

                    // Stop button stuff
                    if (atInfo.TaskComplete == false)
                    {
                        // If a stop was requested (ContinueRunning is false) but the task has not
                        // finished yet, the button stays disabled with the stopping text on every
                        // refresh.
                        if (atInfo.ContinueRunning)
                        {
                            btnStopTask.Text = getString("SDE_STOP");
                        }
                        else
                        {
                            btnStopTask.Text = getString("SDE_STOPPING");
                            btnStopTask.Enabled = false;
                        }													

                        // The worker's percentage is clamped to 0..100 before display: -5 shows 0,
                        // 130 shows 100 and 42 shows 42.
                        if (curIndex < 0)
                        {
                            barProgress.PercentComplete = 0;
                        }
                        else if (curIndex > 100)
                        {
                            barProgress.PercentComplete = 100;
                        }
                        else
                        {
                            barProgress.PercentComplete = curIndex;
                        }
															
                        // Request.Url.PathAndQuery keeps taskID and the other query values, so
                        // each refresh reloads the same task with the same options.
                        m_metaContent = "<" + "META HTTP-EQUIV=\"REFRESH\" CONTENT=\"" + RefreshRate + ";URL=" + Request.Url.PathAndQuery + "\">";                        
                    }
                    else
                    {
                        // Completion forces the bar to 100 whatever percentage was reported. The
                        // button is relabelled Back, and clicking it makes Stop_Task take its
                        // redirect branch.
                        barProgress.PercentComplete = 100;
                        btnStopTask.Text = getString("SDE_BACK");
                        if (m_showBackButton)
                        {
                            bcStop.Visible = true;
                        }
                        else
                        {
                            bcStop.Visible = false;
                        }
                        taskEndDateRow.Visible = true;
                        curTaskEndLabel.Text = atInfo.TaskEnd.ToString();

                        m_metaContent = "";
                    } // if (atInfo.TaskComplete == false)
				}

			}

			// Debug stuff
			if (Request.QueryString["debug"] != null && Request.QueryString["debug"].Length > 0)
			{
				// Any non-empty debug value lists every task the worker knows, not just the one
				// named by taskID.
				DataSet ds = new DataSet();
				DataTable dt = createDebugTable();
				CWWLib.AsyncWorkerObject tempWorker = GS.asyncWorkerObject;

				int totalTasks = tempWorker.GetNumTasks();
				for (int i = 0; i < totalTasks; i++)
				{
					DataRow newRow = dt.NewRow();
					int curTaskID = tempWorker.GetTaskID(i);
					CWWLib.AsyncTaskInfo atInfo = tempWorker.GetTaskInfo(curTaskID);
					newRow["TaskID"] = curTaskID.ToString();
					newRow["TaskName"] = atInfo.TaskName;
					newRow["PctComplete"] = atInfo.PercentComplete.ToString();
					newRow["TaskStart"] = atInfo.TaskStart.ToString();
					// DateTime.MinValue marks a task with no end time yet, shown as an empty cell.
					if (atInfo.TaskEnd == DateTime.MinValue)
					{
						newRow["TaskEnd"] = "";
					}
					else
					{
						newRow["TaskEnd"] = atInfo.TaskEnd.ToString();
					}
					newRow["TaskStatus"] = atInfo.TaskStatus;
					newRow["ContinueRunning"] = atInfo.ContinueRunning.ToString();
					newRow["TaskComplete"] = atInfo.TaskComplete.ToString();
					newRow["DebugInfo"] = atInfo.DebugInfo;
					newRow["LangID"] = atInfo.LangID;
					dt.Rows.Add(newRow);
				}
				
				ds.Tables.Add(dt);
				// Only the grid's source is set here; the Page.DataBind call in Page_Load does the
				// actual binding.
				tblTask.DataSource = ds;
				debugTableRow.Visible = true;
			}
		}

		protected void Page_Init(Object sender, EventArgs e)		
		{		
			InitializeComponent();
		}

		#region Web Form Designer generated code
		private void InitializeComponent()
		{

		}
		#endregion
		/// <summary>
		/// Setup_Page must run before DataBind so that the values it sets, such as tblTask's data
		/// source, are in place when binding happens.
		/// </summary>
		protected void Page_Load(object sender, EventArgs e)
		{
			Setup_Page();

			this.Page.DataBind();
		}
	}
	#endregion
}
