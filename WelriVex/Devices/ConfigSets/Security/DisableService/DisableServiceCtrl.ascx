<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Devices_ConfigSets_Security_DisableServiceCtrl" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<%@ Register TagPrefix="cc" Namespace="Obrefen.CWW.Controls" Assembly="WelriVex" %>
<gw:BoundBox ID="lockConsoleBox" runat="server" />
<cc:ConfigSetItemCtrl ID="_DdConsoleLocked" runat="server" ControlType="YesNoDropDownList" />
<gw:BoundBox ID="disableServiceBox" runat="server" />
<asp:HiddenField ID="_HidConflictErrStr" runat="server" />
<cc:ConfigSetItemCtrl ID="_ChkGoogleCloudAccess" runat="server" ControlType="CustomControl" />
<cc:ConfigSetItemCtrl ID="_ChkAppleTalk" runat="server" ControlType="CustomControl" />
<cc:ConfigSetItemCtrl ID="_ChkHttp" runat="server" ControlType="CustomControl" />
<cc:ConfigSetItemCtrl ID="_ChkLpr" runat="server" ControlType="CustomControl" />
<cc:ConfigSetItemCtrl ID="_ChkMsn" runat="server" ControlType="CustomControl" />
<cc:ConfigSetItemCtrl ID="_ChkNetWare" runat="server" ControlType="CustomControl" />
<cc:ConfigSetItemCtrl ID="_ChkNFC" runat="server" ControlType="CustomControl" />
<cc:ConfigSetItemCtrl ID="_ChkPort9100" runat="server" ControlType="CustomControl" />
<cc:ConfigSetItemCtrl ID="_ChkIPP" runat="server" ControlType="CustomControl" />
<cc:ConfigSetItemCtrl ID="_ChkSLP" runat="server" ControlType="CustomControl" />
<cc:ConfigSetItemCtrl ID="_ChkUPnP" runat="server" ControlType="CustomControl" />
<cc:ConfigSetItemCtrl ID="_ChkIPv6" runat="server" ControlType="CustomControl" />
<cc:ConfigSetItemCtrl ID="_ChkPop3" runat="server" ControlType="CustomControl" />
<cc:ConfigSetItemCtrl ID="_ChkSMTP" runat="server" ControlType="CustomControl" />
<cc:ConfigSetItemCtrl ID="_ChkMopriaDiscovery" runat="server" ControlType="CustomControl" />
<cc:ConfigSetItemCtrl ID="_ChkWSDWebservices" runat="server" ControlType="CustomControl" />
<cc:ConfigSetItemCtrl ID="_ChkNTP" runat="server" ControlType="CustomControl" />
<cc:ConfigSetItemCtrl ID="_ChkProxyserver" runat="server" ControlType="CustomControl" />
<cc:ConfigSetItemCtrl ID="_ChkAirprint" runat="server" ControlType="CustomControl" />
<gw:StyledLabel ID="_LblSettingsLink" runat="server" />
<cc:ConfigSetItemCtrl ID="_ChkScanToFile" runat="server" ControlType="CustomControl" />
<cc:ConfigSetItemCtrl ID="_ChkScanToFax" runat="server" ControlType="CustomControl" />
<cc:ConfigSetItemCtrl ID="_ChkScanToEmail" runat="server" ControlType="CustomControl" />
<cc:ConfigSetItemCtrl ID="_ChkIFaxSend" runat="server" ControlType="CustomControl" />
<cc:ConfigSetItemCtrl ID="_ChkIFaxReceive" runat="server" ControlType="CustomControl" />
<cc:ConfigSetItemCtrl ID="_ChkScanToMailbox" runat="server" ControlType="CustomControl" />
<cc:ConfigSetItemCtrl ID="_ChkScanToHome" runat="server" ControlType="CustomControl" />
<gw:StyledLabel ID="_LblScanServicesNote" runat="server" />
<cc:ConfigSetItemCtrl ID="_ChkEmailAlerts" runat="server" ControlType="YesNoDropDownList" />
<cc:ConfigSetItemCtrl ID="_ChkFirmwareUpgrade" runat="server" ControlType="YesNoDropDownList" />
<cc:ConfigSetItemCtrl ID="_ChkJobLimitsEnable" runat="server" ControlType="YesNoDropDownList" />
<cc:ConfigSetItemCtrl ID="_ChkAuthenticationAccountingConfigEnable" runat="server" ControlType="YesNoDropDownList" />
<cc:ConfigSetItemCtrl ID="_ChkCloneFile" runat="server" ControlType="YesNoDropDownList" />
<cc:ConfigSetItemCtrl ID="_chkBackupFileRestore" runat="server" ControlType="YesNoDropDownList" />
<cc:ConfigSetItemCtrl ID="_chkCardReaderFirmWareUpdate" runat="server" ControlType="DropDownList" />
<gw:BoundBox ID="remoteConsoleBox" runat="server" />
<cc:ConfigSetItemCtrl ID="_remoteConsolePanel" runat="server" ControlType="DropDownList" />
<gw:BoundBox ID="lockdownSecurityBox" runat="server" />
<gw:StyledImage ID="_ImgLockDownTooltip" runat="server" />
<cc:ConfigSetItemCtrl ID="_DdlockDownSecurityEnabled" runat="server" ControlType="YesNoDropDownList" />
<cc:ConfigSetItemCtrl ID="_lockDownSecurityCheckDailyAt" runat="server" ControlType="CustomControl" />
<asp:Table ID="_CheckDailyAtTable" runat="server">
<asp:TableRow runat="server"><asp:TableCell runat="server">
<asp:Panel ID="_PnlCheckDailyAt" runat="server">
<asp:DropDownList ID="_DdHours" runat="server" />
<asp:DropDownList ID="_DdMinutes" runat="server" />
</asp:Panel>
</asp:TableCell></asp:TableRow>
</asp:Table>
<cc:ConfigSetItemCtrl ID="_DdlockDownSecurityPrintedConfirm" runat="server" ControlType="DropDownList" />
<cc:ConfigSetItemCtrl ID="_DdlockDownSecurityEmailConfirm" runat="server" ControlType="DropDownList" />
<cc:ConfigSetItemCtrl ID="_txtlockDownSecurityActionText" runat="server" ControlTextBoxMode="MultiLine" />
<gw:BoundBox ID="InstallWizardDisplayBox" runat="server">
<gw:BoundBox_Body runat="server">
<cc:ConfigSetItemCtrl ID="_InstallWizardDisplay" runat="server" ControlType="CustomControl" ChkEnabledClientScript="ConfirmInstallWizardDisplay();" />
<gw:StyledLabel ID="_LblInstallWizardWarning" runat="server" />
</gw:BoundBox_Body>
</gw:BoundBox>
