<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.VELVELIN.Administration_UserMngt_customersSetPrintQuota" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<!DOCTYPE html>
<html>
<head><title>customersSetPrintQuota</title></head>
<body>
<form id="form1" runat="server">
<gw:StyledLabel ID="_LblTitle" runat="server" />
<gw:ButtonContainer runat="server" ID="ButtonContainer1">
  <gw:StyledButton ID="_BtnSave" runat="server" Action="Event" Text="SDE_SAVE" />
  <gw:StyledButton ID="_BtnCancel" runat="server" Action="Event" Text="SDE_CANCEL" />
</gw:ButtonContainer>
</form>
</body>
</html>
