<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Devices_DisplayDevice_Device_Information_DeviceInfoCtrl" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<gw:BoundBox ID="boxStatus" runat="server">
<gw:BoundBox_Body ID="BoundBox_Body1" runat="server">
<table>
  <tr><td><gw:StyledLabel ID="_LblDeviceType" runat="server" /></td></tr>
  <tr><td><gw:StyledLabel ID="_LblManufacturer" runat="server" /></td></tr>
  <tr><td><gw:StyledLabel ID="_LblPrinterModel" runat="server" /></td></tr>
  <tr><td><gw:StyledLabel ID="_LblFirmwareNote" runat="server" /></td><td><gw:StyledLabel ID="_LblFirmwareLevel" runat="server" /></td></tr>
  <tr><td><gw:StyledLabel ID="_LblFirmwarePatchLevel" runat="server" /></td></tr>
  <tr><td><gw:StyledLabel ID="_LblSerialNumberNote" runat="server" /></td><td><gw:StyledLabel ID="_LblSerialNumber" runat="server" /></td></tr>
  <tr><td><gw:StyledLabel ID="_LblCustomerAssetNumberNote" runat="server" /></td><td><gw:StyledLabel ID="_LblCustomerAssetNumber" runat="server" /></td></tr>
  <tr id="_ObrefenAssetNumberRow" runat="server"><td><gw:StyledLabel ID="_LblObrefenAssetNumberNote" runat="server" /></td><td><gw:StyledLabel ID="_LblObrefenAssetNumber" runat="server" /></td></tr>
  <tr><td><gw:StyledLabel ID="_LblSystemName" runat="server" /></td></tr>
  <tr id="_MacAddressRow" runat="server"><td><gw:StyledLabel ID="_LblMacAddress" runat="server" /></td></tr>
  <tr id="_Seperator2Row" runat="server"></tr>
  <tr id="_DNSNameRow" runat="server"><td><gw:StyledLabel ID="_LblDNSNameLabel" runat="server" /></td><td><gw:StyledLabel ID="_LblDNSName" runat="server" /></td></tr>
  <tr id="_IPAddressRow" runat="server"><td><gw:StyledLabel ID="_LblIPAddress" runat="server" /></td></tr>
  <tr id="_Seperator3Row" runat="server"></tr>
  <tr id="_IPv4AddressRow" runat="server"><td><gw:StyledLabel ID="_LblIPv4Address" runat="server" /></td></tr>
  <tr id="_IPv4SourceRow" runat="server"><td><gw:StyledLabel ID="_LblIPv4Source" runat="server" /></td></tr>
  <tr id="_IPv4SubnetRow" runat="server"><td><gw:StyledLabel ID="_LblIPv4SubnetMask" runat="server" /></td></tr>
  <tr id="_IPv4DefaultRow" runat="server"><td><gw:StyledLabel ID="_LblIPv4Gateway" runat="server" /></td></tr>
  <tr id="_IPv4LastKnownRow" runat="server"><td><gw:StyledLabel ID="_LblLastKnownIPv4Address" runat="server" /></td></tr>
  <tr id="_IPv4AdressChangeRow" runat="server"><td><gw:StyledLabel ID="_LblIPv4AddressChange" runat="server" /></td><td><gw:StyledButton ID="_BtnClearIPv4" runat="server" Action="Event" /></td></tr>
  <tr id="_Seperator4Row" runat="server"></tr>
  <tr id="_IPv6AddressRow" runat="server"><td><gw:StyledLabel ID="_LblIPv6Address" runat="server" /></td></tr>
  <tr id="_IPv6PrefixRow" runat="server"><td><gw:StyledLabel ID="_LblIPv6PrefixLength" runat="server" /></td></tr>
  <tr id="_IPv6LastKnownRow" runat="server"><td><gw:StyledLabel ID="_LblLastKnownIPv6" runat="server" /></td></tr>
  <tr id="_IPv6AddressChangedRow" runat="server"><td><gw:StyledLabel ID="_LblIPv6Changed" runat="server" /></td><td><gw:StyledButton ID="_BtnClearIPv6" runat="server" Action="Event" /></td></tr>
  <tr id="_Seperator5Row" runat="server"></tr>
  <tr id="_IPXNetworkRow" runat="server"><td><gw:StyledLabel ID="_LblIPXNetwork" runat="server" /></td></tr>
  <tr id="_IPXAddressRow" runat="server"><td><gw:StyledLabel ID="_LblIPXAddress" runat="server" /></td></tr>
  <tr id="_IPXPrintServerRow" runat="server"><td><gw:StyledLabel ID="_LblIPXPrintServer" runat="server" /></td></tr>
  <tr><td><gw:StyledLabel ID="_LblPrinterLocation" runat="server" /></td></tr>
  <tr><td><gw:StyledLabel ID="_LblSystemContact" runat="server" /></td></tr>
  <tr><td><gw:StyledLabel ID="_LblLastDiscoveryMethodNote" runat="server" /></td><td><gw:StyledLabel ID="_LblLastDiscoveryMethod" runat="server" /></td></tr>
  <tr><td><gw:StyledLabel ID="_LblLastDiscoveryTypeNote" runat="server" /></td><td><gw:StyledLabel ID="_LblLastDiscoveryType" runat="server" /></td></tr>
  <tr><td><gw:StyledLabel ID="_LblDiscoveryDate" runat="server" /></td></tr>
  <tr id="_ProtocolVersionRow" runat="server" visible="false"><td><gw:StyledLabel ID="_LblProtocolVersion" runat="server" /></td></tr>
</table>
</gw:BoundBox_Body>
<gw:BoundBox_Foot ID="BoundBox_Foot1" runat="server" />
</gw:BoundBox>
