<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.VELVELIN.EditCustomerGroup" %>
<%@ Register TagPrefix="uc" TagName="CustomerGroupCustomersTabPage" Src="~/CustomerGroupCustomersTabPage.ascx" %>
<%@ Register TagPrefix="uc" TagName="CustomerGroupDetailsTabPage" Src="~/CustomerGroupDetailsTabPage.ascx" %>
<%@ Register TagPrefix="uc" TagName="CustomerGroupDomain" Src="~/CustomerGroupDomain.ascx" %>
<%@ Register TagPrefix="uc" TagName="MasterPageAdmin" Src="~/MasterPageAdmin.ascx" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<!DOCTYPE html>
<html>
<uc:MasterPageAdmin ID="MasterPage" runat="server">
<Content>
<gw:TopNavPanel ID="EditCustomerGroupTabs" runat="server" />
<asp:Table runat="server"><asp:TableRow runat="server"><asp:TableCell ID="detailsTab" runat="server" /></asp:TableRow></asp:Table>
<uc:CustomerGroupDetailsTabPage ID="detailsPage" runat="server" />
<asp:Table runat="server"><asp:TableRow runat="server"><asp:TableCell ID="customersTab" runat="server" /></asp:TableRow></asp:Table>
<uc:CustomerGroupCustomersTabPage ID="customersPage" runat="server" />
<asp:Table runat="server"><asp:TableRow runat="server"><asp:TableCell ID="domainGroupsTab" runat="server" /></asp:TableRow></asp:Table>
<uc:CustomerGroupDomain ID="domainGroupsPage" runat="server" />
<gw:StyledButton ID="btnSave" runat="server" Action="Event" OnClick="btnSave_Click" />
<gw:StyledButton ID="btnApply" runat="server" Action="Event" OnClick="btnApply_Click" />
</Content>
</uc:MasterPageAdmin>
</html>
