<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.actionLogExport" %>
<!DOCTYPE html>
<html>
<head><title>actionLogExport</title></head>
<body>
<form id="form1" runat="server">

</form>
</body>
</html>
