<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.deleteGroup" %>
<%@ Register TagPrefix="uc" TagName="MasterPageTitleMainFrame" Src="~/MasterPageTitleMainFrame.ascx" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<!DOCTYPE html>
<html>
<uc:MasterPageTitleMainFrame ID="MasterPage" runat="server">
<Content>
<asp:Table runat="server"><asp:TableRow ID="tablerowReportsWarning" runat="server"><asp:TableCell /></asp:TableRow></asp:Table>
<asp:Table runat="server"><asp:TableRow ID="tablerowReports" runat="server"><asp:TableCell /></asp:TableRow></asp:Table>
<gw:StyledLabel ID="reports" runat="server" />
<asp:Table runat="server"><asp:TableRow ID="tablerowSubgroupWarning" runat="server"><asp:TableCell /></asp:TableRow></asp:Table>
<gw:StyledButton ID="btnConfirm" runat="server" Action="Event" OnClick="btnConfirm_Click" />
<gw:StyledButton ID="btnCancel" runat="server" Action="Event" OnClick="btnCancel_Click" />
</Content>
</uc:MasterPageTitleMainFrame>
</html>
