<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.CustomerView.MasterPage" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<head runat="server"><title><%= PageTitle %></title><link id="_CWWCSS" runat="server" rel="stylesheet" type="text/css" /></head>
<body id="body" runat="server">
<form id="MasterForm" runat="server">
<gw:PageLayout ID="ctrlLayout" runat="server">
  <gw:PageLayout_Body ID="ctrlLayoutBody" runat="server">
    <asp:Table ID="MainTable1" runat="server">
      <asp:TableRow><asp:TableCell>
        <gw:StyledLabel ID="styledlabelTitle" runat="server" />
        <asp:PlaceHolder ID="phContentTitle" runat="server" />
        <gw:Subsection ID="ssPageTitle" runat="server" />
      </asp:TableCell></asp:TableRow>
    </asp:Table>
    <asp:Table ID="Table1" runat="server">
      <asp:TableRow><asp:TableCell>
        <asp:CustomValidator ID="messageValidator" runat="server" />
        <asp:ValidationSummary ID="validSummary" runat="server" />
      </asp:TableCell></asp:TableRow>
    </asp:Table>
    <asp:Table ID="MainBodyContentID" runat="server">
      <asp:TableRow><asp:TableCell><asp:PlaceHolder ID="phBodyContent" runat="server" /></asp:TableCell></asp:TableRow>
    </asp:Table>
  </gw:PageLayout_Body>
</gw:PageLayout>
</form>
</body>
