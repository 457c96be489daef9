<%@ Page Language="C#" AutoEventWireup="false" Inherits="Obrefen.CWW.Administration_JobTracking_ChargebackExportDownload" %>
<!DOCTYPE html>
<html>
<head><title>Administration_JobTracking_ChargebackExportDownload</title></head>
<body>
<form id="form1" runat="server">

</form>
</body>
</html>
