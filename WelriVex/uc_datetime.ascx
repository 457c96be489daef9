<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.uc_datetime" %>
<asp:Table runat="server" ID="Table1">
  <asp:TableRow runat="server">
    <asp:TableCell runat="server">
      <asp:DropDownList ID="DayList" runat="server" />
      <asp:DropDownList ID="MonthList" runat="server" />
      <asp:DropDownList ID="YearList" runat="server" />
    </asp:TableCell>
  </asp:TableRow>
</asp:Table>
