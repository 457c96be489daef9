<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.deletedrivers" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<!DOCTYPE html>
<html>
<head><title>deletedrivers</title></head>
<body>
<form id="form1" runat="server">
<gw:StyledLabel ID="label_warningText" runat="server" />
<gw:StyledButton ID="btnConfirm" runat="server" Text="OK" Action="Event" OnClick="OnClick_Confirm" />
<gw:StyledButton ID="btnCancel" runat="server" Text="Cancel" Action="Event" OnClick="OnClick_Cancel" />
</form>
</body>
</html>
