<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.UpgradeAndroidStart" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<!DOCTYPE html>
<html>
<head><title>UpgradeAndroidStart</title></head>
<body>
<form id="form1" runat="server">
<gw:StyledButton ID="btnOK" runat="server" Action="Event" OnClick="btnOK_Click" />
</form>
</body>
</html>
