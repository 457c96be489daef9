namespace Obrefen.CWW
{
    using System;
	using System.Text;
	using System.Web;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Security.Cryptography;
	using System.Web.Security;

	using Obrefen.CWW.CWWLib;


	public class preferencesPMH : CWWBasePage
	{
        protected MasterPageTitleMainFrame MasterPage;

        protected uc_prefs_scrollbars uc_prefs_scrollbars1;
        protected System.Web.UI.WebControls.Table tableTwoListBoxJS;
        protected twoListBoxJS dataFieldsControl;

        public preferencesPMH()
        {
            Page.Init += new System.EventHandler(Page_Init);
        }
        #region events
        protected void btnSave_Click(object sender, System.EventArgs e)
        {
            // Nothing is saved, and the page is not left, unless both the page validators and the
            // scrollbar preferences control pass.
            if(!Page.IsValid || !uc_prefs_scrollbars1.isValid())
                return;
            
            //Save the Usage Counter History columns
            String[] values = null;
            String[] strings = null;
            dataFieldsControl.getRightItems(out values, out strings);

            // The chosen column names are checked before they are joined with '|' and stored in
            // the cookie that later drives the history table.
            MimeZo.SecurityProvider.SecurityCommon.IsValidColumns(values);
            HttpCookie c = new HttpCookie(C_DATAFIELDCOLUMNS_PMH, MimeZo.SecurityProvider.SecurityCommon.Escape(string.Join("|", values)));
            // The cookie gets a 30-day expiry only when the session flag is false; otherwise it
            // stays a session cookie.
            if (HttpContext.Current != null && !Obrefen.CWW.CWWLib.SecurityCommon.GetFromSessionContainer<bool>(HttpContext.Current.Session["HttpCookieSSL"]))
            {
                c.Expires = System.DateTime.Now.AddDays(30);
            }

            // Secure is set from the current request, so over plain HTTP the cookie is still sent;
            // HttpOnly keeps it from page scripts.
            c.Secure = HttpContext.Current.Request.IsSecureConnection;
            c.HttpOnly = true;
            Response.SetCookie(c);

            //save the Scrollbars columns 
            uc_prefs_scrollbars1.save();

            back_Caller();
        }
        protected void btnCancel_Click(object sender, System.EventArgs e)
        {
            back_Caller();
        }

        private void back_Caller()
        {
            string redirString = "displayDevice.aspx?printerID=" + PrinterID.ToString();
            if ((Request.QueryString["prefsRedir"] != null) && isLocalUrl(Request.QueryString["prefsRedir"]))
            {
                redirString = Request.QueryString["prefsRedir"].ToString();
            }
            // The tab value is appended only when it is exactly "usagecounterhistory". It is added
            // with '&', so it assumes redirString already has a query string, which the default
            // "displayDevice.aspx?printerID=..." does.
            if (Request.QueryString["tab"] != null && Request.QueryString["tab"] == "usagecounterhistory")
            {
                redirString = redirString + "&tab=" + Request.QueryString["tab"].ToString();
            }
            Response.Redirect(redirString);
        }

        /// <summary>
        /// Same rule as in pageCount: only relative targets are allowed, and a colon before any '?'
        /// or '#' is rejected.
        /// </summary>
        private static bool isLocalUrl(string url)
        {
            if (string.IsNullOrEmpty(url))
                return false;
            string trimmed = url.Trim();
            if (trimmed.Length == 0 || trimmed[0] == '\\')
                return false;
            if (trimmed[0] == '/' && trimmed.Length > 1 && (trimmed[1] == '/' || trimmed[1] == '\\'))
                return false;
            int end = trimmed.IndexOfAny(new char[] { '?', '#' });
            string path = end >= 0 ? trimmed.Substring(0, end) : trimmed;
            return path.IndexOf(':') < 0;
        }

        #endregion

        #region populateObject
        
        /// <summary>
        /// Loads the data into the dataFieldsControl()
        /// from the database.
        /// </summary>
        private void loadTwoListBoxes()
        {
            // Setup dataFieldsListBoxJS javascript object.
            dataFieldsControl.width = 550;
            dataFieldsControl.selectionMode = "multiple";
            dataFieldsControl.haveRestore = "true";
            dataFieldsControl.haveSequence = "true";
            dataFieldsControl.displayLabel = LangObject.getString(LangID, "SDE_DISPLAY_FIELDS");
            dataFieldsControl.leftLabel = LangObject.getString(LangID, "SDE_AVAILABLE_FIELDS");
            dataFieldsControl.rightLabel = LangObject.getString(LangID, "SDE_INCLUDED_FIELDS");
            dataFieldsControl.RightBoxValidatorString = "SDE_MIN1_FIELD_INCLUDED";
            // Temporary objects for storing data
            StringBuilder tmpLeftItems = new StringBuilder();
            StringBuilder tmpLeftItemsTranslations = new StringBuilder();
            StringBuilder tmpRightItems = new StringBuilder();
            StringBuilder tmpRightItemsTranslations = new StringBuilder();

            //get all of the data available
            string[] allAvailableColumns = getAllColumnsStringPMH().Split(',');
            //get the currently selected columns.
            //this is held in a cookie
            string columns = getColumnsFromCookiePMH();
            // The cookie stores the selected columns joined with '|'; they are checked against the
            // full column list because the client can edit the cookie.
            string[] characters = columns.Split('|');

            // NOTE: The columns from the cookies could potentially be modified.
            MimeZo.SecurityProvider.SecurityCommon.ValidateColumns(characters, allAvailableColumns);


            // Put the characters that exist inside the RIGHT item boxes.
            for (int i = 0; i < characters.Length; i++)
            {
                string thisCharacter = characters[i];

                
                // Without CWWPro the target volume, utilization rate and duplex percentage columns
                // are left out of both list boxes.
                if (!(!CWWPro && thisCharacter == "pmh_targetVolume")
                    && (!(!CWWPro && thisCharacter == "pmh_utilizationRate")
                    && (!(!CWWPro && thisCharacter == "pmh_duplexPct"))))
                {
                    string translateString = Table.translateColumn(thisCharacter, LangObject, LangID);

                    // Put all of these temp objects into the object to pass over to the page generator:
                    tmpRightItems.Append(thisCharacter + ",");
                    tmpRightItemsTranslations.Append(translateString + ",");
                }
            }
            // Remove the last extra commas in the rightBox/items in the dataFieldsControl object:
            if (tmpRightItems.Length > 0)
                tmpRightItems.Remove(tmpRightItems.Length - 1, 1);
            if (tmpRightItemsTranslations.Length > 0)
                tmpRightItemsTranslations.Remove(tmpRightItemsTranslations.Length -1, 1);

            // Assign the values held within the temp variables to the final object.
            // that needs to be read by the JavaScript inside the HTML document 
            // once it has been rendered on the media from this C#.
            dataFieldsControl.rightItemsValue = tmpRightItems.ToString();
            dataFieldsControl.rightItemsText = tmpRightItemsTranslations.ToString();

            // Put all of the other characters that are available to be displayed but
            // are not are not into the LEFT item boxes.
            for (int i = 0; i < allAvailableColumns.Length; i++)
            {
                // A column goes into the left box only when it is not already in the cookie's '|'
                // list, so no column shows up in both boxes.
                if (!Common.valueInStringList(allAvailableColumns[i], columns, "|", false))
                {
                    string thisCharacter = allAvailableColumns[i];
                    if (!(!CWWPro && thisCharacter == "pmh_targetVolume")
                        && (!(!CWWPro && thisCharacter == "pmh_utilizationRate")
                        && (!(!CWWPro && thisCharacter == "pmh_duplexPct"))))
                    {
                        string translateString = Table.translateColumn(thisCharacter, LangObject, LangID);

                        // Put all of these temp objects into the object to pass over to the page generator:
                        tmpLeftItems.Append(thisCharacter + ",");
                        tmpLeftItemsTranslations.Append(translateString + ",");
                    }
                }
            }
            // Remove the last extra commas in the leftBox/items in the dataFieldsControl object:
            if (tmpLeftItems.Length > 0)
                tmpLeftItems.Remove(tmpLeftItems.Length - 1, 1);
            if (tmpLeftItemsTranslations.Length > 0)
                tmpLeftItemsTranslations.Remove(tmpLeftItemsTranslations.Length - 1, 1);


            // NOTE: Sorting does not remove anything.
            // The associated items come in sync with each other.
            string[] items = tmpLeftItems.ToString().Split(',');
            string[] itemsTranslation = tmpLeftItemsTranslations.ToString().Split(',');
            // Sort arrays by both items translation and text.
            Array.Sort(itemsTranslation, items);

            // Clear the temporary StringBuilders:
            tmpLeftItems.Length = 0;
            tmpLeftItems.Append(string.Join(",", items));
            tmpLeftItemsTranslations.Length = 0;
            tmpLeftItemsTranslations.Append(string.Join(",", itemsTranslation));


            // Assign the values held within the temp variables to the final object.
            // that needs to be read by the JavaScript inside the HTML document 
            // once it has been rendered on the media from this C#.
            dataFieldsControl.leftItemsValue = tmpLeftItems.ToString();
            dataFieldsControl.leftItemsText = tmpLeftItemsTranslations.ToString();

            // Put the default items inside the default items values/text objects:
            dataFieldsControl.defaultItemsValue = C_DATAFIELDCOLUMNS_PMH_DEFAULT.Replace("|", ",");
            string[] defaultTexts = C_DATAFIELDCOLUMNS_PMH_DEFAULT.Split('|');
            for (int i = 0; i < defaultTexts.Length; i++)
            {
                dataFieldsControl.defaultItemsText += Table.translateColumn(defaultTexts[i], LangObject, LangID);
                dataFieldsControl.defaultItemsText += ",";
            }
            // Remove the last extra comma in the default items text of the dataFieldsControl object:
            if (dataFieldsControl.defaultItemsText.Length > 0)
                dataFieldsControl.defaultItemsText = dataFieldsControl.defaultItemsText.Remove(dataFieldsControl.defaultItemsText.Length - 1, 1);

            // Construct the HTML translations are not discarded:
            dataFieldsControl.construct_listBoxes();
        }
        #endregion
        protected void Page_Load(object sender, System.EventArgs e)
        {
           
            // A postback whose prefsDataPosted field is "save" is treated as a save request. If
            // that field is absent, Equals is called on null and throws.
            if (Page.IsPostBack && (Request.Form["prefsDataPosted"].Equals("save")))
            {
                this.btnSave_Click(sender, e);
            }

            if (!Page.IsPostBack)
            {
                this.MasterPage.Title = LangObject.getString(LangID, "SDE_TABLE_PREFERENCES_USAGE");
                //''''''''''''''''''''''''''''''''''''''''''''''''''''''''''''''''''
                // Load Two Boxes
                //''''''''''''''''''''''''''''''''''''''''''''''''''''''''''''''''''
                loadTwoListBoxes();
                Page.DataBind();
            }
        }

		#region web form designer generated code
		/// <summary>
		/// OnInit
		/// </summary>
		/// <param name="e"></param>
		protected void Page_Init(object sender, System.EventArgs e)
		{
			InitializeComponent();
		}
		private void InitializeComponent() {	}
		#endregion
    }
}
