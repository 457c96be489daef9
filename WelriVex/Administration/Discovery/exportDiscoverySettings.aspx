<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.exportDiscoverySettings" %>
<!DOCTYPE html>
<html>
<head><title>exportDiscoverySettings</title></head>
<body>
<form id="form1" runat="server">

</form>
</body>
</html>
