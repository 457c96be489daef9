<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.assetManager" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<%@ Register TagPrefix="cww" TagName="MasterPageAdmin" Src="~/MasterPageAdmin.ascx" %>
<%@ Register TagPrefix="uc" TagName="scheduleGeneric" Src="~/scheduleGeneric.ascx" %>
<%@ Register TagPrefix="uc" TagName="uc_config_status" Src="~/uc_config_status.ascx" %>
<%@ Register TagPrefix="uc" TagName="uc_config_assetMgrExport" Src="~/uc_config_assetMgrExport.ascx" %>
<%@ Register TagPrefix="uc" TagName="uc_SchedulerEvent_Custom" Src="~/uc_SchedulerEvent_Custom.ascx" %>
<!DOCTYPE html>
<html>
<cww:MasterPageAdmin ID="MasterPage" runat="server">
<Content>
<asp:Label ID="lblRegistrationInProgress" runat="server" />
<asp:Label ID="lblExportBusyManaged" runat="server" />
<asp:Label ID="lblExportBusyUnManaged" runat="server" />
<asp:Label ID="lblRemoteCommandsBusy" runat="server" />
<asp:Label ID="lblReportStatusBusy" runat="server" />
<asp:Label ID="lblExportImportSettings" runat="server" />
<asp:Label ID="lblSynchronizeInProgress" runat="server" />
<gw:TabNav ID="tbNavMain" runat="server">
  <gw:TabNav_HeadContent ID="tbHeader" runat="server">
    <asp:Table ID="tblExportImportButtons" runat="server">
      <asp:TableRow ID="tblRowExportImportButtons" runat="server">
        <asp:TableCell ID="tblCellExpImpBtn1" runat="server">
        </asp:TableCell>
        <asp:TableCell ID="tblCellExpImpBtn2" runat="server">
          <gw:StyledButton ID="button_export" Action="Event" OnClick="ExportSettings" runat="server" />
        </asp:TableCell>
        <asp:TableCell ID="tblCellExpImpBtn3" runat="server">
        </asp:TableCell>
        <asp:TableCell ID="tblCellExpImpBtn4" runat="server">
          <gw:StyledButton ID="button_import" Action="Event" OnClick="ImportSettings" runat="server" />
        </asp:TableCell>
      </asp:TableRow>
    </asp:Table>
  </gw:TabNav_HeadContent>
  <gw:TabNav_Tab ID="tbNavStatus" runat="server">
    <gw:TabNav_SubTab ID="sbtbSummary" runat="server">
      <gw:BoundBox ID="boxSummaryStatus" runat="server">
        <gw:BoundBox_Head ID="boxHeadSummaryStatus" runat="server">
        </gw:BoundBox_Head>
        <gw:BoundBox_Body ID="boxBodySummaryStatus" runat="server">
          <asp:Table ID="tblSummaryStatus" runat="server">
            <asp:TableRow ID="tr_reg_label" runat="server">
            </asp:TableRow>
            <asp:TableRow ID="tr_reg_status" runat="server">
              <asp:TableCell runat="server">
                <gw:StyledLabel ID="registration_literal" runat="server" />
              </asp:TableCell>
            </asp:TableRow>
            <asp:TableRow ID="tr_call_center" runat="server">
              <asp:TableCell runat="server">
                <gw:StyledLabel ID="operation_center" runat="server" />
              </asp:TableCell>
            </asp:TableRow>
            <asp:TableRow ID="tr_account_name" runat="server">
              <asp:TableCell runat="server">
                <gw:StyledLabel ID="account_name" runat="server" />
              </asp:TableCell>
            </asp:TableRow>
            <asp:TableRow ID="tr_Remote_CommunicationTable" runat="server">
            </asp:TableRow>
            <asp:TableRow ID="tr_Remote_CommunicationRowAge" runat="server">
              <asp:TableCell runat="server">
                <gw:StyledLabel ID="last_CommAge" runat="server" />
              </asp:TableCell>
            </asp:TableRow>
            <asp:TableRow ID="tr_Remote_CommunicationRow" runat="server">
              <asp:TableCell runat="server">
                <gw:StyledLabel ID="last_SuccessfulComm" runat="server" />
              </asp:TableCell>
            </asp:TableRow>
            <asp:TableRow ID="tr_Remote_CommunicationRowAttempt" runat="server">
              <asp:TableCell runat="server">
                <gw:StyledLabel ID="last_CommAttempt" runat="server" />
              </asp:TableCell>
            </asp:TableRow>
            <asp:TableRow ID="tr_reg_divider" runat="server">
            </asp:TableRow>
          </asp:Table>
        </gw:BoundBox_Body>
      </gw:BoundBox>
    </gw:TabNav_SubTab>
    <gw:TabNav_SubTab ID="tbNavGeneral" runat="server">
      <gw:BoundBox ID="svmDteailBndBox" runat="server">
        <gw:BoundBox_Head ID="BoundBox_Head1" runat="server">
        </gw:BoundBox_Head>
        <gw:BoundBox_Body ID="BoundBox_Body1" runat="server">
          <asp:Table ID="tblGenStatus" runat="server">
            <asp:TableRow runat="server">
              <asp:TableCell runat="server">
                <gw:StyledLabel ID="litXAMCommandsLastCommandDate" runat="server" />
                <gw:StyledLabel ID="litXAMCommandsLastCheckDate" runat="server" />
                <gw:StyledLabel ID="litXAMRemoteCommandsLastStatus" runat="server" />
                <gw:StyledLabel ID="litXAMCommandsNextCheckDate" runat="server" />
                <gw:StyledLabel ID="litXDMStatusLastSentDate" runat="server" />
                <gw:StyledLabel ID="litXDMStatusLastReceivedDate" runat="server" />
                <gw:StyledLabel ID="litXDMStatusLastStatus" runat="server" />
                <gw:StyledLabel ID="litXDMStatusNextDate" runat="server" />
              </asp:TableCell>
            </asp:TableRow>
          </asp:Table>
          <asp:Table ID="tblSyncStatus" runat="server">
            <asp:TableRow runat="server">
              <asp:TableCell runat="server">
                <gw:StyledLabel ID="startDate_literal_syncOptions" runat="server" />
                <gw:StyledLabel ID="endDate_literal_syncOptions" runat="server" />
                <gw:StyledLabel ID="status_literal_syncOptions" runat="server" />
                <gw:StyledLabel ID="source_literal_syncOptions" runat="server" />
                <gw:StyledLabel ID="dest_literal_syncOptions" runat="server" />
              </asp:TableCell>
            </asp:TableRow>
            <asp:TableRow ID="trCurrSync" runat="server">
            </asp:TableRow>
            <asp:TableRow ID="TableRow4" runat="server">
              <asp:TableCell runat="server">
                <gw:StyledLabel ID="nextStartDate_literal_syncOptions" runat="server" />
              </asp:TableCell>
            </asp:TableRow>
          </asp:Table>
        </gw:BoundBox_Body>
        <gw:BoundBox_Foot ID="BoundBox_Foot2" runat="server">
          <gw:BoundBox_Foot_Note ID="noteLocSyncStatus" runat="server" />
        </gw:BoundBox_Foot>
      </gw:BoundBox>
    </gw:TabNav_SubTab>
    <gw:TabNav_SubTab ID="tbnavManaged" runat="server">
      <gw:BoundBox ID="bndBoxManaged" runat="server">
        <gw:BoundBox_Head ID="bndBoxManaged_head" runat="server">
        </gw:BoundBox_Head>
        <gw:BoundBox_Body ID="bndBoxManaged_body" runat="server">
          <asp:Table ID="tblManagedDeviceStatus" runat="server">
            <asp:TableRow runat="server">
              <asp:TableCell runat="server">
                <gw:StyledLabel ID="startDate_literal" runat="server" />
                <gw:StyledLabel ID="endDate_literal" runat="server" />
                <gw:StyledLabel ID="status_literal" runat="server" />
              </asp:TableCell>
            </asp:TableRow>
            <asp:TableRow ID="trCurrSyncDate" runat="server">
              <asp:TableCell runat="server">
                <gw:StyledLabel ID="currStartDate_literal" runat="server" />
                <gw:StyledLabel ID="nextStartDate_literal" runat="server" />
              </asp:TableCell>
            </asp:TableRow>
          </asp:Table>
        </gw:BoundBox_Body>
      </gw:BoundBox>
    </gw:TabNav_SubTab>
    <gw:TabNav_SubTab ID="tbnavUnManaged" runat="server">
      <gw:BoundBox ID="bndBoxUnManaged" runat="server">
        <gw:BoundBox_Head ID="bndBoxUnManaged_head" runat="server">
        </gw:BoundBox_Head>
        <gw:BoundBox_Body ID="bndBoxUnManaged_body" runat="server">
          <asp:Table ID="Table9" runat="server">
            <asp:TableRow runat="server">
              <asp:TableCell runat="server">
                <gw:StyledLabel ID="unManaged_StartDate" runat="server" />
                <gw:StyledLabel ID="unManaged_EndDate" runat="server" />
                <gw:StyledLabel ID="unManaged_Status" runat="server" />
              </asp:TableCell>
            </asp:TableRow>
            <asp:TableRow ID="UnMananagedRowCurrentDate" runat="server">
              <asp:TableCell runat="server">
                <gw:StyledLabel ID="unManaged_CurrStartDate" runat="server" />
                <gw:StyledLabel ID="unManaged_NextStartDate" runat="server" />
              </asp:TableCell>
            </asp:TableRow>
          </asp:Table>
        </gw:BoundBox_Body>
      </gw:BoundBox>
    </gw:TabNav_SubTab>
  </gw:TabNav_Tab>
  <gw:TabNav_Tab ID="tbNavRegistration" runat="server">
    <gw:TabNav_SubTab ID="sbTabDummy0" runat="server">
      <gw:BoundBox ID="boxRegistration" runat="server">
        <gw:BoundBox_Head ID="boxHeadRegistration" runat="server">
        </gw:BoundBox_Head>
        <gw:BoundBox_Body ID="boxBodyRegistration" runat="server">
          <asp:Table ID="tblRegistration" runat="server">
            <asp:TableRow ID="TableRow2" runat="server">
              <asp:TableCell runat="server">
                <gw:StyledButton ID="RequestRegistrationID" Action="Event" runat="server" />
              </asp:TableCell>
            </asp:TableRow>
            <asp:TableRow ID="TableRow3" runat="server">
              <asp:TableCell runat="server">
                <gw:StyledLabel ID="registration_literal1" runat="server" />
              </asp:TableCell>
            </asp:TableRow>
          </asp:Table>
        </gw:BoundBox_Body>
      </gw:BoundBox>
      <gw:BoundBox ID="boxCommMethod" runat="server">
        <gw:BoundBox_Head ID="boxHeadCommMethod" runat="server">
        </gw:BoundBox_Head>
        <gw:BoundBox_Body ID="boxBodyCommMethod" runat="server">
          <asp:Table ID="tblCommMethod" runat="server">
            <asp:TableRow runat="server">
              <asp:TableCell runat="server">
                <asp:RadioButton ID="disable_asset_manager_radio" GroupName="amEnable" AutoPostBack="true" OnCheckedChanged="asset_manager_checkedChanged" runat="server" />
                <asp:RadioButton ID="enable_asset_manager_radio" GroupName="amEnable" AutoPostBack="true" OnCheckedChanged="asset_manager_checkedChanged" runat="server" />
                <gw:StyledLabel ID="lblURL" runat="server" />
                <asp:TextBox ID="txtNameOrIP" runat="server" />
                <asp:CustomValidator ID="valURL" runat="server" />
                <asp:CustomValidator ID="valURLBlankOrSpecialChar" runat="server" />
                <gw:StyledLabel ID="lblAccountID" runat="server" />
                <asp:TextBox ID="txtCompanyID" runat="server" />
                <asp:CustomValidator ID="valCompanyID1" runat="server" />
              </asp:TableCell>
            </asp:TableRow>
          </asp:Table>
        </gw:BoundBox_Body>
        <gw:BoundBox_Foot ID="BoundBox_Foot1" runat="server">
          <gw:BoundBox_Foot_Note ID="footCommunication1" runat="server" />
          <gw:BoundBox_Foot_Note ID="footCommunication2" runat="server" />
        </gw:BoundBox_Foot>
      </gw:BoundBox>
    </gw:TabNav_SubTab>
  </gw:TabNav_Tab>
  <gw:TabNav_Tab ID="tbNavSyncOptions" runat="server">
    <gw:TabNav_SubTab ID="sbTabDummy1" runat="server">
      <gw:BoundBox ID="boxCustChargeBackCodes" runat="server">
        <gw:BoundBox_Head ID="boxHeadCustChargeBackCodes" runat="server">
        </gw:BoundBox_Head>
        <gw:BoundBox_Body ID="boxBodyCustChargeBackCodes" runat="server">
          <asp:Table ID="tblSyncCustChargeBackCodes" runat="server">
            <asp:TableRow runat="server">
              <asp:TableCell runat="server">
                <asp:RadioButton ID="radNeverCustChargeBackCodes" GroupName="custCodes" runat="server" />
              </asp:TableCell>
            </asp:TableRow>
            <asp:TableRow ID="TableRow1" runat="server">
              <asp:TableCell runat="server">
                <asp:RadioButton ID="radSyncCustChargeBackCodesWithXSM" GroupName="custCodes" runat="server" />
                <gw:StyledLabel ID="_LblSyncFromXSMWarn" runat="server" />
              </asp:TableCell>
            </asp:TableRow>
          </asp:Table>
        </gw:BoundBox_Body>
      </gw:BoundBox>
      <gw:BoundBox ID="boxEnableDisablefRemoteCommands" runat="server">
        <gw:BoundBox_Head ID="boxHeadEnableDisablefRemoteCommands" runat="server">
        </gw:BoundBox_Head>
        <gw:BoundBox_Body ID="boxBodyEnableDisablefRemoteCommands" runat="server">
          <asp:Table ID="Table2" runat="server">
            <asp:TableRow runat="server">
              <asp:TableCell runat="server">
                <asp:CheckBox ID="chkOnOffDiscoveries" runat="server" />
                <asp:CheckBox ID="chkOnOffDeviceExport" runat="server" />
              </asp:TableCell>
            </asp:TableRow>
            <asp:TableRow ID="TableRow6" runat="server">
              <asp:TableCell runat="server">
                <asp:CheckBox ID="chkOnOffNetworkSettings" runat="server" />
                <asp:CheckBox ID="chkOnOffUpgradeDevice" runat="server" />
                <asp:CheckBox ID="chkOnOffGetDeviceStatus" runat="server" />
                <asp:CheckBox ID="chkOnOffRebootDevice" runat="server" />
                <asp:CheckBox ID="chkOnOffTroubleshootDevice" runat="server" />
                <asp:CheckBox ID="chkOnOffPrintTestPage" runat="server" />
                <asp:CheckBox ID="chkOnOffStopStartManageDevice" runat="server" />
                <asp:CheckBox ID="chkDeleteDevice" runat="server" />
              </asp:TableCell>
            </asp:TableRow>
          </asp:Table>
        </gw:BoundBox_Body>
      </gw:BoundBox>
      <gw:BoundBox ID="boxExcludeDataElements" runat="server">
        <gw:BoundBox_Head ID="boxHeadExcludeDataElements" runat="server">
        </gw:BoundBox_Head>
        <gw:BoundBox_Body ID="boxBodyExcludeDataElements" runat="server">
          <asp:Table ID="Table3" runat="server">
            <asp:TableRow runat="server">
              <asp:TableCell runat="server">
                <asp:CheckBox ID="chkExcludeDataElementsIPAddress" runat="server" />
                <asp:CheckBox ID="chkExcludeDataElementsIPv4Address" runat="server" />
                <asp:CheckBox ID="chkExcludeDataElementsIPv4Subnet" runat="server" />
                <asp:CheckBox ID="chkExcludeDataElementsIPv4Gateway" runat="server" />
                <asp:CheckBox ID="chkExcludeDataElementsLastIPv4Address" runat="server" />
                <asp:CheckBox ID="chkExcludeDataElementsIPv6Address" runat="server" />
                <asp:CheckBox ID="chkExcludeDataElementsIPv6Prefix" runat="server" />
                <asp:CheckBox ID="chkExcludeDataElementsLastIPv6Address" runat="server" />
                <asp:CheckBox ID="chkExcludeDataElementsDnsName" runat="server" />
                <asp:CheckBox ID="chkExcludeDataElementsMacAddress" runat="server" />
                <asp:CheckBox ID="chkExcludeDataElementsQueueName" runat="server" />
                <asp:CheckBox ID="chkExcludeDataElementsSystemName" runat="server" />
                <asp:CheckBox ID="chkExcludeDataElementsIpxNetwork" runat="server" />
                <asp:CheckBox ID="chkExcludeDataElementsIpxAddress" runat="server" />
                <asp:CheckBox ID="chkExcludeDataElementsIpxPrintServer" runat="server" />
                <asp:CheckBox ID="chkExcludeDataElementsDeviceLocation" runat="server" />
                <asp:CheckBox ID="chkExcludeDataElementsSystemContact" runat="server" />
                <asp:CheckBox ID="chkExcludeDataElementsFaxNumber" runat="server" />
                <asp:CheckBox ID="chkExcludeDataElementsCustomerAssetNumber" runat="server" />
                <asp:CheckBox ID="chkExcludeDataElementsCustomProperty1" runat="server" />
                <asp:CheckBox ID="chkExcludeDataElementsCustomProperty2" runat="server" />
                <asp:CheckBox ID="chkExcludeDataElementsCustomProperty3" runat="server" />
                <asp:CheckBox ID="chkExcludeDataElementsCustomProperty4" runat="server" />
                <asp:CheckBox ID="chkExcludeDataElementsCustomProperty5" runat="server" />
              </asp:TableCell>
            </asp:TableRow>
          </asp:Table>
        </gw:BoundBox_Body>
        <gw:BoundBox_Foot ID="BoundBox_Foot33" runat="server">
          <gw:BoundBox_Foot_Note ID="BoundBox_Foot_Note11" runat="server" />
          <gw:BoundBox_Foot_Note ID="BoundBox_Foot_Note22" runat="server" />
        </gw:BoundBox_Foot>
      </gw:BoundBox>
      <gw:BoundBox ID="mImpressionBoundBox" runat="server">
        <gw:BoundBox_Head ID="BoundBox_Head9" runat="server">
        </gw:BoundBox_Head>
        <gw:BoundBox_Body ID="BoundBox_Body7" runat="server">
          <asp:Table ID="Table8" runat="server">
            <asp:TableRow runat="server">
              <asp:TableCell runat="server">
                <asp:CheckBox ID="mImpressionCheckBox" runat="server" />
              </asp:TableCell>
            </asp:TableRow>
          </asp:Table>
        </gw:BoundBox_Body>
        <gw:BoundBox_Foot ID="BoundBox_Foot4" runat="server">
          <gw:BoundBox_Foot_Note ID="BoundBox_Foot_Note3" runat="server" />
          <gw:BoundBox_Foot_Note ID="BoundBox_Foot_Note4" runat="server" />
        </gw:BoundBox_Foot>
      </gw:BoundBox>
      <gw:BoundBox ID="boxDataSource" runat="server">
        <gw:BoundBox_Head ID="boxHeadDataSource" runat="server">
          <asp:CustomValidator ID="destinationValidator" runat="server" />
        </gw:BoundBox_Head>
        <gw:BoundBox_Body ID="boxBodyDataSource" runat="server">
          <asp:Table ID="tblDataSource" runat="server">
            <asp:TableRow runat="server">
              <asp:TableCell runat="server">
                <asp:RadioButton ID="radNever" GroupName="locSource" AutoPostBack="true" OnCheckedChanged="locSource_checkedChanged" runat="server" />
              </asp:TableCell>
            </asp:TableRow>
            <asp:TableRow ID="AMSyncRow" runat="server">
              <asp:TableCell runat="server">
                <asp:RadioButton ID="radAssman" GroupName="locSource" AutoPostBack="true" OnCheckedChanged="locSource_checkedChanged" runat="server" />
              </asp:TableCell>
            </asp:TableRow>
            <asp:TableRow ID="trAMWarning" runat="server">
              <asp:TableCell runat="server">
                <gw:StyledLabel ID="litAMWarning" runat="server" />
                <asp:RadioButton ID="radPrinter" GroupName="locSource" AutoPostBack="true" OnCheckedChanged="locSource_checkedChanged" runat="server" />
              </asp:TableCell>
            </asp:TableRow>
            <asp:TableRow ID="tr_DestinationPrinter" runat="server">
              <asp:TableCell runat="server">
                <asp:CheckBox ID="chkPrinter" runat="server" />
              </asp:TableCell>
            </asp:TableRow>
            <asp:TableRow ID="tr_DestinationPrinterNote" runat="server">
              <asp:TableCell runat="server">
                <asp:CheckBox ID="chkAssetNbrOnly" runat="server" />
              </asp:TableCell>
            </asp:TableRow>
            <asp:TableRow ID="tr_DestinationQueue" runat="server">
              <asp:TableCell runat="server">
                <asp:CheckBox ID="chkQueue" runat="server" />
              </asp:TableCell>
            </asp:TableRow>
          </asp:Table>
        </gw:BoundBox_Body>
        <gw:BoundBox_Foot ID="BoundBox_Foot5" runat="server">
          <gw:BoundBox_Foot_Note ID="BoundBox_Foot_Note5" runat="server" />
          <gw:BoundBox_Foot_Note ID="BoundBox_Foot_Note6" runat="server" />
        </gw:BoundBox_Foot>
      </gw:BoundBox>
      <gw:BoundBox ID="boxDeviceChargebackPrices" runat="server">
        <gw:BoundBox_Head ID="boxHeadDeviceChargebackPrices" runat="server">
        </gw:BoundBox_Head>
        <gw:BoundBox_Body ID="boxBodyDeviceChargebackPrices" runat="server">
          <asp:Table ID="tblSyncDeviceChargebackPrices" runat="server">
            <asp:TableRow runat="server">
              <asp:TableCell runat="server">
                <asp:RadioButton ID="radNeverDeviceChargebackPrices" GroupName="devPrices" runat="server" />
              </asp:TableCell>
            </asp:TableRow>
            <asp:TableRow ID="TableRow5" runat="server">
              <asp:TableCell runat="server">
                <asp:RadioButton ID="radSyncDeviceChargebackPrices" GroupName="devPrices" runat="server" />
              </asp:TableCell>
            </asp:TableRow>
          </asp:Table>
        </gw:BoundBox_Body>
      </gw:BoundBox>
      <gw:BoundBox ID="BoundBox2" runat="server">
        <gw:BoundBox_Head ID="BoundBox_Head7" runat="server">
        </gw:BoundBox_Head>
        <gw:BoundBox_Body ID="BoundBox_Body5" runat="server">
          <asp:Table ID="Table7" runat="server">
            <asp:TableRow runat="server">
              <asp:TableCell runat="server">
                <asp:CheckBox ID="SendAuditLogToXsmCheckbox" runat="server" />
              </asp:TableCell>
            </asp:TableRow>
          </asp:Table>
        </gw:BoundBox_Body>
      </gw:BoundBox>
      <gw:BoundBox ID="BoundBox1" runat="server">
        <gw:BoundBox_Head ID="BoundBox_Head3" runat="server">
        </gw:BoundBox_Head>
        <gw:BoundBox_Body ID="BoundBox_Body3" runat="server">
          <asp:Table ID="Table4" runat="server">
            <asp:TableRow runat="server">
              <asp:TableCell runat="server">
                <asp:RadioButton ID="rbCommunicationEncryptionDisabled" GroupName="commEncryption" runat="server" />
                <asp:RadioButton ID="rbCommunicationEncryptionEnabled" GroupName="commEncryption" runat="server" />
              </asp:TableCell>
            </asp:TableRow>
          </asp:Table>
        </gw:BoundBox_Body>
      </gw:BoundBox>
      <gw:BoundBox ID="HighSecurity" runat="server">
        <gw:BoundBox_Head ID="BoundBox_Head2" runat="server">
        </gw:BoundBox_Head>
        <gw:BoundBox_Body ID="BoundBox_Body2" runat="server">
          <asp:Table ID="Table1" runat="server">
            <asp:TableRow runat="server">
              <asp:TableCell runat="server">
                <asp:RadioButton ID="RadiohighSecDisable" GroupName="highSec" runat="server" />
                <asp:RadioButton ID="RadiohighSecEnable" GroupName="highSec" runat="server" />
              </asp:TableCell>
            </asp:TableRow>
          </asp:Table>
        </gw:BoundBox_Body>
      </gw:BoundBox>
    </gw:TabNav_SubTab>
  </gw:TabNav_Tab>
  <gw:TabNav_Tab ID="tbNavSchedule" runat="server">
    <gw:TabNav_SubTab ID="sbtbGeneral" runat="server">
      <gw:BoundBox ID="RemoteCommandsBndBox" runat="server">
        <gw:BoundBox_Head ID="boxHeadRemoteCommands" runat="server">
          <gw:StyledButton ID="btnRemoteCommandsCheckNow" Action="Event" OnClick="btnRemoteCommandsCheckNow_Click" runat="server" />
          <asp:CustomValidator ID="val_check_now" runat="server" />
        </gw:BoundBox_Head>
        <gw:BoundBox_Body ID="boxBodyRemoteCommands" runat="server">
          <asp:Table ID="tblRemoteCommands" runat="server">
            <asp:TableRow runat="server">
              <asp:TableCell runat="server">
                <asp:RadioButton ID="radioInstantCommands" GroupName="remoteCommands" runat="server" />
              </asp:TableCell>
            </asp:TableRow>
            <asp:TableRow ID="trRemoteCommandsCheckEveryWebService" runat="server">
              <asp:TableCell runat="server">
                <asp:RadioButton ID="radioRemoteCommandsEvery" GroupName="remoteCommands" runat="server" />
                <asp:TextBox ID="txtRemoteCommandsInterval" runat="server" />
                <asp:CustomValidator ID="valRemoteCommandsInterval" runat="server" />
                <asp:RadioButton ID="radioRemoteCommandsNever" GroupName="remoteCommands" runat="server" />
              </asp:TableCell>
            </asp:TableRow>
          </asp:Table>
        </gw:BoundBox_Body>
      </gw:BoundBox>
      <gw:BoundBox ID="ReportAppStatusBndBox" runat="server">
        <gw:BoundBox_Head ID="Boundbox_head6" runat="server">
          <gw:StyledButton ID="btnReportStatusSendNow" Action="Event" OnClick="btnReportStatusSendNow_Click" runat="server" />
          <asp:CustomValidator ID="val_report_now" runat="server" />
        </gw:BoundBox_Head>
        <gw:BoundBox_Body ID="boxBodyReportAppStatus" runat="server">
          <asp:Table ID="Table6" runat="server">
            <asp:TableRow runat="server">
              <asp:TableCell runat="server">
                <asp:RadioButton ID="radioReportStatusEvery" GroupName="reportStatus" runat="server" />
                <asp:TextBox ID="txtReportStatusInterval" runat="server" />
                <asp:CustomValidator ID="valReportStatusInterval" runat="server" />
                <asp:RadioButton ID="radioReportStatusNever" GroupName="reportStatus" runat="server" />
              </asp:TableCell>
            </asp:TableRow>
          </asp:Table>
        </gw:BoundBox_Body>
      </gw:BoundBox>
      <gw:BoundBox ID="boxSchedule" runat="server">
        <gw:BoundBox_Head ID="BoundBox_Head8" runat="server">
          <gw:StyledButton ID="syncNowButton" Action="Event" OnClick="sync_now_onclick" runat="server" />
        </gw:BoundBox_Head>
        <gw:BoundBox_Body ID="BoundBox_Body8" runat="server">
          <uc:scheduleGeneric ID="scheduleGeneric1" runat="server" />
          <uc:uc_SchedulerEvent_Custom ID="SecurityCompDataExp" runat="server" />
        </gw:BoundBox_Body>
      </gw:BoundBox>
    </gw:TabNav_SubTab>
    <gw:TabNav_SubTab ID="sbTabManaged" runat="server">
      <uc:uc_config_status ID="uc_config_statusManaged" runat="server" />
      <uc:uc_config_assetMgrExport ID="uc_config_assetMgrExportManaged" runat="server" />
    </gw:TabNav_SubTab>
    <gw:TabNav_SubTab ID="sbTabUnManaged" runat="server">
      <uc:uc_config_status ID="uc_config_statusUnmanaged" runat="server" />
      <uc:uc_config_assetMgrExport ID="uc_config_assetMgrExportUnManaged" runat="server" />
    </gw:TabNav_SubTab>
  </gw:TabNav_Tab>
</gw:TabNav>
<gw:StyledButton ID="save_button" Action="Event" Text="SDE_SAVE" OnClick="save_button_click" runat="server" />
<gw:StyledButton ID="apply_button" Action="Event" Text="SDE_APPLY" OnClick="save_button_click" runat="server" />
<gw:StyledButton ID="cancel_button" Action="Event" Text="SDE_CANCEL" CausesValidation="false" OnClick="cancel_button_click" runat="server" />
</Content>
</cww:MasterPageAdmin>
</html>
