<%@ Page Language="C#" AutoEventWireup="false" Inherits="Obrefen.CWW.groupImportViewErrors" %>
<!DOCTYPE html>
<html>
<head><title>groupImportViewErrors</title></head>
<body>
<form id="form1" runat="server">

</form>
</body>
</html>
