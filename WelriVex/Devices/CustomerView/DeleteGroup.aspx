<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.CustomerView.DeleteGroup" %>
<%@ Register TagPrefix="uc" TagName="MasterPage" Src="~/Devices/CustomerView/MasterPage.ascx" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<!DOCTYPE html>
<html>
<uc:MasterPage ID="m" runat="server">
<Content>
<asp:Table runat="server"><asp:TableRow ID="tablerowReportsWarning" runat="server"><asp:TableCell /></asp:TableRow></asp:Table>
<asp:Table runat="server"><asp:TableRow ID="tablerowReports" runat="server"><asp:TableCell /></asp:TableRow></asp:Table>
<gw:StyledLabel ID="reports" runat="server" />
<asp:Table runat="server"><asp:TableRow ID="tablerowSubgroupWarning" runat="server"><asp:TableCell /></asp:TableRow></asp:Table>
<gw:StyledButton ID="btnConfirm" runat="server" Action="Event" OnClick="btnConfirm_Click" />
<gw:StyledButton ID="btnCancel" runat="server" Action="Event" OnClick="btnCancel_Click" />
</Content>
</uc:MasterPage>
</html>
