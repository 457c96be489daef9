<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.deleteCustomProperty" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<!DOCTYPE html>
<html>
<head><title>deleteCustomProperty</title></head>
<body>
<form id="form1" runat="server">
<gw:StyledLabel ID="delete_cust_desc" runat="server" />
<gw:StyledButton ID="btnConfirm" runat="server" Text="OK" Action="Event" OnClick="Confirm_Click" />
<gw:StyledButton ID="btnCancel" runat="server" Text="Cancel" Action="Event" OnClick="Cancel_Click" />
</form>
</body>
</html>
