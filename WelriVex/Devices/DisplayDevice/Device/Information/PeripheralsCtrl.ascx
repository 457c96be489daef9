<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Devices_DisplayDevice_Device_Information_PeripheralsCtrl" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<gw:StyledLabel ID="_LblNotSupported" runat="server" />
<table id="tblCardReaderInfo" runat="server">
  <tr><td><gw:StyledLabel ID="_LblType" runat="server" /></td></tr>
  <tr><td><gw:StyledLabel ID="_LblInterface" runat="server" /></td></tr>
  <tr><td><gw:StyledLabel ID="_LblVendorId" runat="server" /></td></tr>
  <tr><td><gw:StyledLabel ID="_LblProductId" runat="server" /></td></tr>
  <tr><td><gw:StyledLabel ID="_LblSerialNumber" runat="server" /></td></tr>
  <tr><td><gw:StyledLabel ID="_LblFirmwareVersion" runat="server" /></td></tr>
  <tr><td><gw:StyledLabel ID="_LblAdditionalCardReaderCnt" runat="server" Visible="false" /></td><td><gw:StyledLabel ID="_LblAdditionalCardReader" runat="server" Visible="false" /></td></tr>
</table>
