<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Devices_ConfigSets_Task_ViewResultsProgress" %>
<!DOCTYPE html>
<html>
<head><title>Devices_ConfigSets_Task_ViewResultsProgress</title></head>
<body>
<form id="form1" runat="server">

</form>
</body>
</html>
