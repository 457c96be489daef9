<%@ Page Language="C#" AutoEventWireup="false" Inherits="Obrefen.CWW.PrintPolicyLogExport" %>
<!DOCTYPE html>
<html>
<head><title>Print Policy Log</title></head>
<body>
<form id="form1" runat="server">
</form>
</body>
</html>
