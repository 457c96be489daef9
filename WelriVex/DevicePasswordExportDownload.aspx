<%@ Page Language="C#" AutoEventWireup="false" Inherits="Administration_Advanced_DevicePasswordExportDownload" %>
<!DOCTYPE html>
<html>
<head><title>DevicePasswordExportDownload</title></head>
<body>
<form id="form1" runat="server">
</form>
</body>
</html>
