<%@ Page Language="C#" AutoEventWireup="true" Inherits="WelriVex.Devices.Printers.FirmwareCompliance" %>
<%@ Register TagPrefix="uc" TagName="TableControl" Src="~/TableControl.ascx" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<!DOCTYPE html>
<html>
<head><title>FirmwareCompliance</title></head>
<body>
<form id="form1" runat="server">
<gw:StyledLabel ID="lblDeviceSerialNumber" runat="server" />
<gw:StyledLabel ID="lblIPAddress" runat="server" />
<gw:StyledLabel ID="lblCurrentFirmwareVersion" runat="server" />
<uc:TableControl ID="firmwareComplianceList" runat="server" Mode="FirmwareComplianceTasks" />
</form>
</body>
</html>
