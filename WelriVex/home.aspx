<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.home" %>
<!DOCTYPE html>
<html>
<head><title>Home</title></head>
<body>
<form id="form1" runat="server">
</form>
</body>
</html>
