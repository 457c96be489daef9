using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Obrefen.CWW.CWWLib;

namespace Obrefen.CWW
{
	/// <summary>
	/// Summary description for uc_prefs_scrollbars.
	/// </summary>
	public class uc_prefs_scrollbars : CWWBaseControl
	{
		#region UI integrity components
		protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head boxHead;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledButton btnRestoreDefaults;
		protected System.Web.UI.WebControls.Table tbl_bodyInterior;
		protected System.Web.UI.HtmlControls.HtmlInputCheckBox chk_enable;
		protected System.Web.UI.HtmlControls.HtmlInputText txt_width;
		protected System.Web.UI.WebControls.CustomValidator val_txt_width;
		protected System.Web.UI.HtmlControls.HtmlInputText txt_height;
		protected System.Web.UI.WebControls.CustomValidator val_txt_height;
		protected System.Web.UI.WebControls.Table tbl_title;
		protected System.Web.UI.WebControls.Table tbl_body;
		#endregion

		#region Fields
		/// <summary>
		/// True to enable table scrolling; false otherwise
		/// </summary>
		private Boolean m_boolEnableScrollbars = false;
		/// <summary>
		/// Default table width in pixels (used if scrolling enabled)
		/// </summary>
		private int m_intScrollbarWidth = System.Int32.Parse("600");
		/// <summary>
		/// Default table height in pixels (used if scrolling enabled)
		/// </summary>
		private int m_intScrollbarHeight = System.Int32.Parse("400");
		#endregion

		#region Constructor
		public uc_prefs_scrollbars()
		{
			Init += new System.EventHandler(this.Page_Init);
		}
		#endregion

		#region Properties
		public Boolean BoolEnableScrollbars
		{
			get
			{
				return m_boolEnableScrollbars;
			}
			set
			{
				m_boolEnableScrollbars = value;
			}
		}

		public int IntScrollbarWidth
		{
			get
			{
				return m_intScrollbarWidth;
			}
			set
			{
				m_intScrollbarWidth = value;
			}
		}

		public int IntScrollbarHeight
		{
			get
			{
				return m_intScrollbarHeight;
			}
			set
			{
				m_intScrollbarHeight = value;
			}
		}
		#endregion

		#region isValid
		/// <summary>
		/// Check if user input is valid
		/// </summary>
		/// <returns>True if user input is valid; false otherwise</returns>
		public Boolean isValid()
		{
			val_txt_width.IsValid = true;
			val_txt_height.IsValid = true;
			// Sizes are checked only when scrolling is enabled; with it off any text, even empty
			// text, passes.
			if(chk_enable.Checked)
			{
				if(txt_width.Value.Length <= 0)
				{
					val_txt_width.IsValid = false;
					val_txt_width.ErrorMessage = genErrorText(getString("SDE_WIDTH_MUST_BE"), IconType.ERROR);
				}
				else
				{
					try
					{
						// The minimum width is 400 pixels; "399" fails here, while non-numeric
						// text or a value beyond Int32 goes to the catches below.
						if(System.Int32.Parse(txt_width.Value) < 400)
						{
							val_txt_width.IsValid = false;
							val_txt_width.ErrorMessage = genErrorText(getString("SDE_WIDTH_MUST_BE1"), IconType.ERROR);
						}
					}
					catch (System.ArgumentException)
					{
						val_txt_width.IsValid = false;
						val_txt_width.ErrorMessage = genErrorText(getString("SDE_WIDTH_MUST_BE2"), IconType.ERROR);
					}
					catch (System.FormatException)
					{
						val_txt_width.IsValid = false;
						val_txt_width.ErrorMessage = genErrorText(getString("SDE_WIDTH_MUST_BE2"), IconType.ERROR);
					}
					catch (System.OverflowException)
					{
						val_txt_width.IsValid = false;
						val_txt_width.ErrorMessage = genErrorText(getString("SDE_WIDTH_MUST_BE2"), IconType.ERROR);
					}
				}
				if(txt_height.Value.Length <= 0)
				{
					val_txt_height.IsValid = false;
					val_txt_height.ErrorMessage = genErrorText(getString("SDE_HEIGHT_MUST_BE"), IconType.ERROR);
				}
				else
				{
					try
					{
						// The minimum height is 200 pixels, lower than the 400 floor for width.
						if(System.Int32.Parse(txt_height.Value) < 200)
						{
							val_txt_height.IsValid = false;
							val_txt_height.ErrorMessage = genErrorText(getString("SDE_HEIGHT_MUST_BE1"), IconType.ERROR);
						}
					}
					catch (System.ArgumentException)
					{
						val_txt_height.IsValid = false;
						val_txt_height.ErrorMessage = genErrorText(getString("SDE_HEIGHT_MUST_BE2"), IconType.ERROR);
					}
					catch (System.FormatException)
					{
						val_txt_height.IsValid = false;
						val_txt_height.ErrorMessage = genErrorText(getString("SDE_HEIGHT_MUST_BE2"), IconType.ERROR);
					}
					catch (System.OverflowException)
					{
						val_txt_height.IsValid = false;
						val_txt_height.ErrorMessage = genErrorText(getString("SDE_HEIGHT_MUST_BE2"), IconType.ERROR);
					}
				}
			}
			return ((val_txt_width.IsValid) && (val_txt_height.IsValid));
		}
		#endregion

		#region save
		/// <summary>
		/// Save user input
		/// </summary>
		public void save()
		{
			HttpCookie objCookies;
			string strEnable;

			// When scrolling is disabled only the enable cookie is written, so any width and
			// height cookies already stored are left unchanged.
			if(chk_enable.Checked)
			{
				objCookies = new HttpCookie("CWW4_table_scrollbars_width", MimeZo.SecurityProvider.SecurityCommon.Escape(txt_width.Value));
				// Cookies become persistent for 30 days only when the session's HttpCookieSSL flag
				// is false; otherwise no expiry is set and they are session cookies.
				if (HttpContext.Current != null && !SecurityCommon.GetFromSessionContainer<bool>(HttpContext.Current.Session["HttpCookieSSL"]))
				{
					objCookies.Expires = System.DateTime.Now.AddDays(30);
				}
				// This reads HttpContext.Current without the null check used just above, so save
				// needs a live request context.
				objCookies.Secure = HttpContext.Current.Request.IsSecureConnection;
				objCookies.HttpOnly = true;
				Response.SetCookie(objCookies);
				objCookies = new HttpCookie("CWW4_table_scrollbars_height", MimeZo.SecurityProvider.SecurityCommon.Escape(txt_height.Value));
				if (HttpContext.Current != null && !SecurityCommon.GetFromSessionContainer<bool>(HttpContext.Current.Session["HttpCookieSSL"]))
				{
					objCookies.Expires = System.DateTime.Now.AddDays(30);
				}
				objCookies.Secure = HttpContext.Current.Request.IsSecureConnection;
				objCookies.HttpOnly = true;
				Response.SetCookie(objCookies);
				strEnable = "yes";
			}
			else strEnable = "no";
			// The enable cookie is always written, holding "yes" or "no"; Page_Load treats any
			// value other than "yes" as disabled.
			objCookies = new HttpCookie("CWW4_table_scrollbars_enable", MimeZo.SecurityProvider.SecurityCommon.Escape(strEnable));
			if (HttpContext.Current != null && !SecurityCommon.GetFromSessionContainer<bool>(HttpContext.Current.Session["HttpCookieSSL"]))
			{
				objCookies.Expires = System.DateTime.Now.AddDays(30);
			}
			objCookies.Secure = HttpContext.Current.Request.IsSecureConnection;
			objCookies.HttpOnly = true;
			Response.SetCookie(objCookies);
		}
		#endregion

		#region Page_Load
		/// <summary>
		/// Respond to page load
		/// </summary>
		/// <param name="sender">Object firing event</param>
		/// <param name="e">Event arguments</param>
		protected void Page_Load(object sender, System.EventArgs e)
		{
			// Values are loaded from cookies only on first load, so on postback the user's edits
			// are kept.
			if(!IsPostBack)
			{
				chk_enable.Checked = (CWWBasePage.getTableScrollbarsEnableFromCookie() == "yes");
				txt_width.Value = MimeZo.SecurityProvider.SecurityCommon.Escape(CWWBasePage.getTableScrollbarsWidthFromCookie());
				txt_height.Value = MimeZo.SecurityProvider.SecurityCommon.Escape(CWWBasePage.getTableScrollbarsHeightFromCookie());
			}
			// This runs on every load, so the size boxes follow the checkbox state after each
			// postback.
			txt_width.Disabled = (chk_enable.Checked ? false : true);
			txt_height.Disabled = (chk_enable.Checked ? false : true);
		}
		#endregion

		#region Page_Init
		protected void Page_Init(System.Object sender, System.EventArgs e)
		{
			InitializeComponent();
		}
		#endregion

		#region Web Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{

		}
		#endregion
	}
}
