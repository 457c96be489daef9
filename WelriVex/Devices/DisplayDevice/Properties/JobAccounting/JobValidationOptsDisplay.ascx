<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Devices_DisplayDevice_Properties_JobAccounting_JobValidationOptsDisplay" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<table>
  <tr><td><gw:StyledLabel ID="_LblValidatoinMode" runat="server" /></td></tr>
  <tr><td><gw:StyledLabel ID="_LblValidationScope" runat="server" /></td></tr>
  <tr id="trOffboxDetails" runat="server"><td><gw:StyledLabel ID="_LblValidationServer" runat="server" /></td><td><gw:StyledLabel ID="_LblValidationServerAddress" runat="server" /></td><td><gw:StyledLabel ID="_LblCommFailurePolicy" runat="server" /></td></tr>
  <tr id="trOnBoxDetails" runat="server"><td><gw:StyledLabel ID="_LblDeployUserstoDevice" runat="server" /></td></tr>
  <tr><td><gw:StyledLabel ID="_LblEnabledVal" runat="server" /></td></tr>
</table>
