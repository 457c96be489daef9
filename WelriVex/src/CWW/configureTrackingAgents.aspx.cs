#region Using Directives
using System;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Collections;
using System.Collections.Specialized;

using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.Data.Conversion;
using MimeZo.Logging;
using MimeZo.Controllers;
using MimeZo.SecurityProvider;

using Obrefen.Net.Utilities;
using Obrefen.Net.Address;
using SecurityCommon = MimeZo.SecurityProvider.SecurityCommon;
#endregion Using Directives

#region Obrefen.CWW
namespace Obrefen.CWW {
  /// <summary>
  /// Page that handles the computer tracking agents 
  /// configuration
  /// </summary>
  public class configureTrackingAgents : CWWBasePage {

    #region Controls
    protected MasterPageTitleMainFrame MasterPage;
    protected Label lbComputersNotHavingAgent;
    protected Label lbUpdatePendingWarning;
    protected System.Web.UI.HtmlControls.HtmlInputHidden compGroupSelected;

    
    protected Obrefen.Gardetra.WidgetsServerControls.BoundBox Boundbox1;
    protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head boxHead;
    protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body Boundbox_body1;

    /* Reporting interval and time fields */
    protected Table Table6;
    protected Image Image15;
    protected CheckBox ckEditReportingTime;
    protected Label Label1;
    protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel Translabel20;
    protected RadioButton rdReportImmidiately;
    protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel Translabel22;
    protected RadioButton rdReportAt;
    protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel Translabel19;
    protected DropDownList listReportingHourList;
    protected Image Image17;
    protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel Translabel18;
    protected Image Image18;
    protected DropDownList listReportingIntervalList;
    protected TableRow mQuotaUserModeWarning;
    protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel Translabel240;
    
    /* Handshake period */
    protected CheckBox ckEditHandshakePeriod;
    protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel Translabel17;
    protected DropDownList listHandShakePeriodList;

    /* Failure removal timeout */ 
    protected CheckBox ckEditFailureRemovalTimeout;
    protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel Translabel16;
    protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel Styledlabel5;
    protected DropDownList listFailureRemovalTimeoutList;

    /* Scheduled removal */
    protected CheckBox ckEditScheduledRemoval;
    protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel Translabel15;
    protected RadioButton rdNoScheduledRemoval;
    protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel Translabel14;
    protected RadioButton rdScheduledRemoval;
    protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel Translabel13;
    protected uc_datetime ScheduledRemovalDate;
    protected CustomValidator removalDateValidator;
    protected Image Image16;

    /* Email alerts */
    protected CheckBox ckEditEmailAlertsStatus;
    protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel Translabel28;
    protected CheckBox ckEmailAlertsEnabled;
    
    /* Communication failure timeout */
    protected CheckBox ckEditCommunicationFailureTimeout;
    protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel Translabel29;
    protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel Styledlabel6;
    protected DropDownList listCommunicationFailureTimeoutList;
    protected CustomValidator cftValidator;
    protected Image Image1;

    /* Generic validation */
    protected Obrefen.Gardetra.WidgetsServerControls.ButtonContainer Buttoncontainer1;
    protected Obrefen.Gardetra.WidgetsServerControls.StyledButton btnSave;
    protected CustomValidator genericValidator;

    protected Obrefen.Gardetra.WidgetsServerControls.StyledButton Styledbutton2;
    #endregion

    protected Table Table1;
    protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel Translabel2;
    protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel Translabel3;
    protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel Styledlabel1;

    protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel Translabel4;
    protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel Styledlabel4;
    protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel Translabel6;
   

    #region Internal Data members

    HybridDictionary errorTable = new HybridDictionary();

    #endregion Internal Data members

    #region Page Event Handlers

    /// <summary>
    /// Page Load event handler
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void Page_Load(Object sender, System.EventArgs e) {


      if ( !Page.IsPostBack ) {

        // The group id is escaped before it is stored in the hidden field, because the value is
        // echoed back into the page.
        compGroupSelected.Value = SecurityCommon.Escape(Request.Params["ComputersGroupID"]);

        var compID = Request.Params["compID"];

        MasterPage.Title = LangObject.getString(LangID, "SDE_CONFIGURE_OBREFEN_PRINT");

        string tempStr = LangObject.getString(LangID, "SDE_SELECTED_COMPUTERS_HAVE") ;
        lbComputersNotHavingAgent.Text = genErrorText(tempStr, IconType.Messagebox_Info100);

         initializeControls();
        // A compID in the query string means single-computer mode. Without it, the computer list
        // must already be in session under "agentSelectedComputers", because this branch stores
        // nothing.
        if (compID != null) {

          //Save is used in validation
          StringCollection selectedComps = new StringCollection();          
          // Only an id that passes validation is stored for btnSave_Click. A rejected id leaves
          // the session collection empty, so a save then updates no computer.
          if (SecurityCommon.ValidateRequestData(out int tempCompID, compID))
                        selectedComps.Add(tempCompID.ToString());
          Session["agentSelectedComputers"] = new XDMStringCollection(selectedComps);          

          // int.Parse throws if compID is not a valid integer, even after the validation above
          // rejected it.
          SingleComputerSelected(int.Parse(compID));
        } else {

          MultipleComputersSelected();
        }

        // If quota is in user mode don't let change reporting interval, quotas 
        // won't get reported if they are set to report immediately
        if ( GS.gs_PrintControlQuotaMode == 1 ) {
          rdReportImmidiately.Enabled = false;
          rdReportAt.Enabled = false;
          mQuotaUserModeWarning.Visible = true;
        }
      }
    }

    /// <summary>
    /// Handles page processing for when multiple computers are 
    /// selected for configuration
    /// </summary>
    private void MultipleComputersSelected() {
      // With several computers selected, the controls show default properties rather than any one
      // agent's values. Only sections whose edit checkbox is ticked are applied on save.
      lbComputersNotHavingAgent.Visible = true;
      lbUpdatePendingWarning.Visible = false;

      PrintAgentProperties defaultProps = new PrintAgentProperties();
      PopulateControlsWithAgentProperties(defaultProps);
    }

    /// <summary>
    /// Handles page processing for when only one computer
    /// is selected for configuration
    /// </summary>
    /// <param name="compID"> ID of the selected computer</param>
    private void SingleComputerSelected(int compID) {

      // With one computer, every section is forced on and its edit checkbox hidden, so saving
      // writes all settings back to that agent.
      lbComputersNotHavingAgent.Visible = false;
      ckEditReportingTime.Checked = true;
      ckEditHandshakePeriod.Checked = true;
      ckEditFailureRemovalTimeout.Checked = true;
      ckEditScheduledRemoval.Checked = true;
      ckEditEmailAlertsStatus.Checked = true;
      ckEditCommunicationFailureTimeout.Checked = true;

      // hide the enable checkboxes.
      ckEditReportingTime.Visible = false;
      ckEditHandshakePeriod.Visible = false;
      ckEditFailureRemovalTimeout.Visible = false;
      ckEditScheduledRemoval.Visible = false;
      ckEditEmailAlertsStatus.Visible = false;
      ckEditCommunicationFailureTimeout.Visible = false;

      String compName = new ComputersDB(GS.Dsn).getComputerNameByID(compID);
      MasterPage.Title = LangObject.getString(LangID, "SDE_CONFIGURE_OBREFEN_PRINT") + ": " + compName;
      PrintAgentProperties props = new Computers(GS).getComputerAgentProperties(compID);

      
      // A null result means the agent's properties could not be read. Save is disabled so nothing
      // is written over unknown values.
      if ( props == null ) {
        btnSave.Enabled = false;
        genericValidator.IsValid = false;
        genericValidator.ErrorMessage = genErrorText( LangObject.getString(LangID, "SDE_INTERNAL_ERROR"), IconType.Messagebox_Criticalx100);
        return;
      }

      PrintAgentProperties.ConfigureError configureError = props.CanConfigureProperties();
      if ( configureError != PrintAgentProperties.ConfigureError.Success ) {
        String errorString = LangObject.getString(LangID, "SDE_CANNOT_CONFIGURE_PROPERTIES") + " ";
        errorString += GetStringForConfigureError(configureError);

        btnSave.Enabled = false;
        genericValidator.IsValid = false;
        genericValidator.ErrorMessage = genErrorText( errorString, IconType.Messagebox_Criticalx100);
        return;
      }

      // Changes that are still pending are shown with the last communication time. The time is
      // escaped and the whole fragment is sanitized, because it goes into a label as HTML.
      if ( props.PropertiesModified ) {
        String updateWarning = LangObject.getString(LangID, "SDE_UPDATE_PENDING_LAST") + ": ";
        updateWarning += SecurityCommon.Escape(props.LastCommunicationTime.ToString());
        lbUpdatePendingWarning.Text =  SanitizerCenter.GetSafeHtmlFragment( genErrorText( updateWarning, IconType.Messagebox_Info100 ));
        lbUpdatePendingWarning.Visible = true;        
      }

      PopulateControlsWithAgentProperties(props);

    }

    /// <summary>
    /// Populates all the configuration controls with the respective
    /// values from the agent properties structure
    /// </summary>
    /// <param name="props"> Print Agent properties</param>
    private void PopulateControlsWithAgentProperties(PrintAgentProperties props) {

      // In quota mode 1 the page always shows report-immediately, whatever is stored.
      if ( props.ReportImmediate || GS.gs_PrintControlQuotaMode == 1) {
        rdReportImmidiately.Checked = true;
        listReportingHourList.Enabled = false;
        listReportingIntervalList.Enabled = false;
      }
      else {
        rdReportAt.Checked = true;
        // Setting SelectedValue throws if the stored value is not among the list items, so
        // initializeControls must run first and must include every value an agent can hold.
        listReportingHourList.SelectedValue = props.ReportingTimeHour.ToString();
        listReportingIntervalList.SelectedValue = props.ReportingTimeInterval.ToString();
      }

      listHandShakePeriodList.SelectedValue = props.HandshakeInterval.ToString();

      // DateTime.MinValue marks "no scheduled removal". The date picker still gets now plus one
      // month, so switching to scheduled removal starts with a future date.
      if ( props.ScheduledRemovalDate == DateTime.MinValue ) {
        rdNoScheduledRemoval.Checked = true;
        ScheduledRemovalDate.setDateTime(DateTime.Now.AddMonths(1));
        ScheduledRemovalDate.enable(false);
      }
      else {
        ScheduledRemovalDate.setDateTime(props.ScheduledRemovalDate);
        rdScheduledRemoval.Checked = true;
      }
      
      listFailureRemovalTimeoutList.SelectedValue = props.FailureRemovalTimeout.ToString();
      ckEmailAlertsEnabled.Checked = props.EmailAlertsEnabled;
      listCommunicationFailureTimeoutList.SelectedValue = props.CommunicationFailureTimeout.ToString();
    }

    /// <summary>
    /// OnInit override for overriding language jquery translations for this page
    /// </summary>
    /// <param name="e"></param>
    protected override void OnInit(EventArgs e)
    {
            // The decodeInputValues script is registered on every request, postbacks included, so
            // the client decodes input values each time the page renders.
            InitializeComponent();
            base.OnInit(e);

            StringBuilder javascriptInputValue = new StringBuilder();
            javascriptInputValue.AppendLine("<script language=\"javascript\">");
            javascriptInputValue.AppendLine(" $(document).ready(decodeInputValues);");
            javascriptInputValue.AppendLine(" </script>");
            ScriptManager.RegisterClientScriptBlock(this, typeof(string), "JavacriptdecodeInputValues", javascriptInputValue.ToString(), false);
    }
    private void InitializeComponent()
    {

    }

    #endregion Page Event Handlers

    #region Utility Functions

    /// <summary>
    /// Copys the agent configuration UI settings to the passed in Print
    /// Agent properties structure
    /// </summary>
    /// <param name="props"> Print Agent properties </param>
    private void MergeUIAgentConfigChanges( ref PrintAgentProperties props ) {

      //Reporting interval and time
      if ( ckEditReportingTime.Checked && GS.gs_PrintControlQuotaMode != 1 ) {
        if ( rdReportImmidiately.Checked ) {
          props.ReportImmediate = true;
        } else {
          // The lists are re-enabled before they are read, because they were rendered disabled
          // when report-immediately was shown.
          listReportingHourList.Enabled = true;
          listReportingIntervalList.Enabled = true;
          props.ReportImmediate = false;
          props.ReportingTimeHour = Int32.Parse(listReportingHourList.SelectedValue);
          props.ReportingTimeInterval = Int32.Parse(listReportingIntervalList.SelectedValue);
        }
      }

      //Handshake period
      if ( ckEditHandshakePeriod.Checked ) {
        props.HandshakeInterval = Int32.Parse(listHandShakePeriodList.SelectedValue);
      }

      //Failure removal period
      if ( ckEditFailureRemovalTimeout.Checked ) {
        props.FailureRemovalTimeout = Int32.Parse(listFailureRemovalTimeoutList.SelectedValue);
      }

      //Scheduled removal
      if ( ckEditScheduledRemoval.Checked ) {
        if ( rdNoScheduledRemoval.Checked ) {
          // MinValue is stored to mean "no scheduled removal", matching the check in
          // PopulateControlsWithAgentProperties.
          props.ScheduledRemovalDate = DateTime.MinValue;
        } else {
          // The picker may have been rendered disabled, so it is enabled before its value is read.
          ScheduledRemovalDate.enable(true);
          props.ScheduledRemovalDate = ScheduledRemovalDate.getDateTime();
        }
      }

      //Email alerts
      if ( ckEditEmailAlertsStatus.Checked ) {
        props.EmailAlertsEnabled = ckEmailAlertsEnabled.Checked;
      }

      //Communication failure timeout
      if ( ckEditCommunicationFailureTimeout.Checked ) {
        props.CommunicationFailureTimeout = Int32.Parse(listCommunicationFailureTimeoutList.SelectedValue);
      }

    }

    /// <summary>
    /// Validates the UI controls, to make sure that the values
    /// are valid, and supports all logic that would make
    /// the print agent go awry
    /// </summary>
    /// <returns> true for valid settings, false otherwise </returns>
    private Boolean ValidateSettings() {
      // Both lists are checked even when their edit checkboxes are off. A default pair that breaks
      // the rule below can therefore block a multi-computer save.
      Int32 communicationFailureTimeout = Int32.Parse(listCommunicationFailureTimeoutList.SelectedValue);
      Int32 handshakePeriod = Int32.Parse(listHandShakePeriodList.SelectedValue);

      //communication failure timeout should not be less than handshakeperiod
      if ( communicationFailureTimeout <= handshakePeriod ) {
        cftValidator.IsValid = false;
        cftValidator.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_COMMUNICATION_FAILURE_TIMEOUT1"), IconType.Messagebox_Criticalx100);
        return false;
      }

      if ( ckEditScheduledRemoval.Checked && !rdNoScheduledRemoval.Checked ) {
        ScheduledRemovalDate.enable(true);
        // MinValue from the picker is taken to mean no valid date was entered.
        if ( ScheduledRemovalDate.getDateTime() == DateTime.MinValue ) {
          removalDateValidator.IsValid = false;
          removalDateValidator.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_INVALID_DATE"), IconType.Messagebox_Criticalx100);
          return false;
        }

        // The date is compared with today at midnight, so any time today or earlier is rejected.
        if ( ScheduledRemovalDate.getDateTime() <= DateTime.Today ) {
          removalDateValidator.IsValid = false;
          removalDateValidator.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_SCHEDULED_DATE_TIME"), IconType.Messagebox_Criticalx100);
          return false;
        }
      }


      return true;
    }

    #endregion Utility Functions

    #region UI Event Handlers

    protected void btnSave_Click(object sender, EventArgs e) {

      // A failed validation saves nothing for any computer.
      if ( !ValidateSettings() )
        return;

      // The computer ids come only from session. A missing session entry leaves the collection
      // empty, so the loop does nothing and the page still logs and redirects.
      StringCollection selectedComputers = new StringCollection();
      if ( Session["agentSelectedComputers"]     != null
           && ((XDMStringCollection) Session["agentSelectedComputers"]).stringCollection != null) {
        selectedComputers = ((XDMStringCollection) Session["agentSelectedComputers"]).stringCollection;
      }

      StringEnumerator iter = null;
      if ( selectedComputers != null )
        iter = selectedComputers.GetEnumerator();


      ComputersDB cdDB = new ComputersDB(GS.Dsn);
      Computers comp = new Computers(GS);

      if ( iter != null )
        while ( iter.MoveNext() ) {
          // Int32.Parse throws on a stored id that is not numeric, stopping the save partway.
          // Computers already processed stay updated.
          Int32 id = Int32.Parse(iter.Current);
          PrintAgentProperties props = comp.getComputerAgentProperties(id);

          // A computer whose properties cannot be read is skipped silently and does not go into
          // errorTable.
          if ( props != null ) {
            PrintAgentProperties.ConfigureError error = props.CanConfigureProperties();
            // Computers that cannot be configured are grouped by error, each error keeping a
            // comma-separated list of computer names. For example, two uninstalled agents give
            // "PC1, PC2" under NotInstalled.
            if ( error != PrintAgentProperties.ConfigureError.Success ) {
              //add this to the error dictionary
              if ( errorTable.Contains(error) ) {
                errorTable[error] = (String) errorTable[error] + ", " + cdDB.getComputerNameByID(id);
              } else {
                errorTable.Add(error, cdDB.getComputerNameByID(id));
              }

              continue;
            }

            //Update the properties from the UI
            MergeUIAgentConfigChanges(ref props);

            //Write back the properties
            comp.updateComputerAgentConfigProperties(id, props);

          }// End if prop != NULL

        }// End While


      // When some computers fail, the others have already been saved. The page stays open with the
      // error list, and neither the action log nor the redirect happens.
      if ( errorTable.Count > 0 ) {
        StringBuilder errorString = new StringBuilder();
        errorString.Append(LangObject.getString(LangID, "SDE_CANNOT_CONFIGURE_PROPERTIES1") + "<br>");

        foreach ( DictionaryEntry entry in errorTable ) {
          errorString.AppendFormat("{0} : {1}<br>", entry.Value, GetStringForConfigureError((PrintAgentProperties.ConfigureError)entry.Key));
        }

        genericValidator.ErrorMessage = genErrorText(errorString.ToString(), IconType.Messagebox_Criticalx100);
        genericValidator.IsValid = false;
        return;
      }


      ActionLog.addActionLog( GS
                            , "SDE_DEVICES"
                            , "SDE_QUEUES"
                            , "SDE_JOB_TRACKING_SETTINGS"
                            , getRemoteUserID()
                            , DateTime.Now
                            , getRemoteUserAddress() );

      returnCaller();
    }

    /// <summary>
    /// Takes an configure error and gives a localized error
    /// string associated with it
    /// </summary>
    /// <param name="error"> Error from Computer Agent Properties IsConfigurable </param>
    /// <returns> String for the error </returns>
    private String GetStringForConfigureError( PrintAgentProperties.ConfigureError error ) {

      if ( error == PrintAgentProperties.ConfigureError.NotInstalled )
        return LangObject.getString(LangID, "SDE_AGENT_NOT_INSTALLED");
      if ( error == PrintAgentProperties.ConfigureError.AgentInfoUnavailable )
        return LangObject.getString(LangID, "SDE_AGENT_INSTALL_INFORMATION");
      if ( error == PrintAgentProperties.ConfigureError.AgentSoftwareNotInstalled )
        return LangObject.getString(LangID, "SDE_AGENT_SOFTWARE_INSTALLED");
      if ( error == PrintAgentProperties.ConfigureError.AgentDoesNotSupportUpdates )
        return LangObject.getString(LangID, "SDE_AGENT_DOES_NOT");

      // An error code with no mapping gives an empty string, so its line shows only the computer
      // names.
      return "";
    }

    /// <summary>
    /// Returns the user to the appropriate server page depending
    /// on the current querystring.  If a previous server page was
    /// present it returns the user to it, otherwise it returns the
    /// user to the 'displayComputers.aspx' page
    /// </summary>
    private void returnCaller() {

      // Only a relative returnURL that passes IsLocalUrl is followed, which keeps redirects on
      // this site.
      String returnURL = IsLocalUrl(Request.Params["returnURL"]) ? Request.Params["returnURL"] : null;

      if ( returnURL != null ) {
        Response.Redirect(returnURL);
      } else if ( Request.Params["serverID"] != null ) {
        Response.Redirect("serverInfo.aspx?serverID=" + Request.Params["compID"]);
      } else if ( ComputerID == null || ComputerID == String.Empty ) {
        Response.Redirect("displayComputers.aspx?ComputersGroupID=" + Request.Params["ComputersGroupID"]);
      } else {
        // returnURL is always null on this branch, so the returnURL parameter is appended with an
        // empty value.
        Response.Redirect("ComputerInfo.aspx?ComputersGroupID=" + Request.Params["ComputersGroupID"] + "&ComputerID=" + Request.Params["compID"]+"&returnURL=" + returnURL);
      }
    }

    private static Boolean IsLocalUrl(String url) {
      // A URL is rejected if it is empty, starts with whitespace, or contains control characters.
      if ( String.IsNullOrEmpty(url) || Char.IsWhiteSpace(url[0]) )
        return false;
      foreach ( Char c in url ) {
        if ( Char.IsControl(c) )
          return false;
      }
      // Protocol-relative forms such as "//" and the backslash variants browsers treat the same
      // way are rejected. Only a string that parses as a relative URI is accepted.
      if ( url.StartsWith("//") || url.StartsWith("/\\") || url.StartsWith("\\") )
        return false;
      return Uri.TryCreate(url, UriKind.Relative, out Uri ignored);
    }

    protected void btnCancel_Click(object sender, EventArgs e) {
      returnCaller();
    }

    /// <summary>
    /// Initializes the timeout drop down controls with their
    /// values
    /// </summary>
    private void initializeControls() {

      // Hours run from 0 to 23. The value is the bare hour, while the text shows the hour as
      // "H:00".
      for ( Int32 i = 0 ; i != 24 ; i++ ) {
        ListItem item = new ListItem(i + ":00", i.ToString());
        listReportingHourList.Items.Add(item);
      }

      String minutes = LangObject.getString(LangID, "SDE_MINUTES1");
      String hour = LangObject.getString(LangID, "SDE_HOUR");
      String hours = LangObject.getString(LangID, "SDE_HOURS1");
      String days = LangObject.getString(LangID, "SDE_DAYS1");
      String day = LangObject.getString(LangID, "SDE_DAY");
      String week = LangObject.getString(LangID, "SDE_WEEK");

      listReportingIntervalList.Items.Add(new ListItem("1 " + hour, "1"));
      listReportingIntervalList.Items.Add(new ListItem("2 " + hours, "2"));
      listReportingIntervalList.Items.Add(new ListItem("4 " + hours, "4"));
      listReportingIntervalList.Items.Add(new ListItem("6 " + hours, "6"));
      listReportingIntervalList.Items.Add(new ListItem("12 " + hours, "12"));

      // Handshake and communication-failure values are both in minutes, which is what lets
      // ValidateSettings compare them directly. For example, 1 day is 1440 and 1 week is 10080.
      listHandShakePeriodList.Items.Add(new ListItem("30 " + minutes, "30"));
      listHandShakePeriodList.Items.Add(new ListItem("1 " + hour, "60"));
      listHandShakePeriodList.Items.Add(new ListItem("2 " + hours, "120"));
      listHandShakePeriodList.Items.Add(new ListItem("4 " + hours, "240"));
      listHandShakePeriodList.Items.Add(new ListItem("6 " + hours, "360"));
      listHandShakePeriodList.Items.Add(new ListItem("12 " + hours, "720"));
      listHandShakePeriodList.Items.Add(new ListItem("1 " + day, "1440"));
      listHandShakePeriodList.Items.Add(new ListItem("2 " + days, "2880"));
      listHandShakePeriodList.Items.Add(new ListItem("1 " + week, "10080"));

      // Failure removal values are in days, not minutes.
      listFailureRemovalTimeoutList.Items.Add(new ListItem("30 " + days, "30"));
      listFailureRemovalTimeoutList.Items.Add(new ListItem("60 " + days, "60"));
      listFailureRemovalTimeoutList.Items.Add(new ListItem("90 " + days, "90"));

      listCommunicationFailureTimeoutList.Items.Add(new ListItem("1 " + hour, "60"));
      listCommunicationFailureTimeoutList.Items.Add(new ListItem("2 " + hours, "120"));
      listCommunicationFailureTimeoutList.Items.Add(new ListItem("4 " + hours, "240"));
      listCommunicationFailureTimeoutList.Items.Add(new ListItem("6 " + hours, "360"));
      listCommunicationFailureTimeoutList.Items.Add(new ListItem("12 " + hours, "720"));
      listCommunicationFailureTimeoutList.Items.Add(new ListItem("1 " + day, "1440"));
      listCommunicationFailureTimeoutList.Items.Add(new ListItem("7 " + days, "10080"));
      listCommunicationFailureTimeoutList.Items.Add(new ListItem("30 " + days, "43200"));
    }

    #endregion UI Event Handlers
  }
}
#endregion Obrefen.CWW
