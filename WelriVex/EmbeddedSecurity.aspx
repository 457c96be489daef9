<%@ Page Language="C#" AutoEventWireup="false" Inherits="Obrefen.CWW.EmbeddedSecurity" %>
<!DOCTYPE html>
<html>
<head><title>EmbeddedSecurity</title></head>
<body>
<form id="form1" runat="server">

</form>
</body>
</html>
