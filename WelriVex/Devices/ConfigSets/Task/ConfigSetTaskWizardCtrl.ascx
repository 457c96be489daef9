<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Devices_ConfigSets_Task_ConfigSetTaskWizardCtrl" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<%@ Register TagPrefix="uc" TagName="DetailCtrl" Src="~/Devices/ConfigSets/Task/DetailCtrl.ascx" %>
<%@ Register TagPrefix="uc" TagName="PrinterExpressionsCtrl" Src="~/Devices_ConfigSets_Task_PrinterExpressionsCtrl.ascx" %>
<%@ Register TagPrefix="uc" TagName="SelectedGroupsCtrl" Src="~/Devices_ConfigSets_Task_SelectedGroupsCtrl.ascx" %>
<%@ Register TagPrefix="uc" TagName="SchedulerCtrl" Src="~/Devices_ConfigSets_Task_SchedulerCtrl.ascx" %>
<%@ Register TagPrefix="uc" TagName="AdminAccessCtrl" Src="~/Devices/ConfigSets/Security/AdminAccess/AdminAccessCtrl.ascx" %>
<%@ Register TagPrefix="uc" TagName="SNMPAccessCtrl" Src="~/Devices/ConfigSets/Security/SNMPAccessCtrl.ascx" %>
<%@ Register TagPrefix="uc" TagName="AuditNotificationCtrl" Src="~/AuditNotificationCtrl.ascx" %>
<asp:Wizard ID="TaskWizard" runat="server" DisplayCancelButton="true">
<HeaderTemplate>
<gw:StyledLabel ID="_LblHeaderLabel" runat="server" />
<gw:StyledLabel ID="_LblSubHeader" runat="server" />
</HeaderTemplate>
<WizardSteps>
<asp:WizardStep ID="_StepIdentity" runat="server">
<uc:DetailCtrl ID="DetailsCtrl" runat="server" />
<asp:DropDownList ID="_DdConfigSet" runat="server" />
</asp:WizardStep>
<asp:WizardStep ID="_StepPrinterExpression" runat="server">
<asp:CheckBox ID="_ChkPrinterExpressions" runat="server" />
<uc:PrinterExpressionsCtrl ID="PrinterExpressionsCtrl1" runat="server" />
</asp:WizardStep>
<asp:WizardStep ID="_StepPrinterGroup" runat="server">
<asp:CheckBox ID="_ChkSelectedPrinters" runat="server" />
<uc:SelectedGroupsCtrl ID="SelectedGroupsCtrl1" runat="server" />
</asp:WizardStep>
<asp:WizardStep ID="_StepSchedule" runat="server">
<uc:SchedulerCtrl ID="SchedulerCtrl1" runat="server" />
</asp:WizardStep>
<asp:WizardStep ID="_StepAdminAccess" runat="server">
<uc:AdminAccessCtrl ID="AdminAccessCtrl1" runat="server" />
</asp:WizardStep>
<asp:WizardStep ID="_StepSnmpAccess" runat="server">
<uc:SNMPAccessCtrl ID="SNMPAccessCtrl1" runat="server" />
</asp:WizardStep>
<asp:WizardStep ID="_StepAuditNotification" runat="server">
<uc:AuditNotificationCtrl ID="AuditNotification1" runat="server" />
</asp:WizardStep>
<asp:WizardStep ID="_StepFinish" runat="server">
<asp:CheckBox ID="_ChkRunNow" runat="server" />
</asp:WizardStep>
</WizardSteps>
</asp:Wizard>
