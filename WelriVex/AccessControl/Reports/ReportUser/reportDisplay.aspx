<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.reportDisplay" %>
<!DOCTYPE html>
<html>
<head><title>reportDisplay</title></head>
<body>
<form id="form1" runat="server">
</form>
</body>
</html>
