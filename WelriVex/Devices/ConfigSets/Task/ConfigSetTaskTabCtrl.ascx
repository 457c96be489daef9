<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Devices_ConfigSets_Task_ConfigSetTaskTabCtrl" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<%@ Register TagPrefix="uc" TagName="DetailCtrl" Src="~/Devices/ConfigSets/Task/DetailCtrl.ascx" %>
<%@ Register TagPrefix="uc" TagName="SchedulerCtrl" Src="~/Devices_ConfigSets_Task_SchedulerCtrl.ascx" %>
<%@ Register TagPrefix="uc" TagName="CredentialCtrl" Src="~/Devices/ConfigSets/Task/CredentialCtrl.ascx" %>
<%@ Register TagPrefix="uc" TagName="PrinterExpressionsCtrl" Src="~/Devices_ConfigSets_Task_PrinterExpressionsCtrl.ascx" %>
<%@ Register TagPrefix="uc" TagName="SelectedGroupsCtrl" Src="~/Devices_ConfigSets_Task_SelectedGroupsCtrl.ascx" %>
<%@ Register TagPrefix="uc" TagName="AuditNotificationCtrl" Src="~/AuditNotificationCtrl.ascx" %>
<asp:Label ID="_ConfigSetTitle" runat="server" />
<asp:CustomValidator ID="validTask" runat="server" />
<gw:StyledButton ID="ActionButton" runat="server" Text="SDE_ACTIONS">
<gw:StyledButton_Menu ID="StyledButton_Menu1" runat="server">
<gw:StyledButton_MenuItem ID="_BtnResultsProgress" runat="server" Text="SDE_VIEW_RESULTS_PROGRESS" />
<gw:StyledButton_MenuItem ID="_BtnStop" runat="server" Text="SDE_STOP" />
<gw:StyledButton_MenuItem ID="_BtnRestart" runat="server" Text="SDE_RESTART" />
<gw:StyledButton_MenuItem ID="_BtnClearQueued" runat="server" Text="SDE_CLEAR_QUEUED" />
</gw:StyledButton_Menu>
</gw:StyledButton>
<gw:TabNav ID="DTabs" runat="server">
<gw:TabNav_Tab ID="DetailTab" runat="server">
<uc:DetailCtrl ID="DetailCtrl1" runat="server" />
<asp:CheckBox ID="_ChkPrinterExpressions" runat="server" />
<asp:CheckBox ID="_ChkSelectedPrinters" runat="server" />
</gw:TabNav_Tab>
<gw:TabNav_Tab ID="ScheduleTab" runat="server">
<uc:SchedulerCtrl ID="SchedulerCtrl1" runat="server" />
</gw:TabNav_Tab>
<gw:TabNav_Tab ID="CredentialsTab" runat="server">
<uc:CredentialCtrl ID="CredentialCtrl1" runat="server" />
</gw:TabNav_Tab>
<gw:TabNav_Tab ID="ExpressionTab" runat="server">
<uc:PrinterExpressionsCtrl ID="PrinterExpressionsCtrl1" runat="server" />
</gw:TabNav_Tab>
<gw:TabNav_Tab ID="GroupsTab" runat="server">
<uc:SelectedGroupsCtrl ID="SelectedGroupsCtrl1" runat="server" />
</gw:TabNav_Tab>
<gw:TabNav_Tab ID="AuditTab" runat="server">
<uc:AuditNotificationCtrl ID="AuditNotificationCtrl1" runat="server" />
</gw:TabNav_Tab>
</gw:TabNav>
<gw:ButtonContainer ID="ButtonContainer1" runat="server">
<gw:StyledButton ID="_BtnSave" runat="server" Action="Event" Text="SDE_SAVE" />
<gw:StyledButton ID="_BtnCancel" runat="server" Action="Event" Text="SDE_CANCEL" />
</gw:ButtonContainer>
