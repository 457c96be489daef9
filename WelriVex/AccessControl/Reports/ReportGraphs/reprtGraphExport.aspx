<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.ReprtGraphExport" %>
<!DOCTYPE html>
<html>
<head><title>Report Graph</title></head>
<body>
<form id="form1" runat="server">
</form>
</body>
</html>
