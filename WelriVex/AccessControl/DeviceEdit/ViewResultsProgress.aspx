<%@ Page Language="C#" AutoEventWireup="false" Inherits="Obrefen.CWW.Devices_ConfigSets_Task_ViewResultsProgress" %>
<%@ Register TagPrefix="uc" TagName="ViewResultsProgressCtrl" Src="~/Devices_ConfigSets_Task_ViewResultsProgressCtrl.ascx" %>
<!DOCTYPE html>
<html>
<head><title>Devices_ConfigSets_Task_ViewResultsProgress</title></head>
<body>
<form id="form1" runat="server">
<uc:ViewResultsProgressCtrl ID="ViewResultsProgressCtrl1" runat="server" />
</form>
</body>
</html>
