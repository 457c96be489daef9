using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Text;
using Obrefen.CWW;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.Controls;
using Obrefen.Gardetra.WidgetsServerControls;
using Obrefen.Net.Utilities;
using MimeZo.SecurityProvider;
using Common = Obrefen.CWW.CWWLib.Common;

namespace Obrefen.CWW
{
    /// <summary>
    /// Summary description for Preferences.
    /// </summary>
    public class preferencesConfigSetTasks : CWWBasePage
    {
        protected MasterPageTitleMainFrame MasterPage;
        protected BoundBox BoundBox1;
        protected BoundBox_Head BoundBox_Head1;
        protected BoundBox_Body BoundBox_Body1;
        protected System.Web.UI.WebControls.RadioButton rad_paging_bottom;
        protected StyledLabel StyledLabel1;
        protected System.Web.UI.WebControls.RadioButton rad_paging_top_and_bottom;
        protected StyledLabel StyledLabel2;
        protected uc_prefs_scrollbars uc_prefs_scrollbars1;
        protected System.Web.UI.WebControls.Table tableTwoListBoxJS;
        protected twoListBoxJS dataFieldsControl;
        protected ButtonContainer ButtonContainer1;
        protected StyledButton btnSave;
        protected StyledButton cancelButton;
        private Obrefen.CWW.CWWLib.GridModes m_mode;

        public preferencesConfigSetTasks()
        {
            this.Page.Init += new EventHandler(Page_Init);
        }

        protected void btnSave_Click(Object sender, EventArgs e)
        {
            // Do not like this for a "CANCEL  then once comes here"
            if (!Page.IsValid)
                return;

            if (!uc_prefs_scrollbars1.isValid())
            {
                return;
            }

            
            string[] ss=null;
            string[] ss1=null;
            dataFieldsControl.getRightItems( out ss, out ss1 );

            // using ConfigSets column key Columns string
            //
            HttpCookie cookie = new HttpCookie(C_DATAFIELDCOLUMNS_CONFIGSETTASKS, MimeZo.SecurityProvider.SecurityCommon.Escape(string.Join("|", ss)));

            // send the cookie back in 30 days
            if ( HttpContext.Current != null && !CWWLib.SecurityCommon.GetFromSessionContainer<bool>(HttpContext.Current.Session["HttpCookieSSL"]) ) {
                // Without an expiry the cookie only lasts for the browser session; the 30 days
                // apply only when the session flag is false.
                cookie.Expires = System.DateTime.Now.AddDays(30);
            }

            // CTX-64                 
            cookie.Secure = HttpContext.Current.Request.IsSecureConnection;
            cookie.HttpOnly = true;

            Response.SetCookie(cookie);

//Paging bar at top
            string sTopPagingBarMode="";
           
            // "no" means the paging bar is at the bottom only; any other choice is stored as
            // "yes".
            if (rad_paging_bottom.Checked)
                sTopPagingBarMode="no";           
            else
                sTopPagingBarMode="yes";

            HttpCookie cookie1 = new HttpCookie(C_TOPPAGINGBAR, MimeZo.SecurityProvider.SecurityCommon.Escape(sTopPagingBarMode));
            
            // send the cookie back in 30 days
            if ( HttpContext.Current != null && !CWWLib.SecurityCommon.GetFromSessionContainer<bool>(HttpContext.Current.Session["HttpCookieSSL"]) ) {
                cookie1.Expires = System.DateTime.Now.AddDays(30);
            }

            // CTX-64
            cookie1.Secure = HttpContext.Current.Request.IsSecureConnection;
            cookie1.HttpOnly = true;

            Response.SetCookie(cookie1);

            uc_prefs_scrollbars1.save();

            back_Caller();
        }
        protected void btnCancel_Click(Object sender, EventArgs e)
        {
	        back_Caller();
        }
        private void back_Caller()
        {
            // The presence check uses "prefsredir" and the read uses "prefsRedir"; both are looked
            // up without regard to case.
            if (Request.QueryString["prefsredir"] == null) 
            {
                Response.Redirect(@"ConfigSetTasks.aspx");
                return;
	        } 
            else 
            {                               
                string redirectTarget = Request.QueryString["prefsRedir"];
                if (IsLocalRedirectUrl(redirectTarget))
                    Response.Redirect(redirectTarget);
                else
                    Response.Redirect(@"ConfigSetTasks.aspx");
	      
	        }
        }
        

        /// <summary>
        /// This accepts only relative URLs with no control or blank characters. A leading "//",
        /// "/\" or "\" is refused, because a browser may read it as another host.
        /// </summary>
        private static bool IsLocalRedirectUrl(string url)
        {
            if (string.IsNullOrEmpty(url))
                return false;
            foreach (char c in url)
            {
                if (char.IsControl(c) || char.IsWhiteSpace(c))
                    return false;
            }
            if (url.StartsWith("//") || url.StartsWith("/\\") || url.StartsWith("\\"))
                return false;
            Uri parsed;
            return Uri.TryCreate(url, UriKind.Relative, out parsed);
        }

        private char delimiter = '\t';
        private string sdelimiter = "\t";

        private void loadTwoListBoxes()
        {
            dataFieldsControl.width = 550;
            dataFieldsControl.selectionMode = "multiple";
            dataFieldsControl.haveRestore = "true";
            dataFieldsControl.haveSequence = "true";

            dataFieldsControl.displayLabel = LangObject.getString(LangID, "SDE_DISPLAY_FIELDS");
            dataFieldsControl.leftLabel = LangObject.getString(LangID, "SDE_AVAILABLE_FIELDS");
            dataFieldsControl.rightLabel = LangObject.getString(LangID, "SDE_INCLUDED_FIELDS");

            dataFieldsControl.RightBoxValidatorString = @"SDE_MIN1_FIELD_INCLUDED";

            StringBuilder selectedColumnsValue = new StringBuilder();
            StringBuilder selectedColumnsText = new StringBuilder();
            StringBuilder unselectedColumnsValue = new StringBuilder();
            StringBuilder unselectedColumnsText = new StringBuilder();

            string[] allColumns   = getAllColumnsStringConfigSetTasks().Split(new char[1]{','});
            string colsSelected = CWWBasePage.getColumnsFromCookieConfigSetTasks();
            string[] cols_SelectedArray = CWWBasePage.getColumnsFromCookieConfigSetTasks().Split(new char[1]{'|'});
			// Columns in this comma list get "[1]" added to their shown title in every list box.
			string conditionalColumns = getfilterColumnsForConfigSetTasks();
			// The cookie's column keys are checked against the full task column list before they
			// are shown.
			MimeZo.SecurityProvider.SecurityCommon.ValidateColumns(cols_SelectedArray, allColumns);

            string colVal = "";
            string colText = "";
            for (int i = 0; i < cols_SelectedArray.Length; i++)
            {
                
                colVal = cols_SelectedArray[i];
                colText = Table.translateColumn(cols_SelectedArray[i], LangObject, LangID, m_mode);

				if (Common.valueInStringList(cols_SelectedArray[i], conditionalColumns, ",", false))
				{
						colText += "[1]";
				}

                selectedColumnsValue.Append( colVal + delimiter);
                selectedColumnsText .Append( colText + delimiter);
                
            }
            if ( selectedColumnsValue.Length > 0 )  selectedColumnsValue.Remove( selectedColumnsValue.Length - 1, 1 );
            if ( selectedColumnsText.Length > 0 )   selectedColumnsText.Remove( selectedColumnsText.Length - 1, 1 );

            dataFieldsControl.rightItemsValue = selectedColumnsValue.ToString();
            dataFieldsControl.rightItemsText = selectedColumnsText.ToString();

            colVal = "";
            colText = "";
            for( int i=0 ; i<allColumns.Length ; i++ )
            {
                // Columns not in the cookie's '|' list go to the "available" box.
                if (false == Common.valueInStringList(allColumns[i], colsSelected, "|", false))
                {
                    colVal = allColumns[i];
                    colText = Table.translateColumn(allColumns[i], LangObject, LangID, m_mode);

					if (Common.valueInStringList(allColumns[i], conditionalColumns, ",", false))
					{
						colText += "[1]";
					}

                    unselectedColumnsValue.Append(colVal + delimiter);
                    unselectedColumnsText.Append(colText + delimiter);
                }
            }

            if ( unselectedColumnsValue.Length > 0 ) unselectedColumnsValue.Remove( unselectedColumnsValue.Length - 1, 1 );
            if ( unselectedColumnsText.Length > 0 ) unselectedColumnsText.Remove( unselectedColumnsText.Length - 1, 1 );
 
            string[] ss = unselectedColumnsValue.ToString().Split(delimiter);
            string[] ss1 = unselectedColumnsText.ToString().Split(delimiter);

            // Values are sorted by their translated text, so both arrays stay paired.
            Array.Sort(ss1, ss);

            unselectedColumnsValue.Length = 0;
            unselectedColumnsValue.Append( string.Join(sdelimiter, ss));
            unselectedColumnsText.Length = 0;
            unselectedColumnsText.Append( string.Join(sdelimiter, ss1));

            dataFieldsControl.leftItemsValue = unselectedColumnsValue.ToString();
            dataFieldsControl.leftItemsText = unselectedColumnsText.ToString();

            // The default list is stored with '|' and is converted to the tab delimiter here.
            dataFieldsControl.defaultItemsValue = C_DATAFIELDCOLUMNS_CONFIGSETTASKS_DEFAULT.Replace( @"|", sdelimiter );

            string[] ss2 = C_DATAFIELDCOLUMNS_CONFIGSETTASKS_DEFAULT.Split( new char[1]{'|'} );
            for( int j=0 ; j<ss2.Length ; j++ )
            {
                dataFieldsControl.defaultItemsText += Table.translateColumn(ss2[j], LangObject, LangID, m_mode);

				if (Common.valueInStringList(ss2[j], conditionalColumns, ",", false))
				{
						dataFieldsControl.defaultItemsText += "[1]";
				}

                dataFieldsControl.defaultItemsText += sdelimiter;
            }
            if ( dataFieldsControl.defaultItemsText.Length > 0 )
                dataFieldsControl.defaultItemsText = dataFieldsControl.defaultItemsText.Remove( dataFieldsControl.defaultItemsText.Length - 1, 1 );

            dataFieldsControl.construct_listBoxes();

        }
        #region WebForm Code

        protected void Page_Load(object sender, EventArgs e)
        {
            // The delimiter is set on every load, postbacks included, so the control can split
            // what is posted back.
            char[] tmpc = { delimiter };
            dataFieldsControl.delimiter = tmpc;

            if (!Page.IsPostBack)
            {
                this.MasterPage.Title = LangObject.getString(LangID, "SDE_TABLE_PREFERENCES_CONFIGURATION1");
                string pbar = getTopPagingBarFromCookie();
                if (pbar == @"no")
                {
                    rad_paging_bottom.Checked = true;
                }
                else
                {
                    rad_paging_top_and_bottom.Checked = true;   
                }

                // m_mode must be set before loadTwoListBoxes, because column titles are translated
                // by grid mode.
                m_mode = Obrefen.CWW.CWWLib.GridModes.ConfigSetTasksPreferences;
                loadTwoListBoxes();
                Page.DataBind();

            }
        }


        protected void Page_Init(object sender, EventArgs e)
        {
            //
            // CODEGEN: This call is required by the ASP.NET Web Form Designer.
            //
            InitializeComponent();
        }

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
