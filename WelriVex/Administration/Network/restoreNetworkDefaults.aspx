<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.restoreNetworkDefaults" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<!DOCTYPE html>
<html>
<head><title>Restore Network Defaults</title></head>
<body>
<form id="form1" runat="server">
<gw:StyledLabel ID="label_warningText" runat="server" />
<gw:StyledButton ID="btnConfirm" runat="server" Action="Event" Text="OK" OnClick="OnClick_Confirm" />
<gw:StyledButton ID="btnCancel" runat="server" Action="Event" Text="Cancel" OnClick="OnClick_Cancel" />
</form>
</body>
</html>
