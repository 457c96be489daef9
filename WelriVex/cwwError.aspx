<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.VELVELIN.velvelinError" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<%@ Register TagPrefix="cww" TagName="MasterPageMainFrame" Src="~/MasterPageMainFrame.ascx" %>
<!DOCTYPE html>
<html>
<cww:MasterPageMainFrame ID="MasterPageMainFrame" runat="server">
<Content>
<asp:Table runat="server" ID="messageTable">
  <asp:TableRow runat="server">
    <asp:TableCell runat="server">
      <gw:StyledLabel ID="errorMessage" runat="server" />
    </asp:TableCell>
  </asp:TableRow>
</asp:Table>
<gw:BoundBox runat="server" ID="boundBoxDetailed">
  <gw:BoundBox_Body runat="server">
    <gw:StyledLabel ID="description" runat="server" />
    <gw:StyledLabel ID="browserType" runat="server" />
    <gw:StyledLabel ID="pageInfo" runat="server" />
    <gw:StyledLabel ID="errorTime" runat="server" />
    <div id="detailsItem" runat="server"></div>
    <gw:StyledLabel ID="detailsLabel" runat="server" />
  </gw:BoundBox_Body>
</gw:BoundBox>
</Content>
</cww:MasterPageMainFrame>
</html>
