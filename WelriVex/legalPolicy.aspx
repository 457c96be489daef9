<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.legalPolicy" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<!DOCTYPE html>
<html>
<head><title>Legal Policy</title></head>
<body>
<form id="form1" runat="server">
<gw:StyledButton ID="btn_confirm" runat="server" Action="Event" Text="OK" OnClick="btnConfirm_Click" />
<gw:StyledButton ID="btn_cancel" runat="server" Action="Event" Text="Cancel" OnClick="btnCancel_Click" />
</form>
</body>
</html>
