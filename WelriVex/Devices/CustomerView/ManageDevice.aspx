<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.CustomerView.ManageDevice" %>
<!DOCTYPE html>
<html>
<head><title>ManageDevice</title></head>
<body>
<form id="form1" runat="server">
<asp:Table ID="noWebServer" runat="server" />
</form>
</body>
</html>
