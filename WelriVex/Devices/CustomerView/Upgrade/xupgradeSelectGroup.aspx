<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.CustomerView.xupgradeSelectGroup" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<!DOCTYPE html>
<html>
<head><title>xupgradeSelectGroup</title></head>
<body>
<form id="form1" runat="server">
<asp:DropDownList ID="drp_Groups" runat="server" />
<gw:StyledButton ID="btnContinue" runat="server" Action="Event" OnClick="btnContinue_Click" />
<gw:StyledButton ID="btnCancel" runat="server" Action="Event" OnClick="btnCancel_Click" />
</form>
</body>
</html>
