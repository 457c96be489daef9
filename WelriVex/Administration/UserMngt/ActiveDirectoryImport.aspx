<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Administration_UserMngt_ActiveDirectoryImport" %>
<%@ Register TagPrefix="uc" TagName="MasterPageAdmin" Src="~/MasterPageAdmin.ascx" %>
<%@ Register TagPrefix="uc" TagName="ImportStatusControl" Src="~/ImportStatusControl.ascx" %>
<%@ Register TagPrefix="uc" TagName="ActiveDirectoryCtrl" Src="~/ActiveDirectoryCtrl.ascx" %>
<%@ Register TagPrefix="uc" TagName="uc_SchedulerEvent" Src="~/uc_SchedulerEvent.ascx" %>
<%@ Register TagPrefix="uc" TagName="FieldMapping" Src="~/FieldMapping.ascx" %>
<%@ Register TagPrefix="uc" TagName="ChargebackFormat" Src="~/ChargebackFormat.ascx" %>
<!DOCTYPE html>
<html>
<uc:MasterPageAdmin ID="MasterPage" runat="server">
<Content>
<asp:Panel ID="importBusyPanel" runat="server">
<div id="importBusyContent" runat="server"></div>
</asp:Panel>
<uc:ImportStatusControl ID="importStatus" runat="server" />
<uc:ActiveDirectoryCtrl ID="ActiveDirectoryCtrl1" runat="server" />
<uc:uc_SchedulerEvent ID="importScheduleCtrl" runat="server" />
<asp:CheckBox ID="createCustomersCheckbox" runat="server" />
<asp:CheckBox ID="updateCustomersCheckbox" runat="server" />
<asp:RadioButton ID="mCustomerEnabledRadioButton" runat="server" GroupName="importCustomers" Checked="true" />
<asp:RadioButton ID="mCustomerAllRadioButton" runat="server" GroupName="importCustomers" />
<uc:FieldMapping ID="fieldMapping" runat="server" />
<uc:ChargebackFormat ID="mChargebackFormat" runat="server" />
</Content>
</uc:MasterPageAdmin>
</html>
