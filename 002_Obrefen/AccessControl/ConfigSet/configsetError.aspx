<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Devices_ConfigSets_ConfigSetError" %>
<%@ Register TagPrefix="cc1" Namespace="Obrefen.CWW" Assembly="WelriVex" %>
<%@ Register TagPrefix="uc" TagName="displayDeviceTitle" Src="~/displayDeviceTitle.ascx" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<!DOCTYPE html>
<html>
<head><title>Devices_ConfigSets_ConfigSetError</title></head>
<body>
<form id="form1" runat="server">
<cc1:MasterPageTitleMainFrameCS ID="MasterPage" runat="server" />
<uc:displayDeviceTitle ID="DisplayDeviceTitle1" runat="server" />
<asp:Label ID="_ConfigSetTitle" runat="server" />
<gw:StyledLabel ID="_LblError" runat="server" />
<gw:StyledButton ID="_BtnBack" runat="server" Action="Event" />
</form>
</body>
</html>
