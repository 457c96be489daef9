<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.MeteringUserCheck" %>
<!DOCTYPE html>
<html>
<head><title>metering_page_checker</title></head>
<body>
<form id="formMeteringUserCheck" runat="server">
</form>
</body>
</html>
