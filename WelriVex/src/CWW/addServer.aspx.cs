using System;
using System.Data;
using System.Threading;
using Obrefen.CWW.CWWLib;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Collections;
using System.Web.UI.WebControls;
using System.Web;
using Obrefen.CWW;
using Obrefen.CWW.Discovery;

namespace Obrefen.CWW
{
    public class addServer : CWWBasePage
    {
        #region Fields

        protected MasterPageTitleMainFrame MasterPage;
        protected System.Web.UI.ScriptManager scriptManager;
        protected System.Web.UI.WebControls.ValidationSummary ValidationSummary;
        protected Obrefen.CWW.addServerBox addServerBox;
        protected System.Web.UI.HtmlControls.HtmlInputSubmit submitButton;
        protected System.Web.UI.HtmlControls.HtmlInputHidden taskResults;
        protected System.Web.UI.HtmlControls.HtmlInputHidden taskId;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledButton btnBack;
        #endregion

        #region Constructors

        // constructor
        public addServer()
        {
			// Inside a Page, this.Page is the page itself, so Page_Init runs during this page's
			// Init.
			this.Page.Init += new EventHandler(this.Page_Init);
		}

		#endregion

		#region Properties

        public int TaskId
        {
            // Throws FormatException when the hidden field is empty or not a number. Set it, even
            // to 0, before anything reads it.
            get { return int.Parse(taskId.Value); }
            set { taskId.Value = value.ToString(); }
        }

        #endregion

		#region Event Handlers
        protected void btnBack_Click(object sender, EventArgs e)
        {
            int mostRecentlyViewedDirectoryID = 0;
            int mostRecentlyViewedServerID = 0;

            mostRecentlyViewedDirectoryID = (new DomainsDB(GS.Dsn)).getFirstDirectoryIDByOrderedDirectoryName();
            mostRecentlyViewedServerID = (new ComputersDB(GS.Dsn)).getFirstServerIDByOrderedServerName();

            // Each lookup returns 0 when there is nothing to show. When both a directory and a
            // server exist, the server page wins.
            if (mostRecentlyViewedDirectoryID == 0 && mostRecentlyViewedServerID == 0)
            {
                Response.Redirect("noServersOrDirectories.aspx?" + Request.QueryString.ToString());
            }
            else if (mostRecentlyViewedDirectoryID == 0 && mostRecentlyViewedServerID != 0)
            {
                Response.Redirect("displayServer.aspx?reloadLeft=true&serverID=" + mostRecentlyViewedServerID);
            }
            else if (mostRecentlyViewedDirectoryID != 0 && mostRecentlyViewedServerID == 0)
            {
                Response.Redirect("displayDirectory.aspx?reloadLeft=true&DirectoryID=" + mostRecentlyViewedDirectoryID);
            }
            else if (mostRecentlyViewedDirectoryID != 0 && mostRecentlyViewedServerID != 0)
            {
                // give preference to displaying Servers over Directories
                Response.Redirect("displayServer.aspx?reloadLeft=true&serverID=" + mostRecentlyViewedServerID);
            }
        }

        protected override void OnInit(System.EventArgs e)
        {
            base.OnInit(e);
        }

        protected override void LoadViewState(object savedState)
        {
            base.LoadViewState(savedState);
        }        

        protected void Page_Load(object sender, EventArgs e)
        {
            // initialize sdi
            IDiscovery discovery = CxrxDiscovery.GetCxrxDiscovery(false);
            checkDiscoveryService(ref discovery);
  
            // Read the posted value straight from the form so the selection survives the postback
            // even when the list box's own state has not restored it yet.
            if (this.Page.IsPostBack)
            {
                if (this.addServerBox?.SelectedComputersListbox?.SelectedValue != null)
                {
                    this.addServerBox.SelectedComputersListbox.SelectedValue = Request.Form[addServerBox.SelectedComputersListbox.UniqueID];
                }
            }
            else
            {
                Setup_Page();
            }

            // A running add or discovery task takes precedence over any finished result. The box
            // stays disabled and the "in progress" text is shown until neither task name is
            // active.
            if (GS.asyncWorkerObject.instanceAlreadyRunning("AddManagedPrintServerTask"))
                DisplayStatus(genErrorText(getString("SDE_SERVER_ADDED_CURRENTLY"), IconType.Warning), false, true);
            else if (GS.asyncWorkerObject.instanceAlreadyRunning("DiscoverComputersInDomainTask"))
                DisplayStatus(genErrorText(getString("SDE_FINDING_COMPUTERS_DOMAIN"), IconType.Warning), false, true);
            else
            {
                // The client script copies the finished task's TaskResults into this hidden field
                // just before it resubmits. A value other than "Finished" is used as a string key
                // for the completion message, and the managed list is reloaded because an add may
                // have changed it.
                if ((!string.IsNullOrEmpty(taskResults.Value)) && (taskResults.Value != "Finished"))
                {
                    // Task finished - display status (this also enables Bound Box)
                    DisplayStatus(genErrorText(getString(taskResults.Value), IconType.Checkmark), true, false);

                    // Reset available computers list
                    LoadSelectedComputersListBox();
                }
                else
                {
                    DisplayStatus(string.Empty, true, false);
                    addServerBox.LoadAvailableComputersListBox();
                }
            }

            // Register for addServerBox events
            this.addServerBox.AddServer += addServerBox_AddServer;
            // Handlers are attached on every request, postbacks included. Control events are
            // raised after Page_Load, so attaching them here is early enough for the click being
            // processed.
            this.addServerBox.DeleteServer += addServerBox_DeleteServer;
            this.addServerBox.ShowComputers += addServerBox_ShowComputers;
            // Cleared after use so a later ordinary postback does not show the same completion
            // message again.
            taskResults.Value = "";
            ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "addServer_GetClientJavascript", GetClientJavascript_GetStatus(), true);
        }
        #endregion

        #region Private Methods        
        private bool addServerBox_ShowComputers(string domainName, CustomValidator validator)
        {
            // Task not yet started, so set flag to start it
            TaskId = 0;
            taskResults.Value = "";
            try
            {
                AsyncWorkerObject awo = GS.asyncWorkerObject;
                // The task name here is the same one Page_Load checks to decide whether discovery
                // is still running.
                AsyncTaskInfo ati = new AsyncTaskInfo("DiscoverComputersInDomainTask", LangID, "", true);
                Object[] paramObjs = { domainName, LangObject, GS };

                // Setup task parameters
                // Start the background task that does the work
                int taskID = 0;
                // The worker is given this page instance and the method name "DiscoverDomain".
                // paramObjs supplies its first three arguments in order (domain, language object,
                // settings), so keep this array and that signature in step.
                AsyncWorkerObject.TaskStatus ts = awo.StartNewAsyncTask(this, "Obrefen.CWW", "addServer", "DiscoverDomain", ati, ref taskID, paramObjs);
                this.TaskId = taskID;
                // The task counts as started only when the worker reports it was not already
                // running and a positive id came back. Any other outcome falls through to the
                // error display below, without an exception.
                if (ts == AsyncWorkerObject.TaskStatus.NotInProgress && this.TaskId > 0)
                {
                    DisplayStatus(genErrorText(getString("SDE_FINDING_COMPUTERS_DOMAIN"), IconType.Warning), false, true);

                    // Setup timer to check status of background task, display results on completion
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "StartCheckingTaskStatus", "CheckTaskStatus()", true);
                    
                    // Leave status validator in an else-IsValid state until task completes - Prevents disabling of BoundBox.
                    return true;
                }
            }
            catch (ArgumentNullException ane)
            {
                ErrorLog.getInstance().logError(ane.Message);
            }
            catch (ArgumentOutOfRangeException aoore)
            {
                ErrorLog.getInstance().logError(aoore.Message);
            }
            catch (ArgumentException ae)
            {
                ErrorLog.getInstance().logError(ae.Message);
            }
            catch (FormatException fe)
            {
                ErrorLog.getInstance().logError(fe.Message);
            }
            catch (MissingMethodException mme)
            {
                ErrorLog.getInstance().logError(mme.Message);
            }
            catch (BadImageFormatException bife)
            {
                ErrorLog.getInstance().logError(bife.Message);
            }
            catch (System.IO.FileNotFoundException fnfe)
            {
                ErrorLog.getInstance().logError(fnfe.Message);
            }
            catch (System.IO.FileLoadException fle)
            {
                ErrorLog.getInstance().logError(fle.Message);
            }
            catch (IndexOutOfRangeException ioore)
            {
                ErrorLog.getInstance().logError(ioore.Message);
            }
            catch (System.Threading.AbandonedMutexException e)
            {
                Obrefen.CWW.CWWLib.ErrorLog.getInstance().logError(e.Message);
            }
            catch (System.Threading.BarrierPostPhaseException e)
            {
                Obrefen.CWW.CWWLib.ErrorLog.getInstance().logError(e.Message);
            }
            catch (System.Threading.LockRecursionException e)
            {
                Obrefen.CWW.CWWLib.ErrorLog.getInstance().logError(e.Message);
            }
            catch (System.Threading.SemaphoreFullException e)
            {
                Obrefen.CWW.CWWLib.ErrorLog.getInstance().logError(e.Message);
            }
            catch (System.Threading.SynchronizationLockException e)
            {
                Obrefen.CWW.CWWLib.ErrorLog.getInstance().logError(e.Message);
            }
            catch (System.Threading.ThreadAbortException e)
            {
                Obrefen.CWW.CWWLib.ErrorLog.getInstance().logError(e.Message);
            }
            catch (System.Threading.ThreadInterruptedException e)
            {
                Obrefen.CWW.CWWLib.ErrorLog.getInstance().logError(e.Message);
            }
            catch (System.Threading.ThreadStartException e)
            {
                Obrefen.CWW.CWWLib.ErrorLog.getInstance().logError(e.Message);
            }
            catch (System.Threading.ThreadStateException e)
            {
                Obrefen.CWW.CWWLib.ErrorLog.getInstance().logError(e.Message);
            }

            // Error occurred...
            DisplayStatus(string.Empty, true, false);
            // Reached both after a caught exception and when the task did not start. The validator
            // is marked invalid so the summary shows the message.
            validator.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_CANNOT_PERFORM_ACTION"), IconType.Checkmark);
            validator.IsValid = false;
            return false;
        }

        #region PopulateTable

        // Setup_Page - load the list of managed computers
        protected void Setup_Page()
        {
            LoadSelectedComputersListBox();
        }

        #endregion

        private void DisplayStatus(string message, bool boundBoxEnabled, bool taskInProgress)
        {
            // Null is turned into an empty string so the box always receives text.
            addServerBox.DisplayMessage = message ?? "";
            // The bound box control may be absent; only the message and the progress flag are set
            // then.
            if (addServerBox.BoundBoxControl != null)
            {
                addServerBox.BoundBoxControl.Enabled = boundBoxEnabled;
            }
            addServerBox.DisplayTaskInProgress = taskInProgress;
        }

        protected void Page_Init(object sender, System.EventArgs e)
        {
			InitializeComponent();
		}


		protected bool addServerBox_AddServer(string strEntry, CustomValidator validator)
		{
            TaskId = 0;
            taskResults.Value = "";

            try
            {
                AsyncWorkerObject awo = GS.asyncWorkerObject;
                // The task name here is the same one Page_Load checks for an add in progress.
                AsyncTaskInfo ati = new AsyncTaskInfo("AddManagedPrintServerTask", LangID, "", true);
                // The array is passed unchanged as the argument list for the named method. Its
                // order (entry, settings, language object) differs from the discovery task's.
                Object[] paramObjs = { strEntry, GS, LangObject };

                // Setup task parameters
                // Start the background task that does the work
                int taskID = 0;
                // Unlike the discovery call, no page instance is passed here. The target is named
                // by assembly, type and method.
                AsyncWorkerObject.TaskStatus ts = awo.StartNewAsyncTask("Obrefen.CWW.CWWLib", "Computers", "addManagedServerByIPorNameAsync", ati, ref taskID, paramObjs);
                this.TaskId = taskID;
                if (ts == AsyncWorkerObject.TaskStatus.NotInProgress && this.TaskId > 0)
                {
                    DisplayStatus(genErrorText(getString("SDE_SERVER_ADDED_CURRENTLY"), IconType.Warning), false, true);

                    // Setup timer to check status of background task, display results on completion
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "StartCheckingTaskStatus", "CheckTaskStatus()", true);

                    // Leave status validator in an else-IsValid state until task completes - Prevents disabling of BoundBox.
                    return true;
                }
            }
            catch (ArgumentNullException ane)
            {
                Obrefen.CWW.CWWLib.ErrorLog.getInstance().logError(ane.Message);
            }
            catch (ArgumentException ae)
            {
                Obrefen.CWW.CWWLib.ErrorLog.getInstance().logError(ae.Message);
            }
            catch (MissingMethodException mme)
            {
                Obrefen.CWW.CWWLib.ErrorLog.getInstance().logError(mme.Message);
            }
            catch (System.IO.FileNotFoundException fnfe)
            {
                Obrefen.CWW.CWWLib.ErrorLog.getInstance().logError(fnfe.Message);
            }
            catch (System.IO.FileLoadException fle)
            {
                Obrefen.CWW.CWWLib.ErrorLog.getInstance().logError(fle.Message);
            }
            catch (System.FormatException e)
            {
                Obrefen.CWW.CWWLib.ErrorLog.getInstance().logError(e.Message);
            }
            catch (System.Threading.AbandonedMutexException e)
            {
                Obrefen.CWW.CWWLib.ErrorLog.getInstance().logError(e.Message);
            }
            catch (System.Threading.BarrierPostPhaseException e)
            {
                Obrefen.CWW.CWWLib.ErrorLog.getInstance().logError(e.Message);
            }
            catch (System.Threading.LockRecursionException e)
            {
                Obrefen.CWW.CWWLib.ErrorLog.getInstance().logError(e.Message);
            }
            catch (System.Threading.SemaphoreFullException e)
            {
                Obrefen.CWW.CWWLib.ErrorLog.getInstance().logError(e.Message);
            }
            catch (System.Threading.SynchronizationLockException e)
            {
                Obrefen.CWW.CWWLib.ErrorLog.getInstance().logError(e.Message);
            }
            catch (System.Threading.ThreadAbortException e)
            {
                Obrefen.CWW.CWWLib.ErrorLog.getInstance().logError(e.Message);
            }
            catch (System.Threading.ThreadInterruptedException e)
            {
                Obrefen.CWW.CWWLib.ErrorLog.getInstance().logError(e.Message);
            }
            catch (System.Threading.ThreadStartException e)
            {
                Obrefen.CWW.CWWLib.ErrorLog.getInstance().logError(e.Message);
            }
            catch (System.Threading.ThreadStateException e)
            {
                Obrefen.CWW.CWWLib.ErrorLog.getInstance().logError(e.Message);
            }
            catch (System.Threading.WaitHandleCannotBeOpenedException e)
            {
                Obrefen.CWW.CWWLib.ErrorLog.getInstance().logError(e.Message);
            }

            // Error occurred...
            DisplayStatus(string.Empty, true, false);
            validator.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_CANNOT_PERFORM_ACTION"), IconType.Checkmark);
            validator.IsValid = false;
            return false;
        }

        protected string BuildRedirectURL(bool blAdd, string strDelServerID)
        {
            string redirectUrl;
            
            if (blAdd)
            {
                // A server id of 0 is always sent. The page being deleted is carried separately in
                // delServerID, e.g. id 7 gives
                // "~/Devices/Computers/deleteServer.aspx?serverID=0&delServerID=7".
                redirectUrl = "~/Devices/Queues/addServerProgress.aspx?serverID=0";
            }
            else
            {
                redirectUrl = "~/Devices/Computers/deleteServer.aspx?serverID=0&delServerID=" + strDelServerID;
            }

            // Added only for a non-empty domain, e.g. "&D=CORP" when the domain CORP is selected.
            if (addServerBox.SelectedDomain != null && addServerBox.SelectedDomain.Length > 0)
            {
                // append the domain name on to the URL since this is an AD entry
                redirectUrl += "&D=" + addServerBox.SelectedDomain;
            }

            // Resolve the application-relative URL to one usable by the client
            return this.Page.ResolveUrl(redirectUrl);
        } 

		protected bool addServerBox_DeleteServer(int serverID)
		{
            string destUrl = BuildRedirectURL(false, serverID.ToString());

            // Jump to the delete server page
            Response.Redirect(destUrl);                
            return true;
        }

		protected void LoadSelectedComputersListBox()
		{
			int i;

			// Define variables that describe the current method and process
			// to be used for logging purposes
			string moduleName = "\naddServer.aspx.cs: Setup_page() ";

			// Create collection object to store available computer list items
			System.Web.UI.WebControls.ListItemCollection resultsCollection = new System.Web.UI.WebControls.ListItemCollection();

            // For sorting
            SortedList computersSortList = new SortedList();
			string entry;
			string itemValue;
			string computerIpAddr;
			int computersId;
			string computersName;

            // The reader is disposed in the finally block below, including when reading a row
            // throws.
            IDataReader drCWSet = (new ComputersDB(GS.Dsn)).getAllMmanagedComputers();
			try
			{
                while (drCWSet.Read())
				{
					computersName = getDBStringEmpty(drCWSet, "c_Name");
					computerIpAddr = getDBStringEmpty(drCWSet, "c_IPAddress");
					computersId = getDBInt32(drCWSet, "c_ComputersID");

					entry = Server.HtmlEncode(computersName);
					if (computerIpAddr.Length != 0)
						entry += " (" + computerIpAddr + ")";

					// Add drop-box element
					itemValue = computersId.ToString();

					try
					{
						// The SortedList is keyed by display text, which sorts the list box by
						// that text. A second row with the same name and address throws
						// ArgumentException and is skipped, so the first row read wins.
						computersSortList.Add(entry, itemValue);
					}
					catch (System.ArgumentNullException ext)
					{
						Logger.logWarning(moduleName + " Duplicate computer/ip address: " + entry + " " + itemValue + " " + ext.ToString());
					}
					catch (System.ArgumentException exa)
					{
						Logger.logWarning(moduleName + " Duplicate computer/ip address: " + entry + " " + itemValue + " " + exa.ToString());
					}
					catch (System.NotSupportedException exn)
					{
						Logger.logWarning(moduleName + " Duplicate computer/ip address: " + entry + " " + itemValue + " " + exn.ToString());
					}
					catch (System.OutOfMemoryException exo)
					{
						Logger.logWarning(moduleName + " Duplicate computer/ip address: " + entry + " " + itemValue + " " + exo.ToString());
					}
					catch (System.InvalidOperationException exi)
					{
						Logger.logWarning(moduleName + " Duplicate computer/ip address: " + entry + " " + itemValue + " " + exi.ToString());
					}

				}	// while ( drCWSet.Read())
            }
            finally
            {
                if (drCWSet != null)
                {
                    drCWSet.Dispose();
                }                
            }

			// Go through sorted computer list and add the items to the controls list box
			for (i = 0; i < computersSortList.Count; i++)
			{
				// The index order of the SortedList is key order, so the items are added already
				// sorted.
				entry = (string)computersSortList.GetKey(i);
				itemValue = (string)computersSortList.GetByIndex(i);

				resultsCollection.Add(new System.Web.UI.WebControls.ListItem(entry,itemValue));
			}
			
			//Updates the available computers list box with the selected computers
            addServerBox.SelectedComputers = resultsCollection;
        }

        /// <summary>
        /// This runs on the worker thread, not in the request. It touches only its arguments and
        /// the worker, never page controls. Results are cleared before the status is set and filled
        /// only after discovery returns, so a poll in between sees no result.
        /// </summary>
        public void DiscoverDomain(string domain, LanguageDictionary LangObject, GlobalSettings GS, int taskID, AsyncWorkerObject awo)
        {
            String LangID = awo.GetTaskInfo(taskID).LangID;
            awo.UpdateTaskResults(taskID, "");
            awo.UpdateTaskStatus(taskID, LangObject.getString(LangID, "SDE_COMPUTERS_DOMAIN"));
            Common.getDiscovery().GetComputerNamesInThisDomainFromDbAndTheNetwork(domain);
            awo.UpdateTaskResults(taskID, "Finished");
            // Status is cleared last, after the results are in place.
            awo.UpdateTaskStatus(taskID, "");
        }

        private string GetClientJavascript_GetStatus()
        {
            // Polls every 2000 ms. A null taskInfo counts as complete, and so does a failed
            // service call. Every one of these outcomes clicks the submit button, so Page_Load
            // runs again and shows the outcome.
            return @"function CheckTaskStatus() {
		            Obrefen.CWW.ClientWebService.GetAsyncTaskStatus($get('" + taskId.ClientID + @"').value, CheckTaskStatusCallback, CheckTaskStatusFailedCallback);
		        }	
		        function CheckTaskStatusCallback(taskInfo) {
		            // Is the task complete (null also indicates completed)?
                    // If so, do partial post-back to update UI, else check again in 2 seconds
                    if ((taskInfo == null) || taskInfo.TaskComplete) {
                        if (taskInfo != null) $get('" + taskResults.ClientID + @"').value = taskInfo.TaskResults;
		                ReSubmit();
                    }
		            else {
                        setTimeout(""CheckTaskStatus()"", 2000);
                    }
		        }
                function CheckTaskStatusFailedCallback(){ ReSubmit(); }
                function ReSubmit(){ $get('" + submitButton.ClientID + @"').click(); }";
        }

		#endregion

		#region Misc	

		//---------------------------------------------
		// Additional code - Generated by Web Matrix.
		//---------------------------------------------
		private void InitializeComponent() 
		{
		}
		#endregion
		
    }
}
