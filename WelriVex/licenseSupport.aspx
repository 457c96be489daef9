<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.licenseSupport" %>
<!DOCTYPE html>
<html>
<head><title>Licence Support</title></head>
<body>
<form id="form1" runat="server">
</form>
</body>
</html>
