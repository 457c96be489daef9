using System;
using System.ComponentModel;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Obrefen.CWW.CWWLib;

namespace Obrefen.CWW
{
	/// <summary>
	/// Summary description for discoveryResults.
	/// </summary>
	public class discoveryResults : CWWBasePage
	{
        protected MasterPageAdmin MasterPage;


        #region Controls



		protected uc_discovery_stats uc_discovery_stats1;
		protected TableControl tableControl1;

		#endregion

		#region Page Variables
		private NamedDiscMethod m_namedMethod = null;
		#endregion

		#region Event Handlers
		protected void Page_Load(object sender, System.EventArgs e)
		{
			int cols = 0;


			uc_discovery_stats1.NamedMethod = this.NamedMethod;
			// cols is passed by reference, so the stats control may change it; its value is not
			// read afterwards here.
			uc_discovery_stats1.SetNoteCounter(ref cols);


				
			tableControl1.Mode = GridModes.DISCOVERY_RESULTS;
            tableControl1.TableTitle = LangObject.getString(this.LangID, "SDE_PRINTERS_DISCOVERED");
            tableControl1.DiscoveryMethodPK = NamedMethod.MethodKey;

            string redir = Request.QueryString["redir"];
            // The redirect target is only used when it is a relative local path, and methodID is
            // appended to keep the return page on the same method.
            if (redir != null && IsLocalUrl(redir))
                this.MasterPage.ReturnURL = redir + "?methodID=" + Request.QueryString["methodID"];
            // The left menu highlight follows the return page: the advanced discovery page belongs
            // under EasyConfig.
            if (this.MasterPage.ReturnURL.EndsWith("discoveryAdv.aspx"))
                this.MasterPage.SelectedLeftItem = "EasyConfig";
            else
         	    this.MasterPage.SelectedLeftItem = "Discovery";


			if (!Page.IsPostBack)
			{
				this.MasterPage.MetaContent = GetTableAutoRefreshString();
                this.MasterPage.Title = String.Format("{0}: {1}", this.LangObject.getString(this.LangID, "SDE_DISCOVERY_RESULTS"), this.NamedMethod.Name);
			}



        }
		#endregion

        private static bool IsLocalUrl(string url)
        {
            string trimmed = url.Trim();
            if (trimmed.Length == 0)
                return false;
            if (trimmed.StartsWith("//") || trimmed.StartsWith("/\\") || trimmed.StartsWith("\\"))
                return false;
            int end = trimmed.IndexOfAny(new char[] { '?', '#' });
            string pathPart = end >= 0 ? trimmed.Substring(0, end) : trimmed;
            if (pathPart.IndexOf(':') >= 0)
                return false;
            Uri parsed;
            return Uri.TryCreate(trimmed, UriKind.Relative, out parsed);
        }

#region Properties
        /// <summary>
        /// Loaded lazily from methodID on first use and cached for the request; a missing methodID
        /// converts to 0.
        /// </summary>
        public NamedDiscMethod NamedMethod
        {
            get
            {
                if (this.m_namedMethod == null)
                {
                    this.m_namedMethod = new NamedDiscMethod(this.GS, Convert.ToInt32(Request.QueryString["methodID"]), this.LangID);
                }
                return m_namedMethod;
            }
            set { m_namedMethod = value; }
        }
#endregion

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
		///		Required method for Designer support - do not modify
		///		the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{    

		}
		#endregion
	}
}
