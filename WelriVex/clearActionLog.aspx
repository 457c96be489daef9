<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.clearActionLog" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<!DOCTYPE html>
<html>
<head><title>Clear Action Log</title></head>
<body>
<form id="form1" runat="server">
<gw:StyledButton ID="Styledbutton1" runat="server" Action="Event" Text="OK" OnClick="btnConfirm_Click" />
<gw:StyledButton ID="Styledbutton2" runat="server" Action="Event" Text="Cancel" OnClick="btnCancel_Click" />
</form>
</body>
</html>
