<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.ClearPrintPolicyLog" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<!DOCTYPE html>
<html>
<head><title>ClearPrintPolicyLog</title></head>
<body>
<form id="form1" runat="server">
<gw:StyledButton ID="btnConfirm" runat="server" Text="OK" Action="Event" OnClick="btnConfirm_Click" />
</form>
</body>
</html>
