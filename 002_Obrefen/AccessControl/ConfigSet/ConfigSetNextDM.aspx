<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.ConfigSetNextDM" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>ConfigSetNextDM</title></head>
<body>
<form id="form" runat="server">
</form>
</body>
</html>
