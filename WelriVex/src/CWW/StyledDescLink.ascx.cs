using System;
using System.ComponentModel;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Obrefen.Gardetra.WidgetsServerControls;
using Obrefen.CWW.CWWLib;

namespace Obrefen.CWW
{
	/// <summary>
	/// Shows a localized link with a localized description and banner, each indented by
	/// DescriptionLeftPadding pixels.
	/// </summary>
	public class StyledDescLink : CWWBaseControl
	{
		protected TableCell cellbannerText;
		protected Label lblbannerText;
		protected StyledButton btnLink;
		protected TableCell cellLinkContent;
		protected TableCell cellDesc;
		protected StyledLabel lblDesc;
		protected TableCell cellDescContent;

		protected string _strLinkTextEnum = "";
		protected string _strLinkToolTipEnum = "";
		protected string _strNavigateUrl = "";
		protected string _strDescEnum = "";
		/// <summary>
		/// Value in pixels; the default 21 gives padding-left of 21px.
		/// </summary>
		protected int _nDescLeftPadding = 21;
		/// <summary>
		/// Holds a language key, not literal text; it is passed through LangObject.getString like
		/// the other keys.
		/// </summary>
		protected string _strBanner = "";
		#region Public Properties
		public string LinkTextEnum
		{
			get { return _strLinkTextEnum; }
			set { _strLinkTextEnum = value; }
		}
		public string LinkToolTipEnum
		{
			get { return _strLinkToolTipEnum; }
			set { _strLinkToolTipEnum = value; }
		}
		public string NavigateUrl
		{
			get { return _strNavigateUrl; }
			set { _strNavigateUrl = value; }
		}
		public string DescriptionEnum
		{
			get { return _strDescEnum; }
			set { _strDescEnum = value; }
		}
		public int DescriptionLeftPadding
		{
			get { return _nDescLeftPadding; }
			set { _nDescLeftPadding = value; }
		}
		/// <summary>
		/// These cells are exposed so callers can add their own content next to the link and the
		/// description.
		/// </summary>
		public TableCell LinkContent { get { return cellLinkContent; } }
		public TableCell DescContent { get { return cellDescContent; } }
		public string BannerContent
		{
			get { return _strBanner; }
			set { _strBanner = value; }
		}
		#endregion //Public Properties
		#region Control Maintenance Code <<<DO NOT DELETE>>>
		/// <summary>
		/// Text is set at render time, so changes to the properties made late in the page life
		/// cycle still show up. View state is off for these children because their values are
		/// rebuilt on every render.
		/// </summary>
		protected override void RenderChildren(HtmlTextWriter writer)
		{
			btnLink.EnableViewState = false;
			cellDesc.EnableViewState = false;
			lblDesc.EnableViewState = false; ;
			lblbannerText.EnableViewState = false;
			btnLink.Text = LangObject.getString(LangID, _strLinkTextEnum);
			btnLink.ToolTip = LangObject.getString(LangID, _strLinkToolTipEnum);

			lblDesc.Text = LangObject.getString(LangID, _strDescEnum);
			lblbannerText.Text = LangObject.getString(LangID, _strBanner);
			btnLink.NavigateUrl = _strNavigateUrl;
			// All three cells get the same padding so the banner, the description and the extra
			// content line up.
			cellbannerText.Style["padding-left"] = _nDescLeftPadding.ToString() + "px";
			cellDesc.Style["padding-left"] = _nDescLeftPadding.ToString() + "px";
			cellDescContent.Style["padding-left"] = _nDescLeftPadding.ToString() + "px";
			base.RenderChildren(writer);
		}
		#endregion
		#region Page Load and Runtime Code
		protected void Page_Load(object sender, System.EventArgs e)
		{
		}
		#endregion //Page Load and Runtime Code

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
