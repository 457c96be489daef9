<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.displayDeviceTitle" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<asp:Table runat="server" ID="Table1">
  <asp:TableRow runat="server">
    <asp:TableCell runat="server">
      <asp:Table runat="server">
        <asp:TableRow runat="server">
          <asp:TableCell runat="server" ID="Tablecell3">
            <gw:TransLiteral ID="transliteralTitle" runat="server" />
          </asp:TableCell>
          <asp:TableCell runat="server" ID="Tablecell6">
            <asp:Literal ID="pageTitle1" runat="server" />
          </asp:TableCell>
          <asp:TableCell runat="server" ID="Tablecell7">
          </asp:TableCell>
          <asp:TableCell runat="server" ID="Tablecell8">
            <asp:Literal ID="pageTitle2" runat="server" />
          </asp:TableCell>
        </asp:TableRow>
      </asp:Table>
    </asp:TableCell>
  </asp:TableRow>
</asp:Table>
