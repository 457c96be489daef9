<%@ Page Language="C#" AutoEventWireup="true" Inherits="Administration_GALDELORSuite_TestPage" %>
<!DOCTYPE html>
<html>
<head><title>TestPage</title></head>
<body>
<form id="form1" runat="server">
<asp:Table runat="server" ID="Table1">
  <asp:TableRow runat="server" ID="TableRow1">
    <asp:TableCell runat="server">
    </asp:TableCell>
    <asp:TableCell runat="server" ID="TableCell1">
    </asp:TableCell>
    <asp:TableCell runat="server" ID="TableCell2">
    </asp:TableCell>
    <asp:TableCell runat="server" ID="TableCell3">
    </asp:TableCell>
  </asp:TableRow>
</asp:Table>
</form>
</body>
</html>
