<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.importJobSampleExport" %>
<!DOCTYPE html>
<html>
<head><title>Import Job Sample</title></head>
<body>
<form id="form1" runat="server">
</form>
</body>
</html>
