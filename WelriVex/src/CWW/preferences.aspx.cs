using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Net.Mail;
using System.Resources;
using System.Security;
using System.Text;
using System.Web;
using System.Web.Hosting;
using System.Web.Security;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Obrefen.CWW.CWWLib;
using MimeZo.Logging;
using MimeZo.SecurityProvider;
using Common = Obrefen.CWW.CWWLib.Common;
using ErrorLog = Obrefen.CWW.CWWLib.ErrorLog;

namespace Obrefen.CWW
{
	/// <summary>
	/// Lets the user pick which device columns are shown and whether a paging bar appears at the
	/// top as well as the bottom. Both choices are kept in cookies.
	/// </summary>
	public class preferences : CWWBasePage
	{
        #region -- UI Stuff --

        protected MasterPageTitleMainFrame MasterPage;
        protected preferencesAutoRefresh prefsAutoRefresh;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head boxHead;
        protected System.Web.UI.WebControls.RadioButton rad_paging_bottom;
        protected System.Web.UI.WebControls.RadioButton rad_paging_top_and_bottom;
        protected uc_prefs_scrollbars uc_prefs_scrollbars1;
        protected System.Web.UI.WebControls.Table tableTwoListBoxJS;
        protected twoListBoxJS dataFieldsControl;
        protected Obrefen.Gardetra.WidgetsServerControls.ButtonContainer buttonContainer;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledButton btnSave;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledButton cancelButton;
        protected System.Web.UI.WebControls.Table prefNoteTable;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel lbl_Superscript1;

        #endregion

        #region -- Variables --
        private char delimiter = '\t';
        private String sdelimiter = "\t";
        #endregion

        #region -- Events --
        public preferences()
        {
            Page.Init += new EventHandler(Page_Init);
        }

        /// <summary>
        /// Writes two cookies, one for the column list and one for the top paging bar, then saves
        /// the scrollbar settings and goes back to the calling page. Any exception is logged and
        /// not rethrown, so a failed save leaves the user on this page.
        /// </summary>
        protected void btnSave_Click(object sender, System.EventArgs e)
        {
            try
            {
                // The page validators and the scrollbar control's own check must both pass before
                // anything is written.
                if (!Page.IsValid || !uc_prefs_scrollbars1.isValid())
                {
                    return;
                }

                string[] leftValues = null;
                string[] leftText = null;

                // The right box holds the included columns, so these become the saved column list.
                dataFieldsControl.getRightItems(out leftValues, out leftText);

                MimeZo.SecurityProvider.SecurityCommon.IsValidColumns(leftValues);

                // Columns are joined with "|", which is the same separator getColumnsFromCookie is
                // split on when the page loads.
                HttpCookie cookie = new HttpCookie(preferences.C_DATAFIELDCOLUMNS,
                    MimeZo.SecurityProvider.SecurityCommon.Escape(string.Join("|", leftValues)));

                // The cookie is only given a 30-day expiry when the session flag "HttpCookieSSL"
                // is false. Otherwise it is a session cookie that ends when the browser closes.
                if (HttpContext.Current != null && !Obrefen.CWW.CWWLib.SecurityCommon.GetFromSessionContainer<bool>(HttpContext.Current.Session["HttpCookieSSL"]))
                {
                    cookie.Expires = System.DateTime.Now.AddDays(30);
                }
                cookie.Secure = HttpContext.Current.Request.IsSecureConnection;
                cookie.HttpOnly = true; // HttpOnly cookies are not accessible to scripting languages in the client's browser, preventing cross-site scripting (XSS) attacks.
                this.Response.SetCookie(cookie);

                string topPagingBarValue = null;
                // "no" means the paging bar is at the bottom only. Page_Load reads the cookie back
                // and checks for exactly "no".
                if (rad_paging_bottom.Checked)
                {
                    topPagingBarValue = "no";
                }
                else
                {
                    topPagingBarValue = "yes";
                }
                

                var cookie1 = new HttpCookie(C_TOPPAGINGBAR, MimeZo.SecurityProvider.SecurityCommon.Escape(topPagingBarValue));
                
                if (HttpContext.Current != null && !Obrefen.CWW.CWWLib.SecurityCommon.GetFromSessionContainer<bool>(HttpContext.Current.Session["HttpCookieSSL"]))
                {
                    cookie1.Expires = System.DateTime.Now.AddDays(30);
                }
                cookie1.Secure = HttpContext.Current.Request.IsSecureConnection;
                cookie1.HttpOnly = true; // HttpOnly cookies are not accessible to scripting languages in the client's browser, preventing cross-site scripting (XSS) attacks.
                this.Response.SetCookie(cookie1);

                uc_prefs_scrollbars1.save();
                Apply();
                back_Caller();
                
            }
            catch (Exception oops)
            {
                ErrorLog.getInstance().logInfo("btnSave_Click exception: " + oops.ToString() + "\r\n" + oops.StackTrace);
            }
        }

        protected void btnCancel_Click(object sender, System.EventArgs e)
        {
            back_Caller();
        }
        #endregion

        #region -- Private Methods --
        /// <summary>
        /// Sends the user back to the page named in "prefsRedir" if it is a local URL, and to the
        /// printer group 3 display otherwise.
        /// </summary>
        private void back_Caller()
        {
            string url = "~/Devices/Printers/displayGroup.aspx?groupID=3&reloadLeft=true";
            if (Request.QueryString["prefsRedir"] != null)
            {
                // From the wizards tab, the decoded target gets "&tab=wizards" added. This assumes
                // the target already has a query string.
                if ((Request.QueryString["tab"] != null) && (Request.QueryString["tab"].ToLower() == "wizards"))
                {
                    string urlDecode = Server.UrlDecode(Request.QueryString["prefsRedir"].ToString());
                    if (IsLocalUrl(urlDecode))
                    {
                        Response.Redirect(urlDecode + "&tab=wizards");
                    }
                }
                else if (IsLocalUrl(Request.QueryString["prefsRedir"].ToString()))
                    url = Request.QueryString["prefsRedir"].ToString();
            }
            Response.Redirect(url);
        }

        /// <summary>
        /// Accepts only relative URLs with no control characters. Protocol-relative forms such as
        /// "//host", "/\host" and "\host" are refused because browsers can treat them as pointing
        /// to another site.
        /// </summary>
        private static bool IsLocalUrl(string url)
        {
            if (string.IsNullOrEmpty(url) || url.Any(char.IsControl))
            {
                return false;
            }
            string trimmed = url.Trim();
            if (trimmed.StartsWith("//") || trimmed.StartsWith("/\\") || trimmed.StartsWith("\\"))
            {
                return false;
            }
            Uri parsed;
            return Uri.TryCreate(trimmed, UriKind.Relative, out parsed);
        }

        /// <summary>
        /// Fills both list boxes. The right box holds the columns currently chosen (from the
        /// cookie) and the left box holds the remaining available columns, sorted by display text.
        /// It also sets the defaults used by the restore button.
        /// </summary>
        private void  loadTwoListBoxes()
        {            
            dataFieldsControl.selectionMode = "multiple";   // The listboxes have to be mutliple selection.
            dataFieldsControl.haveRestore = "true";         // Enable restore default button
            dataFieldsControl.haveSequence = "true";
            dataFieldsControl.displayLabel = this.LangObject.getString(this.LangID, "SDE_DISPLAY_FIELDS");  // Display fields
            dataFieldsControl.leftLabel = this.LangObject.getString(this.LangID, "SDE_AVAILABLE_FIELDS");  //Available Fields          
            dataFieldsControl.rightLabel = this.LangObject.getString(this.LangID, "SDE_INCLUDED_FIELDS");
            dataFieldsControl.RightBoxValidatorString = "SDE_MIN1_FIELD_INCLUDED";                               // validator string.
            StringBuilder rightValue = new StringBuilder(); 
            StringBuilder rightDisplay = new StringBuilder();
            StringBuilder leftValue = new StringBuilder();
            StringBuilder leftDisplay = new StringBuilder();

            StringCollection aCol = new StringCollection();
            aCol.AddRange(getAllColumnsString().Split(','));

            // remove devices with feature managment 
            RemoveDisabledColumns(ref aCol, false);

            StringCollection sCol = new StringCollection();
            // Items in the saved column list are separated by "|".
            sCol.AddRange(CWWBasePage.getColumnsFromCookie(this.CWWPro).Split('|'));

            if (!GS.gs_IsAndroidEnabled)
            {
                sCol.Remove("p2_IsAndroidDeviceConnected");                // Used to check for a connected Android device
                sCol.Remove("p2_AndroidSoftwareLevel"); // Used to access the Android device software level
            }

            // remove devices with feature managment 
            RemoveDisabledColumns(ref sCol, true);
            
            string myEnabledCustCol = getEnabledCustomColumns();
            string fCol = getfilterColumns();

            string prefix = " (" + this.LangObject.getString(this.LangID, "SDE_CUSTOM") + ")";

            #region construct the right boxes from the session cookie columns string (if the cookie is blank, it will be constructed from the default columns string)
            string[] sColArray = new string[sCol.Count];
            string[] aColArray = new string[aCol.Count];
            sCol.CopyTo(sColArray, 0);
            aCol.CopyTo(aColArray, 0);

            // Runs on the cookie-derived columns before they are shown, checking them against the
            // full column list.
            MimeZo.SecurityProvider.SecurityCommon.ValidateColumns(sColArray, aColArray);

            for (int i = 0; i < sColArray.Length; ++i)
            {
                string column = sColArray[i];
                string translated_column = Table.translateColumn(column, this.LangObject, this.LangID);
                // Custom columns get the localized "(custom)" suffix. "[1]" marks a filter column
                // and matches the superscript note set in Page_Load.
                if (column.StartsWith("pcc_Cust"))
                {
                    translated_column += prefix;
                }

                if (Common.valueInStringList(sColArray [i], fCol, ",", false))
                {
                    translated_column += "[1]";
                    
                }
   
                rightValue.Append(column + delimiter);
                rightDisplay.Append(translated_column + delimiter);
            }
            // This drops the trailing tab after the last item. For example, "a\tb\t" becomes
            // "a\tb".
            if (rightValue.Length > 0) rightValue.Remove(rightValue.Length - 1, 1);
            if (rightDisplay.Length > 0) rightDisplay.Remove(rightDisplay.Length - 1, 1);

            dataFieldsControl.rightItemsValue = rightValue.ToString();
            dataFieldsControl.rightItemsText = rightDisplay.ToString();
            #endregion

            #region construct the left boxes from the all columns string, removing items in the sessionvariable sColArray
            for (int i = 0; i < aCol.Count; ++i)
            {
                if (!sCol.Contains(aCol[i]))
                {
                    bool found = true;
                    string column = aCol[i];
                    string translated_column = Table.translateColumn(column, this.LangObject, this.LangID);
                    // A custom column is only offered in the left box if it is enabled. Disabled
                    // custom columns are left out entirely.
                    if (column.StartsWith("pcc_Cust"))
                    {
                        if (myEnabledCustCol.IndexOf(column) >= 0)
                        {
                            translated_column += prefix;
                        }
                        else
                        {
                            found = false;
                        }
                    }

                    if (found)
                    {
                        // The filter column list is matched with "|" here but with "," in the
                        // other two places, so the same column may be marked differently in
                        // different boxes.
                        if (Common.valueInStringList(aCol[i], fCol, "|", false))
                         translated_column += "[1]";
                       
                        leftValue.Append(column + delimiter);
                        leftDisplay.Append(translated_column + delimiter);
                    }
				}
            }
            if (leftValue.Length > 0) leftValue.Remove(leftValue.Length - 1, 1);
            if (leftDisplay.Length > 0) leftDisplay.Remove(leftDisplay.Length - 1, 1);

            string[] lefts, leftDisplays, tmpArr;
            // Values and display texts are split into parallel arrays of equal length, so that
            // Array.Sort can reorder the values by their translated text. With an empty left side,
            // both arrays hold one empty string.
            lefts = leftValue.ToString().Split(this.delimiter);
            leftDisplays = leftDisplay.ToString().Split(this.delimiter);
            Array.Sort(leftDisplays, lefts);
            leftValue.Length = 0;
            leftValue.Append(string.Join(this.sdelimiter, (string[])lefts));
            leftDisplay.Length = 0;
            leftDisplay.Append(string.Join(this.sdelimiter, (string[])leftDisplays));
            
            dataFieldsControl.leftItemsValue = leftValue.ToString();
            dataFieldsControl.leftItemsText = leftDisplay.ToString();
            #endregion
     

        #region get the default veiw for the one user clicks "restore" on whether they are cww or xdm
            // A missing "prefsRedir" query value is treated as not pointing to discovery results.
            if (((Request.QueryString["prefsRedir"] ?? string.Empty).Contains("discoveryResults")) == true)
            {
                dataFieldsControl.defaultItemsValue = C_DATAFIELDCOLUMNS_DISCOVERYRESULTS_DEFAULT.Replace("|", sdelimiter);
            }
            else if (CWWPro)
            {
                dataFieldsControl.defaultItemsValue = C_DATAFIELDCOLUMNS_XDM_DEFAULT.Replace("|", sdelimiter);
            }
            else
            {
                dataFieldsControl.defaultItemsValue = C_DATAFIELDCOLUMNS_CWW_DEFAULT.Replace("|", sdelimiter);
            }

            // This chooses the same default list as the block above, this time so the matching
            // display texts can be built.
            if (((Request.QueryString["prefsRedir"] ?? string.Empty).Contains("discoveryResults")) == true)
            {
                tmpArr = C_DATAFIELDCOLUMNS_DISCOVERYRESULTS_DEFAULT.Split('|');
            }
            else if (CWWPro)
            {
                tmpArr = C_DATAFIELDCOLUMNS_XDM_DEFAULT.Split('|');
            }
            else
            {
                tmpArr = C_DATAFIELDCOLUMNS_CWW_DEFAULT.Split('|');
            }

            for (int i = 0; i < tmpArr.Length; i++)
            {
                dataFieldsControl.defaultItemsText += Table.translateColumn(tmpArr[i], this.LangObject, this.LangID);
                if (Common.valueInStringList(tmpArr[i], fCol, ",", false))
                {
                    dataFieldsControl.defaultItemsText += "[1]";
                }

                dataFieldsControl.defaultItemsText += sdelimiter;
      
            }
            if (dataFieldsControl.defaultItemsText.Length > 0)
                dataFieldsControl.defaultItemsText = dataFieldsControl.defaultItemsText.Remove(dataFieldsControl.defaultItemsText.Length - 1, 1);
        #endregion
            dataFieldsControl.construct_listBoxes();
        }

        #endregion

        #region -- Event Handlers --
        protected void Page_Load(object sender, EventArgs e)
        {
            // A client-side save posts the form field "prefsDataPosted"="save" and does not use
            // the button event. If that field is missing on a postback, Equals is called on a
            // null.
            if (Page.IsPostBack && Request.Form["prefsDataPosted"].Equals("save")) { this.btnSave_Click(sender, e); }
            // The list control must split on the same tab that this page uses to join items.
            dataFieldsControl.delimiter = new char[] { this.delimiter };

            if (!Page.IsPostBack)
            {
                ((Obrefen.Gardetra.WidgetsServerControls.WidgetWithSkin_Text)lbl_Superscript1).Text = "[1]";
                if (preferences.getTopPagingBarFromCookie() == "no")
                {                    
                    rad_paging_bottom.Checked = true;
                }
                else
                {
                    rad_paging_top_and_bottom.Checked = true;
                }
                loadTwoListBoxes();
                Page.DataBind();
            }
        }
      
        protected void Page_Init(object sender, EventArgs e)
        {
            InitializeComponent();
        }
        #endregion

        #region -- Web Forms Designer Generated Code --
        private void InitializeComponent()
        {
        }
        #endregion	

    }
}
