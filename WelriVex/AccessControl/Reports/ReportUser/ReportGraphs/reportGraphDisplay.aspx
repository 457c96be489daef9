<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.reportGraphDisplay" %>
<!DOCTYPE html>
<html>
<head><title>reportGraphDisplay</title></head>
<body>
<form id="form1" runat="server">
<asp:Image ID="_imgChart" runat="server" />
</form>
</body>
</html>
