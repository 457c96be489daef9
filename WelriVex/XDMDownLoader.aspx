<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.XDMDownLoader" %>
<!DOCTYPE html>
<html>
<head><title>Download</title></head>
<body>
<form id="form1" runat="server">
</form>
</body>
</html>
