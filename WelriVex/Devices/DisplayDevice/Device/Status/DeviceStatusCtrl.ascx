<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Devices_DisplayDevice_Device_Status_DeviceStatusCtrl" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<table>
  <tr><td><asp:Label ID="_LblStatusIcon" runat="server" /><gw:StyledLabel ID="_LblPrinterStatus" runat="server" /></td></tr>
  <tr><td><gw:StyledLabel ID="_LblSuppliesStatus" runat="server" /></td></tr>
  <tr><td><gw:StyledLabel ID="_LblPrinterStatusAge" runat="server" /></td></tr>
  <tr><td><gw:StyledLabel ID="_LblPrinterStatusDate" runat="server" /></td></tr>
  <tr><td><gw:StyledLabel ID="_LblLastPrinterStatusAttempt" runat="server" /></td></tr>
  <tr><td><gw:StyledLabel ID="_LblMachineUpTime" runat="server" /></td></tr>
  <tr id="_RowFax" runat="server"><td><asp:Label ID="_LblFaxStatusIcon" runat="server" /><gw:StyledLabel ID="_LblFaxStatus" runat="server" /></td></tr>
  <tr id="_RowScanner" runat="server"><td><asp:Label ID="_LblSannerStatusIcon" runat="server" /><gw:StyledLabel ID="_LblScannerStatus" runat="server" /></td></tr>
</table>
<gw:Seperator ID="_SepScannerFax" runat="server" />
<table>
  <tr><td><gw:StyledLabel ID="_LblTrapsSupported" runat="server" /></td></tr>
  <tr><td><gw:StyledLabel ID="_LblTrapsEnabled" runat="server" /></td></tr>
</table>
<gw:Seperator ID="_TrapsSep" runat="server" />
<table id="_MiscTable" runat="server">
  <tr><td><gw:StyledLabel ID="_LblManaged" runat="server" /></td></tr>
</table>
