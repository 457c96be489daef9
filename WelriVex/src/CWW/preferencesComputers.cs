using System;
using System.Text;
using System.Collections.Generic;
using System.Web;

using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using System.Data.SqlClient;
using System.Data.OleDb;

using Obrefen.CWW;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.Discovery.ConfigSet;
using MimeZo.Internationalization;
using UsageCounter = Obrefen.CWW.CWWLib.ConfigurationSet.Asset.UsageCounter;
namespace Obrefen.CWW
{
	/// <summary>
	/// Table preferences for the computers lists: which columns are shown and in what order,
	/// whether a paging bar is shown at the top, rows per page, and auto-refresh.
	/// </summary>
	public class preferencesComputers : CWWBasePage
	{
		protected MasterPageTitleMainFrame MasterPage;
        protected preferencesAutoRefresh prefsAutoRefresh;
        protected Obrefen.Gardetra.WidgetsServerControls.Spacer Spacer1;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head boxHead;
        protected RadioButton rad_paging_bottom;
        protected RadioButton rad_paging_top_and_bottom;
        protected uc_prefs_scrollbars uc_prefs_scrollbars1;
        protected twoListBoxJS dataFieldsControl;
        protected Obrefen.Gardetra.WidgetsServerControls.ButtonContainer buttonContainer;
        /// <summary>
        /// Tab separates the items handed to the two-list control. Column names are joined with "|"
        /// in the cookie.
        /// </summary>
        private char delimiter = '\t';
        private string sdelimiter = "\t";

        private GridModes m_mode;

        public preferencesComputers()
        {
            this.Page.Init += new EventHandler(Page_Init);
        }

        protected void btnSave_Click(object sender, EventArgs e)
        {
            if (!this.Page.IsValid)
            {
                return;
            }
            if (!uc_prefs_scrollbars1.isValid())
            {
                return;
            }

            //Field list
            string[] addFieldItems = null;
            string[] addFieldInternalNames = null;
            dataFieldsControl.getRightItems(out addFieldItems, out addFieldInternalNames);

            // Check what type of a table we are trying to save
            HttpCookie dataFieldListCookie;
            // Groups below 3 keep their columns in the computers cookie, and 3 and up use the JTA
            // cookie. Convert.ToInt32 returns 0 for a null string, so a missing group id uses the
            // computers cookie.
            if (Convert.ToInt32(ComputersGroupID) < 3)
            {
                dataFieldListCookie = new HttpCookie(C_DATAFIELDCOLUMNS_COMPUTERS, MimeZo.SecurityProvider.SecurityCommon.Escape(String.Join("|", addFieldItems)));
            }
            else
            {
                dataFieldListCookie = new HttpCookie(C_DATAFIELDCOLUMNS_JTA, MimeZo.SecurityProvider.SecurityCommon.Escape(String.Join("|", addFieldItems)));
            }
            // A 30-day expiry is set only when the session flag is false. Otherwise the cookie
            // lasts only for the browser session.
            if (HttpContext.Current != null && (!SecurityCommon.GetFromSessionContainer<bool>(HttpContext.Current.Session["HttpCookieSSL"])))
            {
                dataFieldListCookie.Expires = DateTime.Now.AddDays(30);
            }
            dataFieldListCookie.Secure = HttpContext.Current.Request.IsSecureConnection;
            dataFieldListCookie.HttpOnly = true;
            Response.SetCookie(dataFieldListCookie);
            //Paging
            string pagingBarCookieValue;
            // "no" means the paging bar shows at the bottom only. Any other choice stores "yes".
            if (rad_paging_bottom.Checked) {
                pagingBarCookieValue = "no";
            } else {
                pagingBarCookieValue = "yes";
            }
            HttpCookie pagingBarCookie = new HttpCookie(C_TOPPAGINGBAR, MimeZo.SecurityProvider.SecurityCommon.Escape(pagingBarCookieValue));  // default are both yes
            if (HttpContext.Current != null && (!SecurityCommon.GetFromSessionContainer<bool>(HttpContext.Current.Session["HttpCookieSSL"]))) 
            {
                pagingBarCookie.Expires = DateTime.Now.AddDays(30);
            }
            pagingBarCookie.Secure = HttpContext.Current.Request.IsSecureConnection;
            pagingBarCookie.HttpOnly = true;
            Response.SetCookie(pagingBarCookie);
            uc_prefs_scrollbars1.save();                       // save rows per page setting

            // The cookies and the rows-per-page setting are written before the redirect, because
            // Response.Redirect ends the response.
            Apply();
            back_Caller();            //now return to calling form

        }

        protected void btnCancel_Click(object sender, EventArgs e)
        {
            back_Caller();              //did not mean to apply setting changes - just goback
        }

        private void back_Caller()
        {


            // This is the fallback target. prefsRedir replaces it only when it is present and
            // passes URL validation.
            string BackLocation = "~/Devices/Computers/displayComputers.aspx?ComputersGroupID=0";
            if (MimeZo.SecurityProvider.SecurityCommon.ValidateRequestData(Request.QueryString["prefsRedir"], MimeZo.SecurityProvider.SecurityCommon.ObjectDataType.URL) && Request.QueryString["prefsRedir"] != null)
            {
                BackLocation = Request.QueryString["prefsRedir"].ToString();
            }
            

            Response.Redirect(BackLocation);
        }

        #region PAGE_SETUP_CODE

        /// <summary>
        /// Fills the two list boxes. The right side keeps the current cookie order. The left side
        /// holds every other column, sorted by translated text. "[1]" marks filter columns and
        /// points to the footnote.
        /// </summary>
        private void loadTwoListBoxes()
        {
            dataFieldsControl.width = 550;
            dataFieldsControl.selectionMode = "multiple";
            dataFieldsControl.haveRestore = "true";
            dataFieldsControl.haveSequence = "true";
            dataFieldsControl.displayLabel = LangObject.getString(LangID, "SDE_DISPLAY_FIELDS");
            dataFieldsControl.leftLabel = LangObject.getString(LangID, "SDE_AVAILABLE_FIELDS");
            dataFieldsControl.rightLabel = LangObject.getString(LangID, "SDE_INCLUDED_FIELDS");
            dataFieldsControl.RightBoxValidatorString = "SDE_MIN1_FIELD_INCLUDED";
            dataFieldsControl.FootNote = "[1] " + getString("SDE_FILTERFIELD_COMPUTERS_DISPLAY");

            StringBuilder rValues = new StringBuilder();
            StringBuilder rText = new StringBuilder();
            StringBuilder lValues = new StringBuilder();
            StringBuilder lText = new StringBuilder();
            String[] columnListComputers = getAllColumnsStringComputers().Split(',');
            string CurColumnListString;
            // This uses the same below-3 split as the save, so the list that is shown is the one
            // that will be saved.
            if (Convert.ToInt32(ComputersGroupID) < 3)
            {
                CurColumnListString = getColumnsFromCookieComputers();
            }
            else
            {
                CurColumnListString = getColumnsFromCookieJTA();
            }

            string[] CurColumnList = CurColumnListString.Split('|');
            string filterColumnListString = getfilterColumnsForComputers();
            MimeZo.SecurityProvider.SecurityCommon.ValidateColumns(CurColumnList, columnListComputers);
            string curToken, curTranslatedToken;
            for (int i = 0; i < CurColumnList.Length; i++)
            {
                curToken = CurColumnList[i];
                curTranslatedToken = Table.translateColumn(curToken, this.LangObject, LangID, m_mode);
                if (Common.valueInStringList(CurColumnList[i], filterColumnListString, ",", false))
                {
                    curTranslatedToken += "[1]";
                }
                rValues.Append(curToken + delimiter);
                rText.Append(curTranslatedToken + delimiter);
            }
            // Each loop adds a tab after every item, so the last one is trimmed. Example: "A\tB\t"
            // becomes "A\tB".
            if (rValues.Length > 0)
            {
                rValues.Remove(rValues.Length - 1, 1);
            }
            if (rText.Length > 0)
            {
                rText.Remove(rText.Length - 1, 1);
            }
            dataFieldsControl.rightItemsValue = rValues.ToString();
            dataFieldsControl.rightItemsText = rText.ToString();

            curToken = "";
            curTranslatedToken = "";
            for (int i = 0; i < columnListComputers.Length; i++)
            {
                if (!Common.valueInStringList(columnListComputers[i], CurColumnListString, "|", false))
                {
                    curToken = columnListComputers[i];
                    curTranslatedToken = Table.translateColumn(curToken, this.LangObject, LangID, m_mode);
                    if (Common.valueInStringList(columnListComputers[i], filterColumnListString, ",", false))
                    {
                        curTranslatedToken += "[1]";
                    }
                    lValues.Append(curToken + delimiter);
                    lText.Append(curTranslatedToken + delimiter);
                }
            }
            if (lValues.Length > 0)
            {
                lValues.Remove(lValues.Length - 1, 1);
            }
            if (lText.Length > 0)
            {
                lText.Remove(lText.Length - 1, 1);
            }
            // When every column is already included, both splits give a single empty entry.
            string[] lValArray = lValues.ToString().Split(this.delimiter);
            string[] lTextArray = lText.ToString().Split(this.delimiter);
            //Sort Available Fields list in asceding order.
            Array.Sort<string, string>(lTextArray, lValArray);
            lValues.Length = 0;
            lValues.Append(String.Join(this.sdelimiter, lValArray));
            lText.Length = 0;
            lText.Append(String.Join(this.sdelimiter, lTextArray));
            dataFieldsControl.leftItemsValue = lValues.ToString();
            dataFieldsControl.leftItemsText = lText.ToString();
            
            if (Convert.ToInt32(ComputersGroupID) < 3)
            {
                dataFieldsControl.defaultItemsValue = C_DATAFIELDCOLUMNS_COMPUTERS_DEFAULT.Replace("|", this.sdelimiter);
                string[] rDefaultArray = C_DATAFIELDCOLUMNS_COMPUTERS_DEFAULT.Split('|');
                for (int i = 0; i < rDefaultArray.Length; i++)
                {
                    dataFieldsControl.defaultItemsText += Table.translateColumn(rDefaultArray[i], this.LangObject, LangID, m_mode);
                    if (Common.valueInStringList(rDefaultArray[i], filterColumnListString, ",", false))
                    {
                        dataFieldsControl.defaultItemsText += "[1]";
                    }
                    dataFieldsControl.defaultItemsText += this.sdelimiter;
                }
            }
            else
            {
                dataFieldsControl.defaultItemsValue = C_DATAFIELDCOLUMNS_JTA_DEFAULT.Replace("|", this.sdelimiter);
                string[] rDefaultArray = C_DATAFIELDCOLUMNS_JTA_DEFAULT.Split('|');
                for (int i = 0; i < rDefaultArray.Length; i++)
                {
                    dataFieldsControl.defaultItemsText += Table.translateColumn(rDefaultArray[i], this.LangObject, LangID, m_mode);
                    if (Common.valueInStringList(rDefaultArray[i], filterColumnListString, ",", false))
                    {
                        dataFieldsControl.defaultItemsText += "[1]";
                    }
                    dataFieldsControl.defaultItemsText += this.sdelimiter;
                }
            }
            // Drops the tab left after the last default item.
            if (dataFieldsControl.defaultItemsText.Length > 0)
            {
                dataFieldsControl.defaultItemsText = dataFieldsControl.defaultItemsText.Remove(dataFieldsControl.defaultItemsText.Length - 1, 1);
            }

            dataFieldsControl.construct_listBoxes();
        }
        #endregion

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!CWWPro)
            {
                Response.Redirect(this.Page.ResolveUrl("~/home.aspx"));
            }

            // The delimiter is set on every request so the control splits its posted lists on tab
            // during postbacks as well.
            char[] charSeparatorArr = new char[] { this.delimiter };
            this.dataFieldsControl.delimiter = charSeparatorArr;
            if (!Page.IsPostBack)
            {
                this.MasterPage.Title = LangObject.getString(LangID, "SDE_TABLE_PREFERENCES_COMPUTERS");
                if (getTopPagingBarFromCookie() == "no")
                {
                    this.rad_paging_bottom.Checked = true;
                }
                else
                {
                    rad_paging_top_and_bottom.Checked = true;
                }
                // A DomainID selects the domain mode. The mode must be set before loadTwoListBoxes
                // because translateColumn uses it.
                this.m_mode = GridModes.Computers_DB_Page;
                if (Request.QueryString["DomainID"] != null)
                {
                    this.m_mode = GridModes.Computers_For_Page;
                }
                loadTwoListBoxes();
                this.Page.DataBind();
            }
        }
        protected void Page_Init(object sender, EventArgs e)
		{
			InitializeComponent();
		}
        #region Web Form Designer generated code
        private void InitializeComponent()
        {
      // no design time interesting stuff to add here.
      }
    }
        #endregion
}
