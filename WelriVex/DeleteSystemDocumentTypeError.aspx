<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.DeleteSystemDocumentTypeError" %>
<!DOCTYPE html>
<html>
<head><title>DeleteSystemDocumentTypeError</title></head>
<body>
<form id="form1" runat="server">
</form>
</body>
</html>
