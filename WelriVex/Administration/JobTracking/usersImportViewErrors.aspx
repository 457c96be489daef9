<%@ Page Language="C#" AutoEventWireup="false" Inherits="Obrefen.VELVELIN.AdminJobTrackingUsersImportViewErrors" %>
<!DOCTYPE html>
<html>
<head><title>AdminJobTrackingUsersImportViewErrors</title></head>
<body>
<form id="form1" runat="server">

</form>
</body>
</html>
