namespace Obrefen.CWW
{
  using System;
  using System.Collections.Specialized;
  using System.Data.SqlClient;
  using System.Linq;
  using System.Text;
  using System.Web;
  using System.Web.UI.WebControls;
  using Obrefen.CWW.CWWLib;
  using MimeZo.Controllers;
  using MimeZo.SecurityProvider;
  using Obrefen.Gardetra.WidgetsServerControls;
  using Common = Obrefen.CWW.CWWLib.Common;

  /// <summary>
  /// Grid column chooser: the user moves column names between two lists and the chosen list is
  /// saved in a cookie named after the grid mode.
  /// </summary>
  public class preferencesAdmin : CWWBasePage
  {
    protected MasterPageAdmin MasterPage;

    private Obrefen.CWW.CWWLib.GridModes m_mode;

    protected preferencesAutoRefresh prefsAutoRefresh;

    protected System.Web.UI.WebControls.Table tableTwoListBoxJS;
    protected twoListBoxJS tlDataFields;

    protected System.Web.UI.WebControls.Table prefNoteTable;
    protected StyledLabel lbl_Superscript1;

    private char delimiter = '\t';
    private string sdelimiter = "\t";

    public string Mode
    {
      set
      {
        // Enum.Parse throws ArgumentException for an unknown mode name; Page_Load does not catch
        // it, so a bad "mode" query value fails the request.
        m_mode = (GridModes)Enum.Parse(typeof(GridModes), value);
      }
    }

    protected void Page_Load(object sender, System.EventArgs e)
    {
      // The redirect target is taken from the query string only when it points at this host or is
      // a plain relative path, so the save redirect cannot leave the site.
      if (Request.QueryString["prefsRedir"] != null && IsLocalReturnUrl(Request.QueryString["prefsRedir"]))
      {
        MasterPage.ReturnURL = Request.QueryString["prefsRedir"];
      }

      if (Request.QueryString["mode"] != null)
        Mode = Request.QueryString["mode"];

      MasterPage.SaveClick += new EventHandler(MasterPage_SaveClick);

      char[] del = new char[1];
      del[0] = delimiter;
      tlDataFields.delimiter = del;

      if (!Page.IsPostBack)
      {
        Setup_DataFields();
      }

      // Order matters: "networkSummaryDetails" contains "networkSummary", so it must be tested
      // first or detail pages would get the summary title.
      if (MasterPage.ReturnURL.IndexOf("networkSummaryDetails") >= 0)
      {
        MasterPage.Title = LangObject.getString(LangID, "SDE_TABLE_PREFERENCES") + " - " + LangObject.getString(LangID, "SDE_NETWORK_ACTIVITY_HISTORY");
        MasterPage.SelectedLeftItem = "NetworkSummary";
      }
      else if (MasterPage.ReturnURL.IndexOf("networkSummary") >= 0)
      {
        MasterPage.Title = LangObject.getString(LangID, "SDE_TABLE_PREFERENCES") + " - " + LangObject.getString(LangID, "SDE_NETWORK_TRAFFIC_SUMMARY");
        MasterPage.SelectedLeftItem = "NetworkSummary";
      }
      else if (MasterPage.ReturnURL.IndexOf("discovery") >= 0)
      {
        MasterPage.Title = LangObject.getString(LangID, "SDE_TABLE_PREFERENCES") + " - " + LangObject.getString(LangID, "SDE_DISCOVERY");
        MasterPage.SelectedLeftItem = "Discovery";
      }
      else if (MasterPage.ReturnURL.IndexOf("Customer") >= 0)
      {
        MasterPage.Title = LangObject.getString(LangID, "SDE_TABLE_PREFERENCES") + " - " + LangObject.getString(LangID, "SDE_CUSTOMERS_NETWORK_USERS");
        MasterPage.SelectedLeftItem = "Customer";
      }
    }

    /// <summary>
    /// Accepts absolute http/https URLs on the request host and relative URLs; null, empty and
    /// other schemes return false.
    /// </summary>
    private bool IsLocalReturnUrl(string url)
    {
      if (string.IsNullOrEmpty(url))
        return false;

      Uri absolute;
      if (Uri.TryCreate(url, UriKind.Absolute, out absolute))
      {
        return (absolute.Scheme == Uri.UriSchemeHttp || absolute.Scheme == Uri.UriSchemeHttps)
          && string.Equals(absolute.Host, Request.Url.Host, StringComparison.OrdinalIgnoreCase);
      }

      string trimmed = url.TrimStart();
      // Paths starting with "//" or a backslash are read by browsers as protocol-relative links to
      // another host, so they are refused before the relative check.
      if (trimmed.StartsWith("//") || trimmed.StartsWith("\\") || trimmed.StartsWith("/\\"))
        return false;

      Uri relative;
      return Uri.TryCreate(url, UriKind.Relative, out relative);
    }

    /// <summary>
    /// Fills both list boxes: included columns come from the cookie, available ones from
    /// appSettings, and defaults from a constant per mode. Exceptions are logged and leave the list
    /// boxes unbuilt.
    /// </summary>
    private void Setup_DataFields()
    {
      try
      {
        tlDataFields.displayLabel = LangObject.getString(LangID, "SDE_DISPLAY_FIELDS");
        tlDataFields.leftLabel = LangObject.getString(LangID, "SDE_AVAILABLE_FIELDS");
        tlDataFields.rightLabel = LangObject.getString(LangID, "SDE_INCLUDED_FIELDS");

        StringBuilder rightValue = new StringBuilder();
        StringBuilder rightText = new StringBuilder();
        StringBuilder leftValue = new StringBuilder();
        StringBuilder leftText = new StringBuilder();

        string appSettingsKey = "";
        string selColumns = "";
        string defColumns = "";

        switch (m_mode)
        {
          case GridModes.Discovery:           
            appSettingsKey = "selectColumnsDiscovery";
            bool isCWWPro = CWWPro;
            selColumns = getColumnsFromCookieDiscovery(CWWPro);
            if (isCWWPro)
            {
              defColumns = C_DATAFIELDCOLUMNS_DISCOVERY_DEFAULT_XDM;
            }
            else
            {
              defColumns = C_DATAFIELDCOLUMNS_DISCOVERY_DEFAULT_CWW;
            }
            break;

          case GridModes.NetworkSummary:            
            appSettingsKey = "selectColumnsNetworkSummary";
            selColumns = getColumnsFromCookieNetworkSummary();
            defColumns = C_DATAFIELDCOLUMNS_NETWORKSUMMARY_DEFAULT;
            break;

          case GridModes.NetworkSummaryDetailsDisco:            
            appSettingsKey = "selectColumnsNetworkSummaryDetailsDisco";
            selColumns = getColumnsFromCookieNetworkSummaryDetailsDisco();
            defColumns = C_DATAFIELDCOLUMNS_NETWORKSUMMARYDETAILSDISCO_DEFAULT;
            break;

          case GridModes.NetworkSummaryDetailsEvent:            
            appSettingsKey = "selectColumnsNetworkSummaryDetailsEvent";
            selColumns = getColumnsFromCookieNetworkSummaryDetailsEvent();
            defColumns = C_DATAFIELDCOLUMNS_NETWORKSUMMARYDETAILSEVENT_DEFAULT;
            break;

          case GridModes.DiscoveryResults:            
            appSettingsKey = "selectColumnsServer";
            selColumns = getColumnsFromCookieDiscoveryResults();
            defColumns = C_DATAFIELDCOLUMNS_DISCOVERYRESULTS_DEFAULT;
            break;
         
          case GridModes.DiscoveryResultsComputers:            
            appSettingsKey = "selectColumnsComputers";
            selColumns = getColumnsFromCookieDiscoveryResultsComputers();
            defColumns = C_DATAFIELDCOLUMNS_DISCOVERYRESULTSCOMPUTERS_DEFAULT;
            break;
          
          case GridModes.DeviceBasedAccountingUsers:     
            appSettingsKey = "selectColumnsDeviceBasedAccountingUsers";

            // The auto-refresh preference is hidden for this grid only in the Pro edition.
            if(GS.CWWPro)
              prefsAutoRefresh.Visible = false;
              
            selColumns = getColumnsFromCookieDeviceBasedAccounting();
            defColumns = "IsEnabled|FirstName|LastName|NetworkUserName|AccountingUserName|Email|FileStore";


            if (GS.CWWPro && Obrefen.DeviceManagement.Business.MobilePrinting.MobilePrintManager.GetAdminSettings().IsMobilePrintEnabled)
            {
              appSettingsKey = "selectColumnsDeviceBasedAccountingUsers";

              defColumns += "|Language";
            }
            else
            {
              if (GS.CWWPro)
                appSettingsKey = "selectColumnsDeviceBasedAccountingUsersMPrint";
              else
                appSettingsKey = "selectColumnsDeviceBasedAccountingUsersMPrintCWW";


              // String.Remove(index) cuts everything from the match to the end, so columns listed
              // after these two are dropped as well.
              if (selColumns.Contains("|IsMobilePrintEnabled"))
                selColumns = selColumns.Remove(selColumns.IndexOf("|IsMobilePrintEnabled"));
              if (selColumns.Contains("|DirectPrintingJobHoldStatus"))
                selColumns = selColumns.Remove(selColumns.IndexOf("|DirectPrintingJobHoldStatus"));
              if (defColumns.Contains("|IsMobilePrintEnabled"))
                defColumns = defColumns.Remove(defColumns.IndexOf("|IsMobilePrintEnabled"));
              if (defColumns.Contains("|DirectPrintingJobHoldStatus"))
                defColumns = defColumns.Remove(defColumns.IndexOf("|DirectPrintingJobHoldStatus"));
            }

            ((WidgetWithSkin_Text)lbl_Superscript1).Text = LangObject.getString(LangID, "SDE_1_FILTERFIELD_LIST1");
            break;

          case GridModes.GlobalUserList:                
            break;

          case GridModes.LocalUserList:                 
            break;

          case GridModes.SecureAuthUsers:               
            break;

          case GridModes.ServiceLog:                    
            break;

          case GridModes.EmailNotifications:            
           
            break;

          case GridModes.PeerToPeerFeeds:               
            break;

          default:

            break;
        }


        string disabledColumns = getDisabledCustomColumns();

        // With mobile printing off in Pro, this list replaces any configured disabled columns
        // rather than adding to them.
        if (GS.CWWPro && m_mode == GridModes.DeviceBasedAccountingUsers && !Obrefen.DeviceManagement.Business.MobilePrinting.MobilePrintManager.GetAdminSettings().IsMobilePrintEnabled)
        {
          disabledColumns = "IsMobilePrintEnabled,DirectPrintingJobHoldStatus";
        }


        // "nothing" is the sentinel for no disabled custom columns.
        if (disabledColumns != "nothing")
        {
          string[] disabledColumnsSplit = disabledColumns.Split(',');
          for (int i = 0; i < disabledColumnsSplit.Length; i++)
          {
            // Both forms are removed so a disabled column is stripped whether it sits in the
            // middle, at the end or at the start of the "|" list; a list holding only that column
            // keeps it.
            selColumns = selColumns.Replace("|" + disabledColumnsSplit[i], "");
            selColumns = selColumns.Replace(disabledColumnsSplit[i] + "|", "");
          }
        }

        StringCollection appSettingsColumns = new StringCollection();
        StringCollection cookiesColumns = new StringCollection();
        string custColumns;
        string custColumns_cleaned;
        string custLabel = " (" + LangObject.getString(LangID, "SDE_CUSTOM") + ")";

        string[] cookiesArray;
        string[] appArray;

        // getting columns from app
        string appColumns = ((NameValueCollection)Context.GetSection("appSettings"))[appSettingsKey];

        // Only affects the key "selectColumns", which no mode in the switch sets.
        if (GS.ADR && GS.ServiceAssistant && appSettingsKey.Equals("selectColumns"))
        {
          appColumns += ",ps_RMRDLastPublishDate";

        }
        if(GridModes.DeviceBasedAccountingUsers == m_mode && GS.CWWPro)
        {
          if (Obrefen.DeviceManagement.Business.MobilePrinting.MobilePrintManager.GetAdminSettings().IsMobilePrintEnabled)
            appColumns += ",Language";
        }
        // If the appSettings key is missing, appColumns is null and Split throws
        // NullReferenceException, which none of the catch blocks handle.
        appSettingsColumns.AddRange(appColumns.Split(','));
        RemoveDisabledColumns(ref appSettingsColumns, false);

        //getting columns from cookie (preferences)
        cookiesColumns.AddRange(selColumns.Split('|'));
        RemoveDisabledColumns(ref cookiesColumns, true);

        //getting enabled custom columns
        custColumns = getEnabledCustomColumns();

        // transfering to arrays to avoid an exception "Collection was modified"
        cookiesArray = new string[cookiesColumns.Count];
        appArray = new string[appSettingsColumns.Count];
        cookiesColumns.CopyTo(cookiesArray, 0);
        appSettingsColumns.CopyTo(appArray, 0);

        if (GridModes.DeviceBasedAccountingUsers == m_mode && GS.CWWPro)
        {
          if (!Obrefen.DeviceManagement.Business.MobilePrinting.MobilePrintManager.GetAdminSettings().IsMobilePrintEnabled) 
          {

            if (cookiesArray.Contains("Language"))
            {
              // Comparison is case-insensitive, so "language" in any casing is removed.
              cookiesArray = cookiesArray.Where(x => x.ToLower() != "language").ToArray();
            }
          }
        }

        // The cookie comes from the client, so its columns are checked against the configured list
        // before being shown.
        MimeZo.SecurityProvider.SecurityCommon.ValidateColumns(cookiesArray, appArray);

        string appSetting = "";
        string lang = "";
        for (int i = 0; i < cookiesArray.Length; i++)
        {
          appSetting = cookiesArray[i];
          lang = Table.translateColumn(appSetting, LangObject, LangID, m_mode);

          //will add custom columns name followed by (Custom)
          if (appSetting.StartsWith("pcc_Cust"))
            lang += custLabel;

          // "[1]" marks columns that also act as filter fields; lbl_Superscript1 explains the
          // mark.
          if (Common.valueInStringList(cookiesArray[i], Common.GetFilterColumnsForCustomerGrid()))
            lang += "[1]";

          {
            // These columns are never offered in either list, so a user cannot include or move
            // them.
            if ((!appSetting.Contains("DirectPrintingJobHoldStatus")) && (!appSetting.Contains("Language")) && (!appSetting.Contains("PrintPolicyPlanName")))
            {
              rightValue.Append(appSetting + delimiter);
              rightText.Append(lang + delimiter);
            }
          }
        }

        // Drops the trailing delimiter; an empty selection leaves the string empty.
        if (rightValue.Length > 0)
          rightValue.Remove(rightValue.Length - 1, 1);
        if (rightText.Length > 0)
          rightText.Remove(rightText.Length - 1, 1);

        tlDataFields.rightItemsValue = rightValue.ToString();
        tlDataFields.rightItemsText = rightText.ToString();

        for (int i = 0; i < appSettingsColumns.Count; i++)
        {
          //avoiding appsetting columns in cookie values
          if (!Common.valueInStringList(appSettingsColumns[i], selColumns, "|"))
          {
            appSetting = appSettingsColumns[i];
            bool IsAdd = true;
            lang = Table.translateColumn(appSetting, LangObject, LangID, m_mode);

            if (Common.valueInStringList(appSettingsColumns[i], Common.GetFilterColumnsForCustomerGrid()))
            {
              lang += "[1]";
            }
            if (appSetting.StartsWith("pcc_Cust"))
            {
              // Custom columns that are not enabled are left out of the available list.
              if (custColumns.IndexOf(appSetting) >= 0)
                lang += custLabel;
              else
                IsAdd = false;
            }
            if (appSetting.Contains("Language"))
            {
              IsAdd = false;
            }
            if (appSetting.Contains("DirectPrintingJobHoldStatus"))
            {
              IsAdd = false;
            }
            if (appSetting.Contains("PrintPolicyPlanName"))
            {
              IsAdd = false;
            }
            if (IsAdd)
            {
               leftValue.Append(appSetting + delimiter);
               leftText.Append(lang + delimiter);
            }
          }
        }

        if (leftValue.Length > 0)
          leftValue.Remove(leftValue.Length - 1, 1);
        if (leftText.Length > 0)
          leftText.Remove(leftText.Length - 1, 1);

        // to sort left side according to text values. sorting visible values (left text) solved the problem of javascript sorting case-sensitive
        string[] leftValuesArray = leftValue.ToString().Split(delimiter);
        string[] leftTextArray = leftText.ToString().Split(delimiter);
        // Sorts the values by their translated text, keeping value and text pairs aligned, so the
        // order does not depend on case-sensitive browser sorting.
        Array.Sort(leftTextArray, leftValuesArray);

        leftValue.Length = 0;
        leftValue.Append(string.Join(sdelimiter, leftValuesArray));
        leftText.Length = 0;
        leftText.Append(string.Join(sdelimiter, leftTextArray));

        tlDataFields.leftItemsValue = leftValue.ToString();
        tlDataFields.leftItemsText = leftText.ToString();

        // The default value and text lists use the same tab delimiter as the list box, replacing
        // the "|" used in the constants.
        tlDataFields.defaultItemsValue = defColumns.Replace("|", sdelimiter);

        string[] disabledColumnsArray = defColumns.Split('|');
        for (int i = 0; i < disabledColumnsArray.Length; i++)
        {
          tlDataFields.defaultItemsText += Table.translateColumn(disabledColumnsArray[i], LangObject, LangID, m_mode);
          if (Common.valueInStringList(disabledColumnsArray[i], Common.GetFilterColumnsForCustomerGrid()))
          {
            tlDataFields.defaultItemsText += "[1]";
          }
          tlDataFields.defaultItemsText += sdelimiter;
        }

        if (tlDataFields.defaultItemsText.Length > 0)
          tlDataFields.defaultItemsText = tlDataFields.defaultItemsText.Remove(tlDataFields.defaultItemsText.Length - 1, 1);

        tlDataFields.construct_listBoxes();

      }
      catch (ArgumentException argEx)
      {
        ErrorLog.getInstance().logError(argEx.StackTrace, argEx, "OBREFEN CWW");
        return;
      }
      catch (System.Web.HttpException httpEx)
      {
        ErrorLog.getInstance().logError(httpEx.StackTrace, httpEx, "OBREFEN CWW");
        return;
      }
      catch (IndexOutOfRangeException indEx)
      {
        ErrorLog.getInstance().logError(indEx.StackTrace, indEx, "OBREFEN CWW");
        return;
      }
      catch (OverflowException overEx)
      {
        ErrorLog.getInstance().logError(overEx.StackTrace, overEx, "OBREFEN CWW");
        return;
      }
      catch (SqlException sqlEx)
      {
        ErrorLog.getInstance().logError(sqlEx.StackTrace, sqlEx, "OBREFEN CWW");
        return;
      }
      catch (InvalidOperationException invEx)
      {
        ErrorLog.getInstance().logError(invEx.StackTrace, invEx, "OBREFEN CWW");
        return;
      }
      catch (InvalidCastException invCEx)
      {
        ErrorLog.getInstance().logError(invCEx.StackTrace, invCEx, "OBREFEN CWW");
        return;
      }
      catch (FormatException formEx)
      {
        ErrorLog.getInstance().logError(formEx.StackTrace, formEx, "OBREFEN CWW");
        return;
      }
      catch (NotSupportedException notSupEx)
      {
        ErrorLog.getInstance().logError(notSupEx.StackTrace, notSupEx, "OBREFEN CWW");
        return;
      }
      catch (OutOfMemoryException outOfMemoryEx)
      {
        ErrorLog.getInstance().logError(outOfMemoryEx.StackTrace, outOfMemoryEx, "OBREFEN CWW");
        return;
      }
    }

    override protected void OnInit(EventArgs e)
    {
      //
      // CODEGEN: This call is required by the ASP.NET Web Form Designer.
      //
      InitializeComponent();
      base.OnInit(e);
    }

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {

    }

    /// <summary> 
    /// The save button was clicked - stores the selected columns in a cookie and returns to the calling page
    /// </summary>
    private void MasterPage_SaveClick(Object sender, EventArgs e)
    {
      // Saves the right-hand list as a "|"-joined, escaped cookie and then redirects back.
      MasterPage.DisableSmartNav = true;

      if (Page.IsValid)
      {
        Apply();

        string[] rightValue = null;
        string[] rightText = null;

        tlDataFields.getRightItems(out rightValue, out rightText);

        string selectedColumns = selectedColumns = "";
     
        switch (m_mode)
        {

          case GridModes.Discovery:
            selectedColumns = C_DATAFIELDCOLUMNS_DISCOVERY;
            break;

          case GridModes.NetworkSummary:
            selectedColumns = C_DATAFIELDCOLUMNS_NETWORKSUMMARY;
            break;

          case GridModes.NetworkSummaryDetailsDisco:
            selectedColumns = C_DATAFIELDCOLUMNS_NETWORKSUMMARYDETAILSDISCO;
            break;

          case GridModes.NetworkSummaryDetailsEvent:
            selectedColumns = C_DATAFIELDCOLUMNS_NETWORKSUMMARYDETAILSEVENT;
            break;

          case GridModes.DiscoveryResults:
            selectedColumns = C_DATAFIELDCOLUMNS_DISCOVERYRESULTS;
            break;

          case GridModes.DiscoveryResultsComputers:
            selectedColumns = C_DATAFIELDCOLUMNS_DISCOVERYRESULTSCOMPUTERS;
            break;

          case GridModes.DeviceBasedAccountingUsers:                
            selectedColumns = C_DATAFIELDCOLUMNS_DEVICEBASEDACCOUNTINGUSERS;
            break;

          default:

            break;
        }

        // The column list is posted by the browser, so it is checked again before it is written to
        // the cookie.
        MimeZo.SecurityProvider.SecurityCommon.IsValidColumns(rightValue);
        string sTemp = string.Join("|", rightValue);
        // For modes without a case here the cookie name stays empty.
        HttpCookie colCookie = new HttpCookie(selectedColumns, MimeZo.SecurityProvider.SecurityCommon.Escape(sTemp));
        // Without the session flag the cookie lasts 30 days; with it, the cookie is a session
        // cookie.
        if (HttpContext.Current != null && !Obrefen.CWW.CWWLib.SecurityCommon.GetFromSessionContainer<bool>(HttpContext.Current.Session["HttpCookieSSL"]))
        {
          colCookie.Expires = DateTime.Now.AddDays(30);
        }
        colCookie.Secure = HttpContext.Current.Request.IsSecureConnection;
        colCookie.HttpOnly = true;
        Response.SetCookie(colCookie);

        // Customer group pages reopen on the customers tab; the flag is joined with "&" when the
        // return URL already has a query string, otherwise with "?".
        if (MasterPage.ReturnURL.IndexOf("CustomerGroup") >= 0 && !string.IsNullOrEmpty(MasterPage.ReturnURL))
        {
          MasterPage.ReturnURL = MasterPage.ReturnURL + (MasterPage.ReturnURL.IndexOf('?') >= 0 ? "&" : "?") + "SetCustomersTab=1";
        }

        Response.Redirect(MasterPage.ReturnURL);

      }

    }

  }
}
