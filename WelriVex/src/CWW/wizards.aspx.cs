/*
 * Code-behind for the wizards landing page. On every request, postbacks included, Page_Load
 * data-binds the page and turns off response caching. It hides the cloning row when the
 * ConfigurationCloning feature is off, and shows the Android upgrade row only when
 * GS.gs_IsAndroidEnabled is set. wizardsLeftMenu applies the same two rules to its links.
 */
using System;
using System.Web;
using System.Web.UI.WebControls;
using Obrefen.CWW.CWWLib;

namespace Obrefen.CWW
{

	public class wizards : CWWBasePage
	{
		protected MasterPageTitleMainFrame MasterPage;
		protected TableRow trUpgradeAndroid;
		protected StyledDescLink Styleddesclink1;
		protected TableRow trClone;
		protected StyledDescLink Styleddesclink8;
		protected TableRow trClonePrinters;
		protected StyledDescLink Styleddesclink5;
		protected TableRow trFI;
		protected StyledDescLink StyledDescLink4;

		#region Constructor

		public wizards()
		{
			// Page_Init is attached in the constructor so that InitializeComponent runs during the
			// Init event.
			Page.Init += new System.EventHandler(this.Page_Init);
		}

		#endregion

		protected void Page_Load(object sender, System.EventArgs e)
		{
			Page.DataBind();
			Response.Cache.SetCacheability(HttpCacheability.NoCache);
			if (!Feature.IsFeatureEnabled(Feature.FeatureType.ConfigurationCloning, GS))
			{
				trClone.Visible = false;
			}
            trUpgradeAndroid.Visible = GS.gs_IsAndroidEnabled;
		}

		protected void Page_Init(System.Object sender, System.EventArgs e)
		{
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			InitializeComponent();
		}

		/// <summary>
		///      Required method for Designer support - do not modify
		///      the contents of this method with the code editor.
		///      for an example of how to do this see copyFile.aspx.cs
		/// </summary>
		private void InitializeComponent()
		{
		
		}
	}
}
