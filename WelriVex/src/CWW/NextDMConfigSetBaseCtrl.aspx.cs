using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.ConfigurationSet;
using Obrefen.CWW.Controls;
using Obrefen.CWW.DiscoveryDb;
using MimeZo.Logging;
using MimeZo.SecurityProvider;
using Obrefen.Gardetra.WidgetsServerControls;

namespace Obrefen.CWW
{
  public partial class NextDMConfigSetBaseCtrl : CWWConfigSetBaseCtrl
  {
    private bool _hitSave;
    protected ScriptManager scrmgr;
    protected HiddenField _hiddenmenuIds;
    protected Table TabTable;
    protected Devices_ConfigSets_Protocol_ProtocolInfoAlert ProtocolInfoAlertCtrl1;
    protected HtmlGenericControl _ErrDiv;
    protected Table ErrorTable;
    protected CustomValidator _CustomValidator;
    protected Label _ConfigSetError;
    protected TabNav DTabs;
    protected TabNav_Tab IdentityTab;
    protected TabNav_SubTab SubTabSetIdentity;
    protected UpdatePanel UpdatePanel1;
    protected Devices_ConfigSets_Identity_IdentityCtrl IdentityCtrl1;
    protected TabNav_Tab AssetTab;
    protected TabNav_SubTab SubTabPrinterInfo;
    protected UpdatePanel UpdatePanel4;
    protected TabNav_DynamicLoader ld2;
    protected Devices_ConfigSets_Asset_PrinterInfoCtrl PrinterInfoCtrl1;
    protected TabNav_SubTab SubTabUsageStatistics;
    protected UpdatePanel UpdatePanel2;
    protected TabNav_DynamicLoader TabNav_DynamicLoader1;
    protected Devices_ConfigSets_Asset_StatisticsCtrl StatisticsCtrl;
    protected TabNav_SubTab SubTabPrintCtrls;
    protected UpdatePanel UpdatePanel33;
    protected TabNav_DynamicLoader TabNav_DynamicLoader31;
    protected Devices_ConfigSets_Asset_PrintControlsCtrl PrintControlsCtrl1;
    protected TabNav_SubTab SubTabEIP;
    protected UpdatePanel UpdatePanel29;
    protected TabNav_DynamicLoader TabNav_DynamicLoader27;
    protected Devices_ConfigSets_Asset_EIPCtrl EIPCtrl1;
    protected TabNav_SubTab SubTabCustomProps;
    protected UpdatePanel UpdatePanel3;
    protected TabNav_DynamicLoader TabNav_DynamicLoader2;
    protected Devices_ConfigSets_Asset_CustomPropsCtrl CustomPropsCtrl1;
    protected TabNav_Tab DefaultsTab;
    protected TabNav_SubTab SubTabFrontPanel;
    protected UpdatePanel UpdatePanel5;
    protected TabNav_DynamicLoader TabNav_DynamicLoader3;
    protected Devices_ConfigSets_Default_FrontPanelCtrl FrontPanelCtrl1;
    protected TabNav_SubTab SubTabTime;
    protected UpdatePanel UpdatePanel6;
    protected TabNav_DynamicLoader TabNav_DynamicLoader4;
    protected Obrefen.VELVELIN.Devices_ConfigSets_Default_TimeCtrl TimeCtrl1;
    protected TabNav_SubTab SubTabFeatures;
    protected UpdatePanel UpdatePanel7;
    protected TabNav_DynamicLoader TabNav_DynamicLoader5;
    protected Devices_ConfigSets_Default_FeatureCtrl FeatureCtrl1;
    protected TabNav_SubTab SubTabCapabilities;
    protected UpdatePanel UpdatePanel8;
    protected TabNav_DynamicLoader TabNav_DynamicLoader6;
    protected Devices_ConfigSets_Default_CapabilityCtrl CapabilityCtrl1;
    protected TabNav_SubTab TabNavMultinational;
    protected UpdatePanel UpdatePanel9;
    protected TabNav_DynamicLoader TabNav_DynamicLoader7;
    protected Devices_ConfigSets_Default_MultinationalCtrl MultinationalCtrl1;
    protected TabNav_SubTab TabNavEnergySaver;
    protected UpdatePanel UpdatePanel35;
    protected TabNav_DynamicLoader TabNav_DynamicLoader33;
    protected Devices_ConfigSets_Default_EnergySaverCtrl EnergySaverCtrl1;
    protected TabNav_SubTab TabNavFeatureInstallation;
    protected UpdatePanel UpdatePanel42;
    protected TabNav_DynamicLoader TabNav_DynamicLoader40;
    protected Devices_ConfigSets_Default_FeatureInstallationKeyCtrl FeatureInstallationKeyCtrl1;
    protected TabNav_SubTab TabNavPaperManagement;
    protected UpdatePanel UpdatePanel43;
    protected TabNav_DynamicLoader TabNav_DynamicLoader41;
    protected Devices_ConfigSets_Default_PaperManagementCtrl PaperManagementCtrl1;
    protected TabNav_SubTab TabNavAlertNotification;
    protected UpdatePanel UpdatePanel44;
    protected TabNav_DynamicLoader TabNav_DynamicLoader42;
    protected Obrefen.VELVELIN.Devices_ConfigSets_Default_AlertNotification AlertNotification1;
    protected TabNav_SubTab TabNav_SubTab3;
    protected UpdatePanel UpdatePanel46;
    protected TabNav_DynamicLoader TabNav_DynamicLoader44;
    protected SmartESolutions SmartESolutionsCtrl1;
    protected TabNav_Tab ProtocolsTab;
    protected TabNav_SubTab TabNavSupportedModels;
    protected UpdatePanel UpdatePanel10;
    protected TabNav_DynamicLoader TabNav_DynamicLoader8;
    protected Devices_ConfigSets_Protocol_SupportedModelsCtrl SupportedModelsCtrl1;
    protected TabNav_SubTab TabNavIPNetwork;
    protected UpdatePanel UpdatePanel11;
    protected TabNav_DynamicLoader TabNav_DynamicLoader9;
    protected Devices_ConfigSets_Protocol_IPNetworkCtrl IPNetworkCtrl1;
    protected TabNav_SubTab TabNavOtherNetwork;
    protected UpdatePanel UpdatePanel12;
    protected TabNav_DynamicLoader TabNav_DynamicLoader10;
    protected Devices_ConfigSets_Protocol_OtherNetwork_OtherNetworkCtrl OtherNetworkCtrl1;
    protected TabNav_SubTab TabNavPrint;
    protected UpdatePanel UpdatePanel13;
    protected TabNav_DynamicLoader TabNav_DynamicLoader11;
    protected Devices_ConfigSets_Protocol_Print_PrintCtrl PrintCtrl1;
    protected TabNav_SubTab TabNavEmailExternalServers;
    protected UpdatePanel UpdatePanel14;
    protected TabNav_DynamicLoader TabNav_DynamicLoader12;
    protected Devices_ConfigSets_Protocol_ExternalServer_ExternalServerCtrl ExternalServerCtrl1;
    protected TabNav_SubTab TabNavTraps;
    protected UpdatePanel UpdatePanel32;
    protected TabNav_DynamicLoader TabNav_DynamicLoader30;
    protected Devices_ConfigSets_Protocol_Trap_TrapCtrl TrapCtrl1;
    protected TabNav_Tab ScanServicesTab;
    protected TabNav_SubTab ScanDefaultsTabNav;
    protected UpdatePanel UpdatePanel39;
    protected TabNav_DynamicLoader TabNav_DynamicLoader37;
    protected Obrefen.VELVELIN.Devices_ConfigSets_ScanService_ScanDefaults_ScanDefaultsCtrl ScanDefaultsCtrl;
    protected TabNav_SubTab ScanToFileTabNav;
    protected UpdatePanel UpdatePanel15;
    protected TabNav_DynamicLoader TabNav_DynamicLoader13;
    protected Devices_ConfigSets_ScanService_ScanToFileCtrl ScanToFileCtrl1;
    protected TabNav_SubTab ScanToFaxTabNav;
    protected UpdatePanel UpdatePanel16;
    protected TabNav_DynamicLoader TabNav_DynamicLoader14;
    protected Devices_ConfigSets_ScanService_ScanToFaxCtrl ScanToFaxCtrl1;
    protected TabNav_SubTab ScanToEmailTabNav;
    protected UpdatePanel UpdatePanel17;
    protected TabNav_DynamicLoader TabNav_DynamicLoader15;
    protected Devices_ConfigSets_ScanService_ScanToEmailCtrl ScanToEmailCtrl1;
    protected TabNav_SubTab InternetFaxTabNav;
    protected UpdatePanel UpdatePanel18;
    protected TabNav_DynamicLoader TabNav_DynamicLoader16;
    protected Devices_ConfigSets_ScanService_InternetFax_InternetFaxCtrl InternetFaxCtrl1;
    protected TabNav_SubTab ScanToMailboxTabNav;
    protected UpdatePanel UpdatePanel30;
    protected TabNav_DynamicLoader TabNav_DynamicLoader28;
    protected Devices_ConfigSets_ScanService_ScanToMailbox_ScanToMailboxCtrl ScanToMailboxCtrl1;
    protected TabNav_SubTab ScanToHomeTabNav;
    protected UpdatePanel UpdatePanel31;
    protected TabNav_DynamicLoader TabNav_DynamicLoader29;
    protected Devices_ConfigSets_ScanService_ScanToHome_ScanToHomeCtrl ScanToHomeCtrl1;
    protected TabNav_SubTab ScanToUSBTabNav;
    protected UpdatePanel UpdatePanel38;
    protected TabNav_DynamicLoader TabNav_DynamicLoader36;
    protected Devices_ConfigSets_ScanService_ScanToUSB_ScanToUSBCtrl ScanToUSBCtrl2;
    protected TabNav_SubTab ScanTemplateTabNav;
    protected UpdatePanel UpdatePanel19;
    protected TabNav_DynamicLoader TabNav_DynamicLoader17;
    protected Devices_ConfigSets_ScanService_ScanTemplate_ScanTemplateCtrl ScanTemplateCtrl1;
    protected TabNav_SubTab EmbeddedFaxTabNav;
    protected UpdatePanel UpdatePanel401;
    protected TabNav_DynamicLoader TabNav_DynamicLoader381;
    protected EmbeddedFaxCtrl EmbeddedFaxCtrl1;
    protected TabNav_Tab SecurityTab;
    protected TabNav_SubTab AdminAccessTabNav;
    protected UpdatePanel UpdatePanel20;
    protected TabNav_DynamicLoader TabNav_DynamicLoader18;
    protected Devices_ConfigSets_Security_AdminAccessCtrl AdminAccessCtrl1;
    protected TabNav_SubTab SnmpTab;
    protected UpdatePanel UpdatePanel21;
    protected TabNav_DynamicLoader TabNav_DynamicLoader19;
    protected Devices_ConfigSets_Security_SNMPAccessCtrl SNMPAccessCtrl1;
    protected TabNav_SubTab DisableServiceTab;
    protected UpdatePanel UpdatePanel22;
    protected TabNav_DynamicLoader TabNav_DynamicLoader20;
    protected Devices_ConfigSets_Security_DisableServiceCtrl DisableServiceCtrl1;
    protected TabNav_SubTab AuthenticationTab;
    protected UpdatePanel UpdatePanel23;
    protected TabNav_DynamicLoader TabNav_DynamicLoader21;
    protected Obrefen.VELVELIN.Devices_ConfigSets_Security_AuthenticationCtrl AuthenticationCtrl1;
    protected TabNav_SubTab AccessControlTab;
    protected UpdatePanel UpdatePanel24;
    protected TabNav_DynamicLoader TabNav_DynamicLoader22;
    protected Devices_ConfigSets_Security_AccessControl_AccessCtrl AccessCtrl1;
    protected TabNav_SubTab DiskOverwriteTab;
    protected UpdatePanel UpdatePanel25;
    protected TabNav_DynamicLoader TabNav_DynamicLoader23;
    protected Devices_ConfigSets_Security_DiskOverwrite_DiskOverwriteCtrl DiskOverwriteCtrl1;
    protected TabNav_SubTab DigitalCertTab;
    protected UpdatePanel UpdatePanel34;
    protected TabNav_DynamicLoader TabNav_DynamicLoader32;
    protected Devices_ConfigSets_Security_DigitalCert_DigitalCertCtrl DigitalCertCtrl1;
    protected TabNav_SubTab SystemTimeoutTab;
    protected UpdatePanel UpdatePanel37;
    protected TabNav_DynamicLoader TabNav_DynamicLoader35;
    protected Devices_ConfigSets_Security_SystemTimeaout_SystemTimeoutCtrl systemTimeOutCtrl1;
    protected TabNav_SubTab TabNav_SubTab1;
    protected UpdatePanel UpdatePanel41;
    protected TabNav_DynamicLoader TabNav_DynamicLoader39;
    protected Devices_ConfigSets_Security_McAfeeEmbeddedDevice_McAfeeEmbeddedDeviceEditl McAfeeEmbeddedID;
    protected TabNav_SubTab TabNav_SubTab2;
    protected UpdatePanel UpdatePanel45;
    protected TabNav_DynamicLoader TabNav_DynamicLoader43;
    protected Devices_ConfigSets_Security_USBPortSecurity_USBPortSecurityCtrl USBPortSecurityID;
    protected TabNav_Tab JobAccoutingTab;
    protected TabNav_SubTab JobAccountinOptsTab;
    protected UpdatePanel UpdatePanel26;
    protected TabNav_DynamicLoader TabNav_DynamicLoader24;
    protected Devices_ConfigSets_JobAccounting_JobAccountingOpts_JobAccountingOptsCtrl JobAccountingOptsCtrl1;
    protected TabNav_SubTab JobValidationOptsTab;
    protected UpdatePanel UpdatePanel27;
    protected TabNav_DynamicLoader TabNav_DynamicLoader25;
    protected Devices_ConfigSets_JobAccounting_JobValidationOpts_JobValidationOptsCtrl JobValidationOptsCtrl1;
    protected TabNav_Tab OtherTab;
    protected TabNav_SubTab HPDefaultsSubTab;
    protected UpdatePanel UpdatePanel28;
    protected TabNav_DynamicLoader TabNav_DynamicLoader26;
    protected Devices_ConfigSets_Other_HPDefaults_HPDefaultsCtrl HPDefaultsCtrl1;
    protected TabNav_SubTab QRCodesSubTab;
    protected UpdatePanel QRCodesUpdatePanel;
    protected TabNav_DynamicLoader TabNav_DynamicLoaderQRCodes;
    protected Devices_ConfigSets_Other_QRCodes_QRCodesControlMain QRCodesCtrl;
    protected TabNav_Tab SummaryTab;
    protected TabNav_SubTab SummarySubTab;
    protected UpdatePanel UpdatePanel40;
    protected TabNav_DynamicLoader TabNav_DynamicLoader38;
    protected Summary SummaryCtrl;
    protected Table ButtonRowTable;
    protected CheckBox _ChkReboot;
    protected ButtonContainer ButtonContainer1;
    protected StyledButton _SaveNewConfig;
    protected StyledButton _BtnSave;
    protected StyledButton _BtnApply;
    protected StyledButton btnCancel;
    protected StyledButton btnCopy;
    protected StyledButton _BtnSelect;
    protected HiddenField hidTab;
    protected HiddenField hidSubTab;
    protected HiddenField hidSubgroup;
    protected HiddenField hidConfigType;
    protected HiddenField SavedFlag;
    protected HiddenField hidSummeryLoaded;
    protected HiddenField _hidFromSave;

    #region Methods

    #region ASPTabPages events

    protected override void OnInit(EventArgs e)
    {
      // The base class runs first. ModeType and SmartConfigSet are read throughout this method,
      // and nothing here assigns them, so they must already be set when this line returns.
      base.OnInit(e);
      // Browser detection is a lower-cased substring match on the reported browser name. Any
      // browser whose name contains "firefox" gets a fixed 750-pixel tab area, and every other
      // browser keeps the height from the markup.
      if (Request.Browser.Browser.ToLower().Contains("firefox"))
      {
        DTabs.Height = Unit.Pixel(750);
      }

      // Page validation for the whole set is routed through this one custom validator. Any save or
      // apply button that causes validation goes through it.
      _CustomValidator.ServerValidate += _CustomValidator_ServerValidate;
      // Cancel must never trigger validation. Otherwise a page holding invalid input could not be
      // left without fixing it first.
      btnCancel.CausesValidation = false;

      #region Edit Event Handlers

      // The EIP control and the scan template control share one edit-change handler. A change in
      // either one follows the same path.
      EIPCtrl1.OnEditChange += ScanTemplateCtrl1_OnEditChange;
      ScanTemplateCtrl1.OnEditChange += ScanTemplateCtrl1_OnEditChange;
      #endregion

      #region Visible
      // The tab restrictions below apply only outside configuration set editing. When a set is
      // edited on its own, every tab stays enabled whatever device the set is attached to.
      if (ModeType != ModeType.ConfigSetEdit)
      {
        // Device types 3 and 8 get a reduced page. The protocol, scan, security and other tabs are
        // disabled, along with the front panel and time sub-tabs. The tabs stay visible, so the
        // layout does not shift.
        if (SmartConfigSet.Device.p_type == 3 || SmartConfigSet.Device.p_type == 8)
        {
          ProtocolsTab.Enabled = false;
          ScanServicesTab.Enabled = false;
          SecurityTab.Enabled = false;
          OtherTab.Enabled = false;
          SubTabFrontPanel.Enabled = false;
          SubTabTime.Enabled = false;
        }

      }
      // The print controls sub-tab is shown only when GS.CWWPro is true.
      SubTabPrintCtrls.Visible = GS.CWWPro;
      // Reboot on save is offered only when a single device is edited and that device is type 1.
      // Every other mode and device type hides the box.
      _ChkReboot.Visible = ModeType == ModeType.DeviceEdit && SmartConfigSet.Device.p_type == 1;

      // The localized label is fetched only when the box is shown, so hidden boxes cost no string
      // lookup.
      if (_ChkReboot.Visible)
        _ChkReboot.Text = getString("SDE_REBOOT_ON_SAVE");

      // Scan templates and the identity tab exist only for configuration set editing. Device
      // editing never shows them.
      ScanTemplateTabNav.Visible = ModeType == ModeType.ConfigSetEdit;
      IdentityTab.Visible = ModeType == ModeType.ConfigSetEdit;
      if (ModeType == ModeType.ConfigSetEdit)
      {
        // Capabilities are hidden when a set is edited on its own.
        SubTabCapabilities.Visible = false;
      }

      #endregion

      // The query string is read only on the first request. On postbacks the hidden fields keep
      // the chosen tab, sub-tab, group and type, so the user's navigation is not reset to the
      // address values.
      if (!Page.IsPostBack)
      {
        // A copy request turns the loaded set into a copy before any tab or summary work runs. The
        // summary and tabs then reflect the copy.
        if (Request.QueryString["IsCopySet"] != null && Convert.ToBoolean((Request.QueryString["IsCopySet"])))
        {
          SmartConfigSet.Copy();
        }
        // A value is written only when it parses as a number. A missing or non-numeric parameter
        // leaves the hidden field at its markup default.
        if (Request.QueryString["SelectedTab"] != null && CommonDB.ValidateDatabaseValue(out int sTab, Request.QueryString["SelectedTab"]))
        {
          hidTab.Value = Convert.ToString(sTab);
        }

        if (Request.QueryString["SelectedSubTab"] != null && CommonDB.ValidateDatabaseValue(out int subTab, Request.QueryString["SelectedSubTab"]))
        {
          hidSubTab.Value = Convert.ToString(subTab);
        }

        if (Request.QueryString["SelectedSubTabGroup"] != null && CommonDB.ValidateDatabaseValue(out int subTabGroup, Request.QueryString["SelectedSubTabGroup"]))
        {
          hidSubgroup.Value = Convert.ToString(subTabGroup);
        }

        if (Request.QueryString["configsetType"] != null && CommonDB.ValidateDatabaseValue(out int configSetType, Request.QueryString["configsetType"]))
        {
          hidConfigType.Value = Convert.ToString(configSetType);
        }
        // Tab selection needs the hidden fields filled above, so it must come after them.
        TabSelection();
        ((BoundBox) IdentityCtrl1.FindControl("BoundBox1")).BoxType = BoxSurroundType.AlwaysSurrounded;
      }

    }

    #endregion

    /// <summary>
    /// Re-runs the tab choice on a postback from the select button, using whatever the hidden
    /// fields hold now.
    /// </summary>
    protected void Select_Click(object sender, EventArgs e)
    {
      TabSelection();
    }

    /// <summary>
    /// Picks the top tab and its sub-tab from hidTab and the related hidden fields. It also loads
    /// the summary once per page if the summary has not been loaded yet.
    /// </summary>
    private void TabSelection()
    {
      // hidSummeryLoaded must hold "true" or "false". The summary load is skipped while it reads
      // true, which stops the summary being rebuilt on every selection.
      if (!bool.Parse(hidSummeryLoaded.Value))
      {
        // No summary is loaded for a new set when the Id in the address equals this exact literal.
        // Every other set, new or existing, gets one.
        if (SmartConfigSet.ConfigSet.IsNew && Request.QueryString["Id"] == "00000000-0000-0000-0000-000000000000") { }
        else
        {
          LoadSummery(this);
        }
      }

      // Outside configuration set editing the identity tab is hidden. Printer info is then
      // preselected, so the asset tab opens on a real sub-tab.
      SubTabPrinterInfo.Selected = !IdentityTab.Visible;

      // The numbers below are the tab positions the client writes into hidTab. For example, a
      // request with SelectedTab=4 opens Security.
      int tabId = Convert.ToInt32(hidTab.Value);

      // Values 6 to 8, and any value not listed, select nothing here. The tab control then keeps
      // its own default.
      switch (tabId)
      {
        case 0:
          AssetTab.Selected = true;
          SubtabSelectionForAssetTab();
          break;
        case 1:
          DefaultsTab.Selected = true;
          SubtabSelectionForDefaultTab();
          break;
        case 2:
          ProtocolsTab.Selected = true;
          SubtabSelectionForProtocolTab();
          break;
        case 3:
          ScanServicesTab.Selected = true;
          SubtabSelectionForScanTab();
          break;
        case 4:
          SecurityTab.Selected = true;
          SubtabSelectionForSecurityTab();
          break;
        case 5:
          // This case marks the job accounting tab as selected, like every other case.
          JobAccoutingTab.Selected = true;
          SubtabSelectionForJobAccountingTab();
          break;
        case 9:
          OtherTab.Selected = true;
          SubtabSelectionForOtherTab();
          break;
        case 10:
          IdentityTab.Selected = true;
          SubtabSelectionForIdentityTab();
          break;
        case 11:
          SummaryTab.Selected = true;
          // Only the summary branch is told the configuration set type, and it receives it as the
          // raw hidden field text.
          SubtabSelectionForSummaryTab(hidConfigType.Value);
          break;
        default:
          break;
      }
    }
  }

  #endregion
}
