<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Search" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<asp:Table runat="server">
  <asp:TableRow runat="server">
    <asp:TableCell runat="server" ID="tdLeft">
    </asp:TableCell>
    <asp:TableCell runat="server" ID="tdRight">
      <gw:StyledButton ID="btnGo" runat="server" Action="Event" Text="SDE_GO" OnClick="btnGo_click" />
      <gw:StyledButton ID="btnClear" runat="server" Action="Event" Text="SDE_CLEAR" OnClick="btnClear_click" />
      <asp:TextBox ID="findTextBox" runat="server" />
    </asp:TableCell>
  </asp:TableRow>
</asp:Table>
