<%@ Page Language="C#" AutoEventWireup="false" Inherits="Obrefen.CWW.Devices_CustomerView_TShoot" %>
<!DOCTYPE html>
<html>
<head><title>Devices_CustomerView_TShoot</title></head>
<body>
<form id="form1" runat="server">

</form>
</body>
</html>
