<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.reportExport" %>
<!DOCTYPE html>
<html>
<head><title>reportExport</title></head>
<body>
<form id="form1" runat="server">

</form>
</body>
</html>
