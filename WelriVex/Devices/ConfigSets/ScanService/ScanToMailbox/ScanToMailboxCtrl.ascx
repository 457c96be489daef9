<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Devices_ConfigSets_ScanService_ScanToMailbox_ScanToMailboxCtrl" %>
<%@ Register TagPrefix="cc" Namespace="Obrefen.CWW.Controls" Assembly="WelriVex" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<%@ Register TagPrefix="uc" TagName="Devices_ConfigSets_ScanService_ApplicableSettingsCtrl" Src="~/Devices/ConfigSets/ScanService/ApplicableSettingsCtrl.ascx" %>
<uc:Devices_ConfigSets_ScanService_ApplicableSettingsCtrl ID="ApplicableSettings" runat="server" />
<gw:BoundBox ID="boxScanToMailbox" runat="server">
<gw:BoundBox_Head ID="BoundBox_Head11" runat="server" />
<gw:BoundBox_Body ID="BoundBox_Body11" runat="server">
<asp:Table ID="tableSettings" runat="server" />
<cc:ConfigSetItemCtrl ID="_DdEnabled" runat="server" ControlType="YesNoDropDownList" />
<cc:ConfigSetItemCtrl ID="_DdPrintFromMailboxEnabled" runat="server" ControlType="YesNoDropDownList" />
<cc:ConfigSetItemCtrl ID="Spacer1" runat="server" />
</gw:BoundBox_Body>
</gw:BoundBox>
<gw:BoundBox ID="BoundBox1" runat="server">
<gw:BoundBox_Head ID="BoundBox_Head2" runat="server" />
<gw:BoundBox_Body ID="BoundBox_Body2" runat="server">
<asp:Table ID="SetupTable" runat="server" />
<cc:ConfigSetItemCtrl ID="_DdViewMailboxesScanTab" runat="server" ControlType="YesNoDropDownList" />
<cc:ConfigSetItemCtrl ID="Spacer2" runat="server" />
</gw:BoundBox_Body>
</gw:BoundBox>
<gw:BoundBox ID="BoundBox2" runat="server">
<gw:BoundBox_Head ID="BoundBox_Head1" runat="server" />
<gw:BoundBox_Body ID="BoundBox_Body1" runat="server">
<asp:Table ID="ScheduleCleanupFolderFilesTable" runat="server" />
<cc:ConfigSetItemCtrl ID="_DeleteDefaultPublicFolder" runat="server" ControlType="CustomControl" />
<asp:Table ID="_DeleteDefaultPublicFolderTable" runat="server" />
<cc:CWWTextBox ID="_NTxtNumberDefaultPublicFolder" runat="server" />
<cc:CWWDropDownList ID="_DdTimeUnitsDefaultPublicFolder" runat="server" />
<gw:StyledLabel ID="StyledLabel3" runat="server" />
<cc:ConfigSetItemCtrl ID="_DeleteCreatedFolder" runat="server" ControlType="CustomControl" />
<asp:Table ID="_DeleteCreatedFolderTable" runat="server" />
<gw:StyledLabel ID="StyledLabel1" runat="server" />
<cc:CWWTextBox ID="_NTxtNumberCreatedFolder" runat="server" />
<cc:CWWDropDownList ID="_DdTimeUnitsCreatedFolder" runat="server" />
<gw:StyledLabel ID="StyledLabel6" runat="server" />
<cc:ConfigSetItemCtrl ID="_CleanupTime" runat="server" ControlType="CustomControl" />
<asp:Table ID="_CleanupTimeTable" runat="server" />
<asp:RadioButtonList ID="_RdoCleanupTime" runat="server" />
<asp:Panel ID="_PnlDailyCleanupTime" runat="server" />
<gw:StyledLabel ID="StyledLabel2" runat="server" />
<asp:DropDownList ID="_DdHours" runat="server" />
<gw:StyledLabel ID="StyledLabel4" runat="server" />
<asp:DropDownList ID="_DdMinutes" runat="server" />
<cc:CWWDropDownList ID="_DdCleanupAMPM" runat="server" />
<cc:ConfigSetItemCtrl ID="_DummyForUsingDeviceProperty" runat="server" />
</gw:BoundBox_Body>
</gw:BoundBox>
<gw:BoundBox ID="BoundBox3" runat="server">
<gw:BoundBox_Head ID="BoundBox_Head3" runat="server" />
<gw:BoundBox_Body ID="BoundBox_Body3" runat="server">
<asp:Table ID="Table1" runat="server" />
<cc:ConfigSetItemCtrl ID="_DdAllowToDefaultPublicFolder" runat="server" ControlType="YesNoDropDownList" />
<cc:ConfigSetItemCtrl ID="_DdRequirePerJobCodeword" runat="server" ControlType="YesNoDropDownList" />
<cc:ConfigSetItemCtrl ID="_DdAllowAdditionalFolderCreation" runat="server" ControlType="YesNoDropDownList" />
<cc:ConfigSetItemCtrl ID="_DdRequireFolderCreationCodeword" runat="server" ControlType="YesNoDropDownList" />
<cc:ConfigSetItemCtrl ID="_DdPromptForPrivateFolderCodeword" runat="server" ControlType="YesNoDropDownList" />
<cc:ConfigSetItemCtrl ID="_DdJobLogDataFileAccess" runat="server" ControlType="YesNoDropDownList" />
</gw:BoundBox_Body>
</gw:BoundBox>
<gw:BoundBox ID="_boxPasswordManagement" runat="server">
<cc:ConfigSetItemCtrl ID="_TxtMinimumCodewordLength" runat="server" ControlType="Password" />
<cc:ConfigSetItemCtrl ID="_TxtMaximumCodewordLength" runat="server" ControlType="Password" />
<cc:ConfigSetItemCtrl ID="_DdContainNumber" runat="server" ControlType="YesNoDropDownList" />
<cc:ConfigSetItemCtrl ID="_DdContainNonAlphaNumeric" runat="server" ControlType="YesNoDropDownList" />
<cc:ConfigSetItemCtrl ID="_DdContainUppercase" runat="server" ControlType="YesNoDropDownList" />
<cc:ConfigSetItemCtrl ID="_DdContainLowercase" runat="server" ControlType="YesNoDropDownList" />
</gw:BoundBox>
