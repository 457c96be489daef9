using System;
using System.Collections;
using System.Collections.Generic;
using System.Resources;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using Obrefen.Gardetra.WidgetsServerControls;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW;
using MimeZo.SecurityProvider;
using System.DirectoryServices;
using Obrefen.CWW.Discovery.ConfigSet;
using static Obrefen.CWW.Discovery.XrxDiscovery;
using SecurityCommon = MimeZo.SecurityProvider.SecurityCommon;
using Common = Obrefen.CWW.CWWLib.Common;
using PrinterDefaults = Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults;

namespace Obrefen.CWW
{
    public partial class TableControl : CWWBaseControl
    {
        /// <summary>
        /// Maps each keyboard-language enum value to its localization key. The dictionary is built
        /// anew on every call.
        /// </summary>
        private Dictionary<int, string> GetKeyBoardUILanguages()
        {
            Dictionary<int, string> dict = new Dictionary<int, string>() {
                { (int)PrinterDefaults.KeyBoardUILanguageType.KB_GERMAN, GetEnumString<PrinterDefaults.KeyBoardUILanguageType>((int)PrinterDefaults.KeyBoardUILanguageType.KB_GERMAN)},
                { (int)PrinterDefaults.KeyBoardUILanguageType.KB_FINNISH, GetEnumString<PrinterDefaults.KeyBoardUILanguageType>((int)PrinterDefaults.KeyBoardUILanguageType.KB_FINNISH)},
                { (int)PrinterDefaults.KeyBoardUILanguageType.KB_FRENCH_BELGIUM, GetEnumString<PrinterDefaults.KeyBoardUILanguageType>((int)PrinterDefaults.KeyBoardUILanguageType.KB_FRENCH_BELGIUM)},
                { (int)PrinterDefaults.KeyBoardUILanguageType.KB_BULGARIAN, GetEnumString<PrinterDefaults.KeyBoardUILanguageType>((int)PrinterDefaults.KeyBoardUILanguageType.KB_BULGARIAN)},
                { (int)PrinterDefaults.KeyBoardUILanguageType.KB_NORWEGIAN, GetEnumString<PrinterDefaults.KeyBoardUILanguageType>((int)PrinterDefaults.KeyBoardUILanguageType.KB_NORWEGIAN)},
                { (int)PrinterDefaults.KeyBoardUILanguageType.KB_JAPANESE, GetEnumString<PrinterDefaults.KeyBoardUILanguageType>((int)PrinterDefaults.KeyBoardUILanguageType.KB_JAPANESE)},
                { (int)PrinterDefaults.KeyBoardUILanguageType.KB_BURMA, GetEnumString<PrinterDefaults.KeyBoardUILanguageType>((int)PrinterDefaults.KeyBoardUILanguageType.KB_BURMA)},
                { (int)PrinterDefaults.KeyBoardUILanguageType.KB_BELGIAN, GetEnumString<PrinterDefaults.KeyBoardUILanguageType>((int)PrinterDefaults.KeyBoardUILanguageType.KB_BELGIAN)},
                { (int)PrinterDefaults.KeyBoardUILanguageType.KB_CZECH, GetEnumString<PrinterDefaults.KeyBoardUILanguageType>((int)PrinterDefaults.KeyBoardUILanguageType.KB_CZECH)},
                { (int)PrinterDefaults.KeyBoardUILanguageType.KB_BANGLADESHI, GetEnumString<PrinterDefaults.KeyBoardUILanguageType>((int)PrinterDefaults.KeyBoardUILanguageType.KB_BANGLADESHI)},
                { (int)PrinterDefaults.KeyBoardUILanguageType.KB_GERMAN_SWISS, GetEnumString<PrinterDefaults.KeyBoardUILanguageType>((int)PrinterDefaults.KeyBoardUILanguageType.KB_GERMAN_SWISS)},
                { (int)PrinterDefaults.KeyBoardUILanguageType.KB_LATVIAN, GetEnumString<PrinterDefaults.KeyBoardUILanguageType>((int)PrinterDefaults.KeyBoardUILanguageType.KB_LATVIAN)},
                { (int)PrinterDefaults.KeyBoardUILanguageType.KB_DANISH, GetEnumString<PrinterDefaults.KeyBoardUILanguageType>((int)PrinterDefaults.KeyBoardUILanguageType.KB_DANISH)},
                { (int)PrinterDefaults.KeyBoardUILanguageType.KB_DUTCH, GetEnumString<PrinterDefaults.KeyBoardUILanguageType>((int)PrinterDefaults.KeyBoardUILanguageType.KB_DUTCH)},
                { (int)PrinterDefaults.KeyBoardUILanguageType.KB_ENGLISH_UK, GetEnumString<PrinterDefaults.KeyBoardUILanguageType>((int)PrinterDefaults.KeyBoardUILanguageType.KB_ENGLISH_UK)},
                { (int)PrinterDefaults.KeyBoardUILanguageType.KB_ICELANDIC, GetEnumString<PrinterDefaults.KeyBoardUILanguageType>((int)PrinterDefaults.KeyBoardUILanguageType.KB_ICELANDIC)},
                { (int)PrinterDefaults.KeyBoardUILanguageType.KB_LATIN_AMERICAN, GetEnumString<PrinterDefaults.KeyBoardUILanguageType>((int)PrinterDefaults.KeyBoardUILanguageType.KB_LATIN_AMERICAN)},
                { (int)PrinterDefaults.KeyBoardUILanguageType.KB_ENGLISH_US, GetEnumString<PrinterDefaults.KeyBoardUILanguageType>((int)PrinterDefaults.KeyBoardUILanguageType.KB_ENGLISH_US)},
                { (int)PrinterDefaults.KeyBoardUILanguageType.KB_ESTONIAN, GetEnumString<PrinterDefaults.KeyBoardUILanguageType>((int)PrinterDefaults.KeyBoardUILanguageType.KB_ESTONIAN)},
                { (int)PrinterDefaults.KeyBoardUILanguageType.KB_ITALIAN, GetEnumString<PrinterDefaults.KeyBoardUILanguageType>((int)PrinterDefaults.KeyBoardUILanguageType.KB_ITALIAN)},
                { (int)PrinterDefaults.KeyBoardUILanguageType.KB_LITHUANIAN, GetEnumString<PrinterDefaults.KeyBoardUILanguageType>((int)PrinterDefaults.KeyBoardUILanguageType.KB_LITHUANIAN)},
                { (int)PrinterDefaults.KeyBoardUILanguageType.KB_FRENCH_STD, GetEnumString<PrinterDefaults.KeyBoardUILanguageType>((int)PrinterDefaults.KeyBoardUILanguageType.KB_FRENCH_STD)},
                { (int)PrinterDefaults.KeyBoardUILanguageType.KB_HUNGARIAN, GetEnumString<PrinterDefaults.KeyBoardUILanguageType>((int)PrinterDefaults.KeyBoardUILanguageType.KB_HUNGARIAN)},
                { (int)PrinterDefaults.KeyBoardUILanguageType.KB_NUDEFINED, GetEnumString<PrinterDefaults.KeyBoardUILanguageType>((int)PrinterDefaults.KeyBoardUILanguageType.KB_NUDEFINED)},
                { (int)PrinterDefaults.KeyBoardUILanguageType.KB_ARABIC, GetEnumString<PrinterDefaults.KeyBoardUILanguageType>((int)PrinterDefaults.KeyBoardUILanguageType.KB_ARABIC)},
                { (int)PrinterDefaults.KeyBoardUILanguageType.KB_HINDI, GetEnumString<PrinterDefaults.KeyBoardUILanguageType>((int)PrinterDefaults.KeyBoardUILanguageType.KB_HINDI)},
                { (int)PrinterDefaults.KeyBoardUILanguageType.KB_GREEK, GetEnumString<PrinterDefaults.KeyBoardUILanguageType>((int)PrinterDefaults.KeyBoardUILanguageType.KB_GREEK)},
            };
            return dict;
        }

        /// <summary>
        /// Maps a typed search string to the keyboard-language codes whose localized names contain
        /// it.
        /// </summary>
        private ArrayList getSimilarValues(string valuetoCompare)
        {
            ArrayList lstvalues = new ArrayList();
            foreach (KeyValuePair<int, string> pair in GetKeyBoardUILanguages())
            {
                // Case-insensitive substring match on the localized name, so an empty search value
                // matches every language. A null search value throws on ToLower.
                if (LangObject.getString(LangID, pair.Value).ToLower().Contains(valuetoCompare.ToLower()))
                {
                    // Returns the enum's integer values as strings, not the names, for use as
                    // filter values.
                    lstvalues.Add(pair.Key.ToString());
                }
            }
            return lstvalues;
        }
        /// <summary>
        /// Return the localization key of the enum field attribute for corresponding int value.
        /// </summary>
        /// <typeparam name="T">Type of enum</typeparam>
        /// <param name="enumValue">Enumreator value</param>
        /// <returns>Localization key, or the value itself if it cannot be resolved</returns>
        private string GetEnumString<T>(int enumValue)
        {
            try
            {
                // The enum's field attribute supplies the localization key. Any of the six caught
                // exceptions falls back to the number as text, which is then looked up as a key
                // itself.
                return CwwEnumHelper.GetCwwEnumFieldAttribute(typeof(T), enumValue).LocalizationEnum;
            }
            catch (System.ArgumentException)
            {
                return enumValue.ToString();
            }
            catch (System.FormatException)
            {
                return enumValue.ToString();
            }
            catch (System.InvalidOperationException)
            {
                return enumValue.ToString();
            }
            catch (System.NotSupportedException)
            {
                return enumValue.ToString();
            }
            catch (System.TypeLoadException)
            {
                return enumValue.ToString();
            }
            catch (System.OverflowException)
            {
                return enumValue.ToString();
            }
        }

        /// <summary>
        /// Formats an age value from a date column in the current user's language.
        /// </summary>
        private string ConvertAgeToLanguageString(string dateColumn)
        {
            return Common.ConvertAgeToLanguageString(dateColumn, (LanguageDictionary)LangObject, LangID);
        }

        private void BtnPageChangeClickedEventHandler(object sender, EventArgs e)
        {
            // A page change also clears row constraints before content is rebuilt and rebound.
            RowConstraints = "";
            InitializeContent();
            DataBind();
        }

        /// <summary>
        /// Tests the grid's current ItemsPerPage against the choices. The handler passes that same
        /// value as count.
        /// </summary>
        private bool IsItemCountInChoices(int count, int[] choices)
        {
            bool stat = false;
            foreach (int choice in choices)
            {
                if (dataGridController.ItemsPerPage == choice)
                {
                    stat = true;
                    break;
                }
            }
            return stat;
        }

        /// <summary>
        /// Snaps a page size to an allowed choice. Values below the smallest choice become the
        /// smallest, and values above the largest become the largest. Values in between round down
        /// to the nearest choice below. With choices {10, 25, 50}: 5 gives 10, 30 gives 25, 80
        /// gives 50, and 25 stays 25.
        /// </summary>
        private int CoerceItemCount(int count, int[] choices)
        {
            int returnval = count;
            // Array.Sort reorders the caller's array in place, so arrIntItemsPerPageChoices stays
            // sorted afterwards. choices must hold at least one value, or choices[0] throws.
            Array.Sort(choices);
            if (count < choices[0])
            {
                return choices[0];
            }
            if (count > choices[choices.Length - 1])
            {
                return choices[choices.Length - 1];
            }
            for (int i = 0; i < choices.Length - 1; i++)
            {
                // Both comparisons are strict, so a count equal to a choice matches no gap and
                // keeps its own value through returnval.
                if (count > choices[i] && count < choices[i + 1])
                {
                    returnval = choices[i];
                }
            }
            return returnval;
        }
        private void ItemsPerPageChangedEventHandler(object sender, EventArgs e)
        {
            // Coerce before the cookie is written, so the stored page size is always one of the
            // offered choices.
            if (!IsItemCountInChoices(dataGridController.ItemsPerPage, arrIntItemsPerPageChoices))
            {
                dataGridController.ItemsPerPage = CoerceItemCount(dataGridController.ItemsPerPage, arrIntItemsPerPageChoices);
            }
            // Each grid mode keeps its page size under its own cookie name. ComputersComputersGrp,
            // ComputersDomain and CWWEmailMessages share one cookie. Every mode not listed falls
            // through to the printers cookie.
            if (Mode == GridModes.ErrorADR)
            {
                HttpCookie erroradrpagingCookie = new HttpCookie("CWW4_ADRTrxPerPage", SecurityCommon.Escape(dataGridController.ItemsPerPage.ToString()));
                // The 30-day expiry is set only when the session's HttpCookieSSL flag is false.
                // Otherwise no Expires is set, and the browser drops the cookie when it closes.
                if (HttpContext.Current != null && !CWWLib.SecurityCommon.GetFromSessionContainer<bool>(HttpContext.Current.Session["HttpCookieSSL"]))
                {
                    erroradrpagingCookie.Expires = DateTime.Now.AddDays(30);
                }
                // Secure follows the current connection, so an HTTPS request never sends the page
                // size back over plain HTTP.
                erroradrpagingCookie.Secure = HttpContext.Current.Request.IsSecureConnection;
                // HttpOnly keeps the page-size cookie out of client script.
                erroradrpagingCookie.HttpOnly = true;
                // Adding to Response.Cookies also updates Request.Cookies in ASP.NET. Removing the
                // request entry and adding again leaves code later in this request reading the new
                // page size.
                this.Response.Cookies.Add(erroradrpagingCookie);
                this.Request.Cookies.Remove("CWW4_ADRTrxPerPage");
                this.Response.Cookies.Add(erroradrpagingCookie);
            }
            else if (Mode == GridModes.PrintersConfigSet)
            {
                HttpCookie cookie = new HttpCookie("CWW4_ConfigSetsPerPage", SecurityCommon.Escape(dataGridController.ItemsPerPage.ToString()));
                if (HttpContext.Current != null && !CWWLib.SecurityCommon.GetFromSessionContainer<bool>(HttpContext.Current.Session["HttpCookieSSL"]))
                {
                    cookie.Expires = DateTime.Now.AddDays(30);
                }
                cookie.Secure = HttpContext.Current.Request.IsSecureConnection;
                cookie.HttpOnly = true;
                this.Response.Cookies.Add(cookie);
                this.Request.Cookies.Remove("CWW4_ConfigSetsPerPage");
                this.Response.Cookies.Add(cookie);
            }
            else if (Mode == GridModes.PrintersConfigSetTask)
            {
                HttpCookie cookie = new HttpCookie("CWW4_ConfigSetTasksPerPage", SecurityCommon.Escape(dataGridController.ItemsPerPage.ToString()));
                if (HttpContext.Current != null && !CWWLib.SecurityCommon.GetFromSessionContainer<bool>(HttpContext.Current.Session["HttpCookieSSL"]))
                {
                    cookie.Expires = DateTime.Now.AddDays(30);
                }
                cookie.Secure = HttpContext.Current.Request.IsSecureConnection;
                cookie.HttpOnly = true;
                this.Response.Cookies.Add(cookie);
                this.Request.Cookies.Remove("CWW4_ConfigSetTasksPerPage");
                this.Response.Cookies.Add(cookie);            
            }
            else if ((Mode == GridModes.ComputersComputersGrp) || (Mode == GridModes.ComputersDomain) || (Mode == GridModes.CWWEmailMessages))
            {
                HttpCookie cookie = new HttpCookie("CWW4_computersPerPage", SecurityCommon.Escape(dataGridController.ItemsPerPage.ToString()));
                if (HttpContext.Current != null && !CWWLib.SecurityCommon.GetFromSessionContainer<bool>(HttpContext.Current.Session["HttpCookieSSL"]))
                {
                    cookie.Expires = DateTime.Now.AddDays(30);
                }
                cookie.Secure = HttpContext.Current.Request.IsSecureConnection;
                cookie.HttpOnly = true;
                this.Response.Cookies.Add(cookie);
                this.Request.Cookies.Remove("CWW4_computersPerPage");
                this.Response.Cookies.Add(cookie);
            }
            else if (Mode == GridModes.PrintControlRulesName)
            {
                HttpCookie cookie = new HttpCookie("CWW_PrintControlRulesPerPage", SecurityCommon.Escape(dataGridController.ItemsPerPage.ToString()));
                if (HttpContext.Current != null && !CWWLib.SecurityCommon.GetFromSessionContainer<bool>(HttpContext.Current.Session["HttpCookieSSL"]))
                {
                    cookie.Expires = DateTime.Now.AddDays(30);
                }
                cookie.Secure = HttpContext.Current.Request.IsSecureConnection;
                cookie.HttpOnly = true;
                this.Response.Cookies.Add(cookie);
                this.Request.Cookies.Remove("CWW_PrintControlRulesPerPage");
                this.Response.Cookies.Add(cookie);
            }
            else if (Mode == GridModes.PrintPolicyPlans)
            {
                HttpCookie cookie = new HttpCookie("CWW_PrintPolicyPlansPerPage", SecurityCommon.Escape(dataGridController.ItemsPerPage.ToString()));
                if (HttpContext.Current != null && !CWWLib.SecurityCommon.GetFromSessionContainer<bool>(HttpContext.Current.Session["HttpCookieSSL"]))
                {
                    cookie.Expires = DateTime.Now.AddDays(30);
                }
                cookie.Secure = HttpContext.Current.Request.IsSecureConnection;
                cookie.HttpOnly = true;
                this.Response.Cookies.Add(cookie);
                this.Request.Cookies.Remove("CWW_PrintPolicyPlansPerPage");
                this.Response.Cookies.Add(cookie);
            }
            else if (Mode == GridModes.PrintDocumentTypes)
            {
                HttpCookie cookie = new HttpCookie("CWW_PrintDocumentTypesPerPage", SecurityCommon.Escape(dataGridController.ItemsPerPage.ToString()));
                if (HttpContext.Current != null && !CWWLib.SecurityCommon.GetFromSessionContainer<bool>(HttpContext.Current.Session["HttpCookieSSL"]))
                {
                    cookie.Expires = DateTime.Now.AddDays(30);
                }
                cookie.Secure = HttpContext.Current.Request.IsSecureConnection;
                cookie.HttpOnly = true;
                this.Response.Cookies.Add(cookie);
                this.Request.Cookies.Remove("CWW_PrintDocumentTypesPerPage");
                this.Response.Cookies.Add(cookie);
            }
            else if (Mode == GridModes.PrintPolicyLog)
            {
                HttpCookie cookie = new HttpCookie("CWW_PrintPolicyLogItemsPerPage", SecurityCommon.Escape(dataGridController.ItemsPerPage.ToString()));
                if (HttpContext.Current != null && !CWWLib.SecurityCommon.GetFromSessionContainer<bool>(HttpContext.Current.Session["HttpCookieSSL"]))
                {
                    cookie.Expires = DateTime.Now.AddDays(30);
                }
                cookie.Secure = HttpContext.Current.Request.IsSecureConnection;
                cookie.HttpOnly = true;
                this.Response.Cookies.Add(cookie);
                this.Request.Cookies.Remove("CWW_PrintPolicyLogItemsPerPage");
                this.Response.Cookies.Add(cookie);
            }
            else if (Mode == GridModes.CustomerGroupTypes)
            {
                HttpCookie cookie = new HttpCookie("CWW_CustomerGroupItemsPerPage", SecurityCommon.Escape(dataGridController.ItemsPerPage.ToString()));
                if (HttpContext.Current != null && !CWWLib.SecurityCommon.GetFromSessionContainer<bool>(HttpContext.Current.Session["HttpCookieSSL"]))
                {
                    cookie.Expires = DateTime.Now.AddDays(30);
                }
                cookie.Secure = HttpContext.Current.Request.IsSecureConnection;
                cookie.HttpOnly = true;
                this.Response.Cookies.Add(cookie);
                this.Request.Cookies.Remove("CWW_CustomerGroupItemsPerPage");
                this.Response.Cookies.Add(cookie);
            }
            else
            {
                HttpCookie cookie = new HttpCookie("CWW4_printersPerPage", SecurityCommon.Escape(dataGridController.ItemsPerPage.ToString()));
                if (HttpContext.Current != null && !CWWLib.SecurityCommon.GetFromSessionContainer<bool>(HttpContext.Current.Session["HttpCookieSSL"]))
                {
                    cookie.Expires = DateTime.Now.AddDays(30);
                }
                cookie.Secure = HttpContext.Current.Request.IsSecureConnection;
                cookie.HttpOnly = true;
                this.Response.Cookies.Add(cookie);
                this.Request.Cookies.Remove("CWW4_printersPerPage");
                this.Response.Cookies.Add(cookie);
            }
            // Row constraints are cleared before rebinding, so the new page size applies to an
            // unconstrained row set.
            RowConstraints = "";
            InitializeContent();
            DataBind();
        }

        private void FilterChangedEventHandler(object sender, DataGridController.FilterChangeEventArgs filterChangeEventArgs)
        {
            // Filter and sort choices live in one session Hashtable per grid, keyed by
            // FilterAndSortSessionKey. The timestamp entry is refreshed on every change and passed
            // to the setter by key name.
            Hashtable lstFilterAndSort = getFilterAndSortFromSession(CWW_FILTERANDSORT_SESSION_PREFIX, FilterAndSortSessionKey);
            // With an existing table, the indexer overwrites entries, so a repeated column header
            // replaces its earlier filter value.
            if (lstFilterAndSort != null && lstFilterAndSort.Count > 0)
            {
                lstFilterAndSort[CWW_FILTERANDSORT_TIMESTAMP_KEY] = DateTime.Now;
                var header = filterChangeEventArgs.columnHeader;
                var currentValue = filterChangeEventArgs.currentValue;
                // A filter value is stored only when both header and value pass
                // ValidateRequestData. When either fails, only the timestamp changes, yet the grid
                // still rebinds.
                if (SecurityCommon.ValidateRequestData(header, SecurityCommon.ObjectDataType.ObjectString) &&
                    SecurityCommon.ValidateRequestData(currentValue, SecurityCommon.ObjectDataType.ObjectString))
                {
                    lstFilterAndSort[header] = currentValue;
                }
            }
            else
            {
                // A null or empty table is filled with Add. Add is usable here only because the
                // table holds no keys yet.
                if (lstFilterAndSort == null)
                {
                    lstFilterAndSort = new Hashtable();
                }
                lstFilterAndSort.Add(CWW_FILTERANDSORT_TIMESTAMP_KEY, DateTime.Now);
                var header = filterChangeEventArgs.columnHeader;
                var currentValue = filterChangeEventArgs.currentValue;
                if (SecurityCommon.ValidateRequestData(header, SecurityCommon.ObjectDataType.ObjectString) &&
                    SecurityCommon.ValidateRequestData(currentValue, SecurityCommon.ObjectDataType.ObjectString))
                {
                    lstFilterAndSort.Add(header, currentValue);
                }
            }
            setFilterAndSortInSession(CWW_FILTERANDSORT_SESSION_PREFIX, FilterAndSortSessionKey, lstFilterAndSort, CWW_FILTERANDSORT_TIMESTAMP_KEY);
            InitializeContent();
            DataBind();
        }

        private void SortChangedEventHandler(object sender, EventArgs e)
        {
            Hashtable lstFilterAndSort = getFilterAndSortFromSession(CWW_FILTERANDSORT_SESSION_PREFIX, FilterAndSortSessionKey);
            // Sort state is stored as three entries beside the filters: UI column, data field and
            // direction. Filter entries already in the table are kept.
            if (lstFilterAndSort != null && lstFilterAndSort.Count > 0)
            {
                lstFilterAndSort[CWW_FILTERANDSORT_TIMESTAMP_KEY] = DateTime.Now;
                lstFilterAndSort[CWW_FILTERANDSORT_SORT_COLUMNUI] = dataGridController.SortColumn;
                lstFilterAndSort[CWW_FILTERANDSORT_SORT_COLUMN] = dataGridController.SortField;
                lstFilterAndSort[CWW_FILTERANDSORT_SORT_DIRECTION] = dataGridController.SortDir;
            }
            else
            {
                if (lstFilterAndSort == null)
                {
                    lstFilterAndSort = new Hashtable();
                }
                lstFilterAndSort.Add(CWW_FILTERANDSORT_TIMESTAMP_KEY, DateTime.Now);
                lstFilterAndSort.Add(CWW_FILTERANDSORT_SORT_COLUMNUI, dataGridController.SortColumn);
                lstFilterAndSort.Add(CWW_FILTERANDSORT_SORT_COLUMN, dataGridController.SortField);
                lstFilterAndSort.Add(CWW_FILTERANDSORT_SORT_DIRECTION, dataGridController.SortDir);
            }
            setFilterAndSortInSession(CWW_FILTERANDSORT_SESSION_PREFIX, FilterAndSortSessionKey, lstFilterAndSort, CWW_FILTERANDSORT_TIMESTAMP_KEY);
            InitializeContent();
            DataBind();

        }
        /// <summary>
        /// The printer ID is placed inside a single-quoted JavaScript string for a client-side
        /// handler.
        /// </summary>
        protected string GetRemoteConsoleJavaScript(object DataItem)
        {
            return "openRemotePanel('" + DataBinder.Eval(DataItem, @"p_printerID") + "');";
        }

        protected string GetFirmwareComplianceJavaScript(object DataItem)
        {
            return "openFirmwareCompliance('" + DataBinder.Eval(DataItem, @"p_printerID") + "');";
        }

        protected string GetPolicyComplianceJavaScript(object DataItem)
        {
            return "OpenPolicyCompliance('" + DataBinder.Eval(DataItem, @"p_printerID") + "');";
        }
        /// <summary>
        /// The image and text preference buttons share doPrefs_Click.
        /// </summary>
        protected void btnPrefsImage_Click(object sender, ImageClickEventArgs e)
        {
            doPrefs_Click();
        }

        protected void btnPrefsText_Click(object sender, EventArgs e)
        {
            doPrefs_Click();
        }

        /// <summary>
        /// Write-only switch for the preferences button; nothing reads it back.
        /// </summary>
        public bool PreferencesButtonVisible
        {
            set { this.prefButton.Visible = value; }
        }

        protected void doPrefs_Click()
        {
            string grpIDandComputerGrp = "";
            // Only the first query key present is carried over, in this order: groupID, serveriD,
            // directoryID, ComputersGroupID, ComputerID, ConfigSetsTypeID. For groupID, the
            // control's GroupIDToDisplay is used, not the raw query value.
            if (Request.QueryString["groupID"] != null)
            {
                grpIDandComputerGrp = "&groupID=" + GroupIDToDisplay;
            }
            else if (Request.QueryString["serveriD"] != null)
            {
                grpIDandComputerGrp = "&serverID=" + Request.QueryString["serveriD"];
            }
            else if (Request.QueryString["directoryID"] != null)
            {
                grpIDandComputerGrp = "&directoryID=" + Request.QueryString["directoryID"];
            }
            else if (Request.QueryString["ComputersGroupID"] != null)
            {
                grpIDandComputerGrp = "&ComputersGroupID=" + Request.QueryString["ComputersGroupID"];
            }
            else if (Request.QueryString["ComputerID"] != null)
            {
                grpIDandComputerGrp = "&ComputerID=" + Request.QueryString["ComputerID"];
            }
            else if (Request.QueryString["ConfigSetsTypeID"] != null)
            {
                grpIDandComputerGrp = "&ConfigSetsTypeID=" + Request.QueryString["ConfigSetsTypeID"];
            }
            // Without a return URL set by the page, each mode redirects to its preferences page
            // with a built-in return target. A mode with no case here performs no redirect.
            if (strPrefsReturnURL == null || strPrefsReturnURL.Length <= 0)
            {
                switch (Mode)
                {
                    // have it default to something if a page doesn't set it          
                    case GridModes.PrintersGroup:
                        // With no PrefsRedir, the return target defaults to the group display page
                        // for the same group.
                        if (PrefsRedir == null)
                        {
                            // Response.Redirect with the default endResponse ends the request
                            // here, so code after it in this request does not run.
                            this.Response.Redirect(this.Page.ResolveUrl(@"~/Devices/preferences.aspx?" + strSubPageURLQueryString + "&groupID=" + GroupIDToDisplay + "&prefsRedir=" + Server.UrlEncode(this.Page.ResolveUrl("~/Devices/Printers/displayGroup.aspx") + "?groupID=" + GroupIDToDisplay)));
                        }
                        else
                        {
                            this.Response.Redirect(this.Page.ResolveUrl(@"~/Devices/preferences.aspx?" + strSubPageURLQueryString + "&groupID=" + GroupIDToDisplay + "&prefsRedir=" + Server.UrlEncode(this.Page.ResolveUrl(PrefsRedir))));
                        }
                        break;
                    case GridModes.PrintersServer:
                    case GridModes.PrintersQueues:
                        this.Response.Redirect(this.Page.ResolveUrl(@"~/Devices/preferences.aspx?" + strSubPageURLQueryString + "&serverID=" + ServerID + "&prefsRedir=" + Server.UrlEncode(this.Page.ResolveUrl("~/Devices/Queues/displayServer.aspx?serverID=" + ServerID))));
                        break;
                    case GridModes.PrintersDirectory:
                        this.Response.Redirect(this.Page.ResolveUrl(@"~/Devices/preferences.aspx?" + strSubPageURLQueryString + "&directoryID=" + DirectoryID + "&prefsRedir=" + Server.UrlEncode(this.Page.ResolveUrl("~/Devices/Queues/displayDirectory.aspx?directoryID=" + DirectoryID))));
                        break;
                    case GridModes.PrintersComputer:
                        // PrintersComputer passes no prefsRedir here; the preferences page gets
                        // the printer ID plus the carried-over query key.
                        this.Response.Redirect(this.Page.ResolveUrl(@"~/Devices/DisplayDevice/preferencesPMH.aspx?" + strSubPageURLQueryString + "&printerID=" + PrinterID.ToString() + grpIDandComputerGrp));
                        break;
                    case GridModes.ComputersComputersGrp:
                        this.Response.Redirect(this.Page.ResolveUrl(@"~/Devices/Computers/preferencesComputers.aspx?" + strSubPageURLQueryString + "&ComputersGroupID=" + ComputersGroupID + "&prefsRedir=" + Server.UrlEncode(this.Page.ResolveUrl("~/Devices/Computers/displayComputers.aspx?ComputersGroupID=" + ComputersGroupID))));
                        break;
                    case GridModes.ComputersDomain:
                        this.Response.Redirect(this.Page.ResolveUrl(@"~/Devices/Computers/preferencesComputers.aspx?" + strSubPageURLQueryString + "&DomainID=" + DomainID + "&prefsRedir=" + Server.UrlEncode(this.Page.ResolveUrl("~/Devices/Computers/displayComputers.aspx?DomainID=" + DomainID))));
                        break;
                    case GridModes.ComputerComputersGrp:
                        {
                            string strDomainIDControl = Request.QueryString["DomainID"];
                            string strComputersGroupIDControl = Request.QueryString["ComputersGroupID"];
                            string strURL = this.Page.ResolveUrl("~/Devices/preferences.aspx?" + strSubPageURLQueryString);
                            strURL += "&ComputerID=" + ComputerID;
                            // The URL is built in steps so the optional IDs can be appended after
                            // prefsRedir.
                            strURL += "&prefsRedir=" + Server.UrlEncode(this.Page.ResolveUrl("~/Devices/Computers/displayComputer.aspx?ComputerID=" + ComputerID));
                            if (strDomainIDControl != null && strDomainIDControl.Length != 0)
                            {
                                // The optional DomainID and ComputersGroupID pieces are
                                // URL-encoded and appended right after the encoded prefsRedir
                                // value. Their & and = are escaped, so they become part of that
                                // value rather than separate parameters.
                                strURL += Server.UrlEncode("&DomainID=" + strDomainIDControl);
                            }
                            if (strComputersGroupIDControl != null && strComputersGroupIDControl.Length != 0)
                            {
                                strURL += Server.UrlEncode("&ComputersGroupID=" + strComputersGroupIDControl);
                            }
                            this.Response.Redirect(strURL);
                        }
                        break;
                    case GridModes.AdhocSearch:
                        // This return target is an app-relative path, encoded without resolving,
                        // so the "~" reaches the preferences page as written.
                        this.Response.Redirect(Page.ResolveUrl(@"~/Devices/preferences.aspx?&prefsRedir=" + Server.UrlEncode("~/AccessControl/Reports/reportsList.aspx")));
                        break;
                    case GridModes.EquitrekBilling:
                    case GridModes.EquitrakFiles:
                        // Only the path of the current request is returned to; its query string is
                        // dropped.
                        Response.Redirect(this.Page.ResolveUrl(@"~/Administration/preferencesAdmin.aspx?&prefsRedir=" + Server.UrlEncode(Request.Url.AbsolutePath) + "&mode=" + Mode.ToString()));
                        break;
                    case GridModes.PrintPolicyPlans:
                        Response.Redirect(this.Page.ResolveUrl(@"~/Administration/JobControls/preferencesPrintPolicies.aspx?&prefsRedir=" + Server.UrlEncode(Request.Url.AbsolutePath) + "&mode=" + Mode.ToString()));
                        break;
                    case GridModes.PrintControlRulesName:
                        Response.Redirect(this.Page.ResolveUrl(@"~/Administration/JobControls/preferencesPrintControlRules.aspx?&prefsRedir=" + Server.UrlEncode(Request.Url.AbsolutePath) + "&mode=" + Mode.ToString()));
                        break;
                    case GridModes.PrintPolicyLog:
                        Response.Redirect(this.Page.ResolveUrl(@"~/Administration/JobControls/preferencesPrintPolicyLog.aspx?&prefsRedir=" + Server.UrlEncode(Request.Url.AbsolutePath) + "&mode=" + Mode.ToString()));
                        break;

                    case GridModes.PrintService:
                    case GridModes.JTGroups:
                    case GridModes.JobTickets:
                    case GridModes.CWWEmailMessages:
                        // These modes return to the current page with its full query string, so
                        // the grid's context survives the round trip.
                        string resolveUrl = "~/Administration/preferencesAdmin.aspx?&prefsRedir=" +
                            Server.UrlEncode(Request.Url.AbsolutePath + "?" + Request.QueryString.ToString()) + "&mode=" +
                            Mode.ToString();
                        this.Response.Redirect(this.Page.ResolveUrl(resolveUrl));
                        break;


                    case GridModes.CustomerGroupHistory:

                        Response.Redirect(this.Page.ResolveUrl(@"~/Administration/preferencesAdmin.aspx?&prefsRedir=" + Server.UrlEncode(Request.Url.AbsolutePath) + "&mode=" + Mode.ToString()));
                        break;
                    case GridModes.PrintersConfigSet:
                        // The return path stays app-relative ("~") and is encoded unresolved. The
                        // config-set type ID is passed along under ConfigSetTypeID.
                        this.Response.Redirect(this.Page.ResolveUrl("~/AccessControl/ConfigSet/preferencesConfigSets.aspx?ConfigSetTypeID=" + ConfigSetTypeID + "&prefsRedir=" + Server.UrlEncode("~/AccessControl/ConfigSet/ConfigSetsDisplay.aspx")));
                        break;
                    case GridModes.PrintersConfigSetTask:
                        // The same ConfigSetTypeID value is sent under the ConfigSetTaskID name.
                        this.Response.Redirect(this.Page.ResolveUrl("~/AccessControl/DeviceEdit/preferencesConfigSetTasks.aspx?ConfigSetTaskID=" + ConfigSetTypeID + "&prefsRedir=" + Server.UrlEncode("~/AccessControl/DeviceEdit/ConfigSetTasks.aspx")));
                        break;
                }
            }
            else
            {
                // With a page-supplied return URL, it is encoded and used as prefsRedir for every
                // mode. The mode only picks which preferences page to open.
                if (Mode == GridModes.PrintersComputer)
                {
                    this.Response.Redirect(this.Page.ResolveUrl(@"~/Devices/DisplayDevice/preferencesPMH.aspx?" + strSubPageURLQueryString + "&prefsRedir=" + Server.UrlEncode(strPrefsReturnURL) + grpIDandComputerGrp));
                }
                else if (Mode == GridModes.ComputersComputersGrp || Mode == GridModes.ComputersDomain)
                {
                    this.Response.Redirect(this.Page.ResolveUrl(@"~/Devices/Computers/preferencesComputers.aspx?" + strSubPageURLQueryString + "&prefsRedir=" + Server.UrlEncode(strPrefsReturnURL) + grpIDandComputerGrp));
                }
                else if (Mode == GridModes.PrintersConfigSet)
                {
                    this.Response.Redirect(this.Page.ResolveUrl(@"~/AccessControl/ConfigSet/preferencesConfigSets.aspx?&prefsRedir=" + Server.UrlEncode(strPrefsReturnURL) + grpIDandComputerGrp));
                }
                else if (Mode == GridModes.PrintControlRulesName)
                {
                    this.Response.Redirect(this.Page.ResolveUrl(@"~/Administration/JobControls/preferencesPrintControlRules.aspx?&prefsRedir=" + Server.UrlEncode(strPrefsReturnURL) + grpIDandComputerGrp));
                }
                else if (Mode == GridModes.PrintPolicyPlans)
                {
                    this.Response.Redirect(this.Page.ResolveUrl(@"~/Administration/JobControls/preferencesPrintPolicies.aspx?&prefsRedir=" + Server.UrlEncode(strPrefsReturnURL) + grpIDandComputerGrp));
                }
                else
                {
                    // All other modes use the general device preferences page.
                    this.Response.Redirect(this.Page.ResolveUrl(@"~/Devices/preferences.aspx?" + strSubPageURLQueryString + "&prefsRedir=" + Server.UrlEncode(strPrefsReturnURL) + grpIDandComputerGrp));
                }
            }
        }
    }
}
