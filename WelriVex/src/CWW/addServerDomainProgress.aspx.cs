using System;
using System.ComponentModel;
using System.Text;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using Obrefen.CWW.CWWLib;
using MimeZo.SecurityProvider;
using Obrefen.Gardetra.WidgetsServerControls;
using Common = Obrefen.CWW.CWWLib.Common;
using SecurityCommon = MimeZo.SecurityProvider.SecurityCommon;

namespace Obrefen.CWW
{
	/**
	 * Handle the discovery of computers in a particular domain
	 */
	public class addServerDomainProgress : CWWBasePage
	{

		protected MasterPageTabSwitcher MasterPage;
		protected AsyncProgress asyncProgress;

		// Instance variables
		private int m_taskID;
		private string m_domain;


		protected void Page_Load(object sender, EventArgs e)
		{
			// The escaped domain is passed to discovery. The raw value is what returnToCaller
			// sends back as D.
			m_domain = SecurityCommon.Escape(Request.QueryString["D"]);
			if (Request.QueryString["taskID"] != null)
			{
				// A taskID that is not numeric throws here. When taskID is absent it stays 0,
				// which means no task has started yet.
				m_taskID = int.Parse(SecurityCommon.Escape(Request.QueryString["taskID"]));
			}

			if (m_taskID == 0)
			{
				StartDomainDiscovery();
			}
			else
			{
				AsyncTaskInfo taskInfo = GS.asyncWorkerObject.GetTaskInfo(m_taskID);
				if (taskInfo.TaskComplete)
				{	// This thread is all done return back indicating error or not
					returnToCaller(taskInfo.TaskResults.ToString());
				}
				else
				{	// Pulse the task info
					// There is no real progress measure, so each refresh adds 5 to show activity.
					taskInfo.PercentComplete += 5;
				}
			}
			this.Page.PreRender += new System.EventHandler(Page_PreRender);
		}

		private void returnToCaller( string strErrorEnumString )
		{
			// Set up the url to return back to the caller
			StringBuilder returnURL = new StringBuilder();
			string URL = Request.QueryString["returnURL"];
			// Only relative URLs from returnURL are followed, so the redirect cannot leave the
			// site. Any other value falls back to the add server page.
			if (!IsLocalUrl(URL))
			{
				URL = Page.ResolveUrl("~/Devices/Queues/addServer.aspx?serverID=0");
			}

			// Old D and err values are removed before fresh ones are appended, so repeated round
			// trips do not stack parameters.
			URL = this.RemoveQueryStringFromURL(URL, "D");
			URL = this.RemoveQueryStringFromURL(URL, "err");

			returnURL.Append(URL);
			
			// SDE_FINISHED is the result text for success. Any other non-empty result is passed
			// back as an error key.
			if (strErrorEnumString.Length > 0 && strErrorEnumString != LangObject.getString(LangID, "SDE_FINISHED"))
			{
				// This starts with '&', which assumes URL already has a query string. The fallback
				// URL does.
				returnURL.AppendFormat("&err={0}", strErrorEnumString);
			}

            string domainName = Request.QueryString["D"];
            if (domainName != null && domainName.Length > 0)
            {
                returnURL.AppendFormat("&D={0}", domainName);
            }

				Response.Redirect(returnURL.ToString());
		}

		/// <summary>
		/// A URL counts as local only if it cannot be parsed as absolute and does not start with
		/// whitespace, a backslash, "//" or "/\". Browsers treat those forms as a different host.
		/// </summary>
		private static bool IsLocalUrl(string url)
		{
			if (string.IsNullOrEmpty(url) || char.IsWhiteSpace(url[0]) || url[0] == '\\')
				return false;
			foreach (char c in url)
			{
				if (char.IsControl(c))
					return false;
			}
			if (url.Length > 1 && url[0] == '/' && (url[1] == '/' || url[1] == '\\'))
				return false;
			Uri parsed;
			return !Uri.TryCreate(url, UriKind.Absolute, out parsed);
		}

		/// <summary>
		/// Removes the first "name=value" pair from url. When an "&amp;name=" form exists, its
		/// leading '&amp;' is removed too, so "a=1&amp;D=x&amp;b=2" becomes "a=1&amp;b=2". Only a
		/// name at the start, after '?' or after '&amp;' is matched.
		/// </summary>
		private string RemoveQueryStringFromURL( string url, string queryToRemove)
		{
			int index = url.IndexOf("?" + queryToRemove + "=");
			if (index != -1)
			{
				index++;
			}
			else if (url.StartsWith(queryToRemove + "="))
			{
				index = 0;
			}
			if (url.IndexOf("&" + queryToRemove + "=") > 0)
			{	// If there is an index found then point to the & in &query
				index = url.IndexOf("&" + queryToRemove + "=");
			}
			if (index == -1)
			{
				return url;
			}
			// Start the removal search from the index of the query string
			int endIndex = url.Length;
			if (url.IndexOf("&", index) > index)
			{
				endIndex = url.IndexOf("&", index);			
			}
			return url.Remove(index, endIndex - index);
		}

		/**
		 * Start the async worker thread to find computers in a domain on the network
		 * 
		 */
		private void StartDomainDiscovery()
		{
			// Note: Must be in this format for our async model:
			// namespace.classname.methodname
			AsyncWorkerObject awo = GS.asyncWorkerObject;
			AsyncTaskInfo info = new AsyncTaskInfo( "Discover Domain", LangID, "", true );
			object[] parameters = new object[ 3 ];
			parameters[0] = m_domain;
			// The parameter order must match DiscoverDomain's leading arguments. The worker
			// appends taskID and awo.
			parameters[1] = LangObject;
			parameters[2] = GS;
			int taskID = 0;

			if (AsyncWorkerObject.TaskStatus.Success != awo.StartNewAsyncTask(this, "Obrefen.CWW", "addServerDomainProgress", "DiscoverDomain", info, ref taskID, parameters))
			{
				returnToCaller( "SDE_CANNOT_PERFORM_ACTION" );
				return;
			}
			// The task has started, reload the page with its task ID to poll for completion
			Response.Redirect(string.Format("{0}&taskID={1}", Request.RawUrl, taskID.ToString()));
		}

		/**
		 * Asynchronous function to discover computers in the domain
		 */
		public void DiscoverDomain(string domain, LanguageDictionary LangObject, GlobalSettings GS, int taskID, AsyncWorkerObject awo)
		{
			string langID = awo.GetTaskInfo( taskID ).LangID;

			// Results start empty and are set to SDE_FINISHED at the end. An exception in
			// discovery leaves them unset.
			awo.UpdateTaskResults(taskID, "");
			awo.UpdateTaskStatus(taskID,LangObject.getString( langID, "SDE_COMPUTERS_DOMAIN") );

			// Jump into the discovery class
			var thisDiscovery = Common.getDiscovery();
			thisDiscovery.GetComputerNamesInThisDomainFromDbAndTheNetwork( domain );

			// Closeout the async task
			awo.UpdateTaskResults(taskID, LangObject.getString( langID, "SDE_FINISHED") );
			awo.UpdateTaskStatus(taskID, "");

			return;

		}

		protected void Page_PreRender(object sender, System.EventArgs e)
		{
			// Pass the table tags down
			this.MasterPage.MetaContent = asyncProgress.MetaContent;
		}

		/**
		 * Required method for Designer support
		 */
		override protected void OnInit(EventArgs e)
		{
			InitializeComponent();
			base.OnInit(e);
		}
		
		/**
		* Required method for Designer support
		 */
		private void InitializeComponent()
		{

		}
	}
}
