<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Devices_Printers_ThrowException" %>
<!DOCTYPE html>
<html>
<head><title>ThrowException</title></head>
<body>
<form id="form1" runat="server"></form>
</body>
</html>
