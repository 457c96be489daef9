<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Devices_DisplayDevice_Device_Status_AuditCheckCtrl" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<table>
  <tr><td><gw:StyledLabel ID="AuditCheck_Status" runat="server" /></td></tr>
  <tr><td><gw:StyledLabel ID="AuditCheck_Date" runat="server" /></td></tr>
  <tr><td><gw:StyledLabel ID="AuditCheck_NameLabel" runat="server" /></td><td><gw:StyledLabel ID="AuditCheck_Name" runat="server" /></td></tr>
  <tr><td><gw:StyledLabel ID="ConfigChange_Status" runat="server" /></td></tr>
  <tr><td><gw:StyledLabel ID="ConfigChange_Date" runat="server" /></td></tr>
  <tr><td><gw:StyledLabel ID="ConfigChange_NameLabel" runat="server" /></td><td><gw:StyledLabel ID="ConfigChange_Name" runat="server" /></td></tr>
  <tr><td><gw:StyledLabel ID="Upgrade_Status" runat="server" /></td></tr>
  <tr><td><gw:StyledLabel ID="Upgrade_Date" runat="server" /></td></tr>
  <tr><td><gw:StyledLabel ID="Upgrade_OrigFirmware" runat="server" /></td></tr>
  <tr><td><gw:StyledLabel ID="Upgrade_FinalFirmware" runat="server" /></td></tr>
</table>
