#region Using Directives
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.Controls;
using Obrefen.Gardetra.WidgetsServerControls;
using System.Text;
using System.Web.UI.WebControls.Expressions;
using MimeZo.Services.API.Client.DotNetServiced;
using System.Data.SqlClient;
using MimeZo.Domain;
using MimeZo.Services.API.Client;
using MimeZo.Logging;
#endregion

namespace Obrefen.CWW
{
public partial class Administration_UserMngt_ActiveDirectoryImport : CWWBasePage
{
    #region VARIABLES AND ACCESSORS
    protected MasterPageAdmin MasterPage;
    protected System.Web.UI.WebControls.Panel importBusyPanel;
    protected System.Web.UI.HtmlControls.HtmlGenericControl importBusyContent;
    protected Obrefen.Gardetra.WidgetsServerControls.Spacer Spacer2;
    protected ImportStatusControl importStatus;
    protected Obrefen.Gardetra.WidgetsServerControls.Spacer Spacer1;
    protected Controls_ActiveDirectoryCtrl ActiveDirectoryCtrl1;
    protected Obrefen.Gardetra.WidgetsServerControls.Spacer Spacer3;
    protected Obrefen.Gardetra.WidgetsServerControls.BoundBox importOptionsBoundBox;
    protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head BoundBox_Head3;
    protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_Body3;
    protected uc_SchedulerEvent importScheduleCtrl;
    protected Obrefen.Gardetra.WidgetsServerControls.Seperator Seperator1;
    protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel1;
    protected System.Web.UI.WebControls.CheckBox createCustomersCheckbox;
    protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel2;
    protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel3;
    protected System.Web.UI.WebControls.CheckBox updateCustomersCheckbox;
    protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel4;
    protected Obrefen.Gardetra.WidgetsServerControls.Seperator Seperator2;
    protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel5;
    protected System.Web.UI.WebControls.RadioButton mCustomerEnabledRadioButton;
    protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel6;
    protected System.Web.UI.WebControls.RadioButton mCustomerAllRadioButton;
    protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel7;
    protected Obrefen.Gardetra.WidgetsServerControls.Spacer Spacer5;
    protected Obrefen.Gardetra.WidgetsServerControls.Spacer Spacer4;
    protected FieldMapping fieldMapping;
    protected ChargebackFormat mChargebackFormat;

    //Schedule parameters

    private const short AUDIT_LOG_ACTIVE_DIRECTORY_CUSTOMER_EVENTID = 1200;
    private const string AUDIT_LOG_DESCRIPTION_ACTIVE_DIRECTORY_CUSTOMER_IMPORT_SCHEDULED = "SDE_ACTIVE_DIRECTORY_CUSTOMER1";

    /// <summary>
    /// Checking the "all" radio button means disabled accounts are imported too; setting false
    /// unchecks it without checking the "enabled only" button.
    /// </summary>
    public bool ImportDisabledUsers
    {
        get { return mCustomerAllRadioButton.Checked; }

        set { mCustomerAllRadioButton.Checked = value; }
    }

    private SchedActiveDirectoryCustomerImport adSchedulerEvent;

    /// <summary>
    /// Created on first use and reused for the rest of the request, so the status display and
    /// Import Now share one scheduler event object.
    /// </summary>
    private SchedActiveDirectoryCustomerImport ADSchedulerEvent
    {
        get
        {
            if (null == adSchedulerEvent)
            {
                adSchedulerEvent = new SchedActiveDirectoryCustomerImport(GS);
                adSchedulerEvent.LangID = LangID;
            }

            return adSchedulerEvent;
        }
    }

    private bool IsImportToXsm
    {
        get { return Customers.GetImportDestination(GS) == CustomerImportDestination.Xsm; }
    }
    #endregion

    /// <summary>
    /// Handlers and the decode script are registered in Init so they are in place before postback
    /// events fire.
    /// </summary>
    protected void Page_Init(object sender, System.EventArgs e)
    {
        //to enable save button
        MasterPage.ApplyButton = true;
        //to set save event
        MasterPage.ApplyClick += new EventHandler(MasterPage_applyClick);

        importScheduleCtrl.HoursEnabled = false;

        StringBuilder sbScript = new StringBuilder();
        sbScript.AppendLine("<script language=\"javascript\">");
        sbScript.AppendLine(" $(document).ready(decodeInputValues);");
        sbScript.AppendLine(" </script>");
        // Registered under a fixed key, so it is emitted once per page even if Init runs the
        // registration again.
        ScriptManager.RegisterClientScriptBlock(this, typeof(string), "JavacriptdecodeInputValues", sbScript.ToString(), false);
    }

    protected void Page_Load(object sender, System.EventArgs e)
    {
        // Cleared on every request because CustomValidation appends messages with +=; without
        // this, errors would pile up across postbacks.
        ActiveDirectoryCtrl1.CustomValidator.ErrorMessage = "";
        ActiveDirectoryCtrl1.OnOpenActiveDirectory += new EventHandler(ActiveDirectoryCtrl1_OnOpenActiveDirectory);

        // Validation runs in Load so Page.IsValid is set before the test-mapping click handler
        // reads it, since that handler does not validate itself.
        if (this.Page.IsPostBack)
        {
            this.Page.Validate();
        }

        SetupPage();
    }

    void ActiveDirectoryCtrl1_OnOpenActiveDirectory(object sender, EventArgs e)
    {
        ActiveDirectoryCtrl1.ActiveDirectoryEntityModelList =
        CWWActiveDirectoryClient.GetActiveDirectoryObjects(ActiveDirectoryCtrl1.SelectedActiveDirectoryPath, "(|(objectCategory=container)(objectCategory=OrganizationalUnit))");
    }

    void SetupPage()
    {
        // Stored settings are loaded only on the first GET; on postback the controls keep the
        // values the user has typed.
        if (!Page.IsPostBack)
        {
            Customers customers = new Customers(GS);
            // no scheduler, retrieve user settings from db table
            CustomerImportLdapSettings settings = customers.GetCustomerImportLdapSettings();

            ActiveDirectoryCtrl1.LdapContainers = customers.GetCustomerImportLdapContainers();
            createCustomersCheckbox.Checked = settings.CreateNewCustomers;
            updateCustomersCheckbox.Checked = settings.UpdateExistingCustomers;
            ImportDisabledUsers = settings.ImportDisabledUsers;
            fieldMapping.PrependDomainNameToUserName = settings.PrependDomainNameToUserName;
            fieldMapping.PrependDomainNameToNetworkUserName = settings.PrependDomainNameToNetworkUserName;
            fieldMapping.PrependDomainNameToAccountingUserName = settings.PrependDomainNameToAccountingUserName;
            // A null stored format falls back to PIN_GENERATED.
            fieldMapping.DefaulChargebackCodeFormat = (ChargebackCodeFormat)(settings.DefaulChargebackCodeFormat ?? (int)ChargebackCodeFormat.None);
            fieldMapping.ChargebackUsageMode = settings.IsChargebackEntryRestricted;
            fieldMapping.CreateNewChargeBackCode = settings.CreateNewChargeBackCode;
            mChargebackFormat.PinSeparatorString = settings.ChargebackPinSeparator;
            mChargebackFormat.MultipleSeparatorString = settings.MultipleChargebackCodeSeparator;

            SetupImportScheduleControls();
        }

        // Runs on every request so the busy panel and run statistics follow the scheduler's
        // current state.
        SetupImportStatus();

        // These handlers are attached on each request because event wiring does not persist
        // between postbacks.
        MasterPage.SaveClick += new EventHandler(MasterPage_SaveClick);
        MasterPage.CancelClick += new EventHandler(MasterPage_CancelClick);
        // Set again here after Init so the hours field stays off on every request.
        importScheduleCtrl.HoursEnabled = false;
        if (importScheduleCtrl?.RunNowButton != null)
        {
            importScheduleCtrl.RunNowButton.Click += new EventHandler(this.ImportNowButton_Click);
            importScheduleCtrl.RunNowButton.Text = "SDE_IMPORT_NOW1";
            importScheduleCtrl.RunNowButton.ConfirmText = "SDE_CHANGES_NEED_BE";
            importScheduleCtrl.RunNowButton.CausesValidation = true;
        }

        fieldMapping.TestButtonClick += new EventHandler(fieldMapping_TestButtonClick);
    }

    void MasterPage_CancelClick(object sender, EventArgs e)
    {
        ReturnToCallerPage();
    }

    void MasterPage_SaveClick(object sender, EventArgs e)
    {
        CustomValidation();

        if (!Page.IsValid)
        {
            return;
        }

        // Validation must pass first; Save runs only when every configured server answered the
        // connectivity test.
        Save(saveConfig: true, saveChargebackSettings: true, saveADSettings: true, saveSchedEvent: true);
        ReturnToCallerPage();
    }

    void MasterPage_applyClick(object sender, EventArgs e)
    {
        CustomValidation();

        if (!Page.IsValid)
        {
            return;
        }

        Save(saveConfig: true, saveChargebackSettings: true, saveADSettings: true, saveSchedEvent: true);
    }

    void ReturnToCallerPage()
    {
        string resultsButtonUrl =
                Page.ResolveUrl("~/Administration/toolAdmin.aspx?fromDetail=true" + "&" + "page=" + Request.QueryString["page"]);

        Response.Redirect(resultsButtonUrl);
    }

    protected void ImportNowButton_Click(object sender, EventArgs e)
    {
        CustomValidation();

        if (!Page.IsValid)
        {
            return;
        }

        // Settings are saved before the run so the import uses what is on screen rather than
        // earlier stored values.
        Save(saveConfig: true, saveChargebackSettings: true, saveADSettings: true, saveSchedEvent: true);

        // A run already in progress is not started a second time, but the "started" message and
        // audit entry below are still shown and written.
        if (!ADSchedulerEvent.getScheduler().IsEventRunning(ADSchedulerEvent.EventName))
        {
            ADSchedulerEvent.RunOnce();
        }

        ShowImportBusy(isBusy: true, importNowStarted: true);
        ActionLog.addActionLog(GS,
                                                                                 "SDE_ADMINISTRATION",
                                                                                 "SDE_ACTIVE_DIRECTORY_CUSTOMER",
                                                                                 "SDE_IMPORT_STARTED",
                                                                                 getRemoteUserID(),
                                                                                 System.DateTime.Now,
                                                                                 getRemoteUserAddress());
    }

    void fieldMapping_TestButtonClick(object sender, EventArgs e)
    {
        if (!Page.IsValid)
        {
            return;
        }

        // The schedule is left unsaved; only the mappings and server settings the preview page
        // reads are saved.
        Save(saveConfig: true, saveChargebackSettings: true, saveADSettings: true, saveSchedEvent: false);

        bool isMappingLoaded = IsFieldMappingLoaded();

        // The preview page is opened only when the mapping lists have entries; otherwise they are
        // reloaded and the user stays here.
        if (isMappingLoaded)
        {
            Server.Transfer("ActiveDirectoryTestMapping.aspx");
        }
    }

    /// <summary>
    /// True if at least one mapping drop-down has items. When none do, the lists are refreshed as a
    /// side effect.
    /// </summary>
    bool IsFieldMappingLoaded()
    {
        bool isMappingLoaded = false;

        foreach (LabeledDropDownList listctrl in this.fieldMapping.DropDownLists)
        {
            if (listctrl.DropDownList.Items.Count > 0)
            {
                isMappingLoaded = true;
            }
        }

        if (!isMappingLoaded)
        {
            fieldMapping.Refresh();
        }

        return isMappingLoaded;
    }

    public void CustomValidation()
    {
        fieldMapping.validateFieldMappings();

        ActiveDirectoryCtrl1.CustomValidator.Visible = false;
        // Servers are required only when a schedule is set; with "never" checked, an empty server
        // list passes this check.
        if (ActiveDirectoryCtrl1.LdapServers.Count == 0 && ! importScheduleCtrl.IsNeverChecked)
        {
        ActiveDirectoryCtrl1.CustomValidator.ErrorMessage
                   += genErrorText(getString("SDE_ADD_ACTIVE_DIRECTORY"), IconType.Error);
        ActiveDirectoryCtrl1.CustomValidator.IsValid = false;
        ActiveDirectoryCtrl1.CustomValidator.Visible = true;


            return;
        }

        // Each server is tested live, so a save takes longer as servers are added. All failures
        // are collected into one message instead of stopping at the first.
        foreach (CustomerImportLdapServer ldapServerSettings in ActiveDirectoryCtrl1.LdapServers)
        {
            ADTestResult result = new LdapProvider(ldapServerSettings.LdapServerName, GS).ActiveDirectoryTest();
            if (result == ADTestResult.ERROR)
            {
                ActiveDirectoryCtrl1.CustomValidator.ErrorMessage
                   += genErrorText(getString("SDE_ACTIVE_DIRECTORY_COULD") + " - " + ldapServerSettings.LdapServerName, IconType.Error);
                ActiveDirectoryCtrl1.CustomValidator.IsValid = false;
                ActiveDirectoryCtrl1.CustomValidator.Visible = true;
            }
            else if (result == ADTestResult.CONN_ERROR)
            {
                ActiveDirectoryCtrl1.CustomValidator.ErrorMessage
                   += genErrorText(getString("SDE_ACCESS_DENIED_SERVER") + " - " + ldapServerSettings.LdapServerName, IconType.Error);
                ActiveDirectoryCtrl1.CustomValidator.IsValid = false;
                ActiveDirectoryCtrl1.CustomValidator.Visible = true;
            }
        }
    }

    void SetupImportStatus()
    {
        SchedActiveDirectoryCustomerImport schedEvent = ADSchedulerEvent;

        importStatus.LastStartDate = schedEvent.LastStartTime;
        importStatus.LastEndDate = schedEvent.LastEndTime;
        importStatus.LastImportStatus = schedEvent.Status;
        // Record counts are shown only for database imports; the stats object may be null before
        // the first run.
        importStatus.DisplayRecordStats = Customers.GetImportDestination(GS) == CustomerImportDestination.Database;

        if (importStatus.DisplayRecordStats && null != schedEvent.LastCustomerImportStats)
        {
            importStatus.RecordsTotal = schedEvent.LastCustomerImportStats.CustomersTotal;
            importStatus.RecordsAdded = schedEvent.LastCustomerImportStats.CustomersAdded;
            importStatus.RecordsUpdated = schedEvent.LastCustomerImportStats.CustomersUpdated;
            importStatus.RecordsDeleted = schedEvent.LastCustomerImportStats.CustomersDeleted;
            importStatus.RecordsErrorCount = schedEvent.LastCustomerImportStats.ErrorCount;
        }

        ShowImportBusy(schedEvent.IsRunning(), false);
    }

    /// <summary>
    /// Stores what the page shows: the import options and field mapping (saveConfig), the chargeback code
    /// separators (saveChargebackSettings), the directory servers and containers (saveADSettings), and the
    /// import schedule (saveSchedEvent), which is then recorded in the audit log.
    /// </summary>
    private void Save(bool saveConfig, bool saveChargebackSettings, bool saveADSettings, bool saveSchedEvent)
    {
        Customers customers = new Customers(GS);
        CustomerImportLdapSettings settings = customers.GetCustomerImportLdapSettings();
        if (saveConfig)
        {
            settings.CreateNewCustomers = createCustomersCheckbox.Checked;
            settings.UpdateExistingCustomers = updateCustomersCheckbox.Checked;
            settings.ImportDisabledUsers = ImportDisabledUsers;
            settings.PrependDomainNameToUserName = fieldMapping.PrependDomainNameToUserName;
            settings.PrependDomainNameToNetworkUserName = fieldMapping.PrependDomainNameToNetworkUserName;
            settings.PrependDomainNameToAccountingUserName = fieldMapping.PrependDomainNameToAccountingUserName;
            settings.DefaulChargebackCodeFormat = (int)fieldMapping.DefaulChargebackCodeFormat;
            settings.IsChargebackEntryRestricted = fieldMapping.ChargebackUsageMode;
            settings.CreateNewChargeBackCode = fieldMapping.CreateNewChargeBackCode;
        }
        if (saveChargebackSettings)
        {
            settings.ChargebackPinSeparator = mChargebackFormat.PinSeparatorString;
            settings.MultipleChargebackCodeSeparator = mChargebackFormat.MultipleSeparatorString;
        }
        if (saveADSettings)
        {
            settings.LdapServers = ActiveDirectoryCtrl1.LdapServers;
            customers.SaveCustomerImportLdapContainers(ActiveDirectoryCtrl1.LdapContainers);
        }
        settings.EventLogUsername = getRemoteUserID();
        settings.EventLogSourceIPAddress = getRemoteUserAddress();
        customers.SaveCustomerImportLdapSettings(settings);

        if (saveSchedEvent)
        {
            SchedulerEvent schedulerEvent = ADSchedulerEvent;
            importScheduleCtrl.UpdateSchedulerEventFromUI(ref schedulerEvent);
            schedulerEvent.Save();
            Obrefen.CWW.CWWLib.Logging.LogAnActivity.LogCustomers(Obrefen.CWW.CWWLib.Entities.LogEntrySources.Admin, getRemoteUserID(),
                new System.Collections.Generic.List<Obrefen.CWW.CWWLib.Logging.LogEntryDetailChange>(), getRemoteUserAddress(),
                AUDIT_LOG_DESCRIPTION_ACTIVE_DIRECTORY_CUSTOMER_IMPORT_SCHEDULED, AUDIT_LOG_ACTIVE_DIRECTORY_CUSTOMER_EVENTID, string.Empty,
                Obrefen.CWW.CWWLib.Entities.LogEntryTypes.Change, Obrefen.CWW.CWWLib.Entities.LogEntrySubSubCategories.ActiveDirectoryCustomerImport);
        }
    }

    private void SetupImportScheduleControls()
    {
        importScheduleCtrl.UpdateUIFromSchedulerEvent(ADSchedulerEvent);
    }

    void ShowImportBusy(bool isBusy, bool importNowStarted)
    {
        if (importScheduleCtrl?.RunNowButton != null)
        {
            importScheduleCtrl.RunNowButton.Enabled = !isBusy;
        }

        importBusyPanel.Visible = isBusy;

        // if this was triggered by Import Now press then show Import Now message
        if (importNowStarted)
        {
            importBusyContent.InnerHtml = Common.genErrorText(getString("SDE_IMPORT_STARTED"), IconType.Tick, Page);
            return;
        }

        if (IsImportToXsm)
        {
            importBusyContent.InnerHtml = Common.genErrorText(getString("SDE_IMPORT_BUSY_IMPORTED"), IconType.Warning, Page);
        }
        else
        {

            importBusyContent.InnerHtml = Common.genErrorText(getString("SDE_IMPORT_BUSY"), IconType.Warning, Page);
        }
    }
}
}
