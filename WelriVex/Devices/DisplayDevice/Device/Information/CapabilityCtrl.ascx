<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.VELVELIN.Devices_DisplayDevice_Device_Information_CapabilityCtrl" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<gw:BoundBox ID="boxCapabilty" runat="server">
<gw:BoundBox_Body ID="BoundBox_Body1" runat="server">
<table>
  <tr><td><gw:StyledLabel ID="_LblMarkingTech" runat="server" /></td></tr>
  <tr><td><gw:StyledLabel ID="_LblColorCapable" runat="server" /></td></tr>
  <tr><td><gw:StyledLabel ID="_LblDuplexCapable" runat="server" /></td></tr>
  <tr><td><gw:StyledLabel ID="_LblBlackPPM" runat="server" /></td></tr>
  <tr id="_ColorPPMRow" runat="server"><td><gw:StyledLabel ID="_LblColorPPM" runat="server" /></td></tr>
  <tr><td><gw:StyledLabel ID="_LblFinishingSupported" runat="server" /></td></tr>
  <tr><td><gw:StyledLabel ID="_LblFinishingNote" runat="server" /></td><td><gw:StyledLabel ID="_LblFinishing" runat="server" /></td></tr>
  <tr id="_FinishSeperatorRow" runat="server"></tr>
  <tr id="_FaxModemInstallRow" runat="server"><td><gw:StyledLabel ID="_LblFaxModemInstalled" runat="server" /></td></tr>
  <tr id="_FaxCapableRow" runat="server"><td><gw:StyledLabel ID="_LblFaxCapable" runat="server" /></td></tr>
  <tr id="_FaxDescriptionRow" runat="server"><td><gw:StyledLabel ID="_LblFaxDescription" runat="server" /></td></tr>
  <tr id="_FaxStatusRow" runat="server"><td><gw:StyledLabel ID="_LblFaxStatusIcon" runat="server" /></td><td><gw:StyledLabel ID="_LblFaxStatus" runat="server" /></td></tr>
  <tr id="_FaxPhone1Row" runat="server"><td><gw:StyledLabel ID="_LblFaxLine1" runat="server" /></td></tr>
  <tr id="_FaxPhone2Row" runat="server"><td><gw:StyledLabel ID="_LblFaxLine2" runat="server" /></td></tr>
  <tr id="_FaxSeperatorRow" runat="server"></tr>
  <tr id="_ScannerInstallRow" runat="server"><td><gw:StyledLabel ID="_LblScannerInstalled" runat="server" /></td></tr>
  <tr id="_ScannerDescriptionRow" runat="server"><td><gw:StyledLabel ID="_LblScannerDescription" runat="server" /></td></tr>
  <tr id="_ScannerStatusRow" runat="server"><td><gw:StyledLabel ID="_LblScannerStatusIcon" runat="server" /></td><td><gw:StyledLabel ID="_LblScannerStatus" runat="server" /></td></tr>
  <tr id="_ScanCapableRow" runat="server"><td><gw:StyledLabel ID="_LblScanToFileCapable" runat="server" /></td></tr>
  <tr id="_ScanToEmailRow" runat="server"><td><gw:StyledLabel ID="_LblScanToEmailCapable" runat="server" /></td></tr>
  <tr id="_ScanToFaxRow" runat="server"><td><gw:StyledLabel ID="_LblScanToFaxCapable" runat="server" /></td></tr>
  <tr id="_InternetFaxRow" runat="server"><td><gw:StyledLabel ID="_LblInternetFaxCapable" runat="server" /></td></tr>
  <tr id="_ScanToMailboxRow" runat="server"><td><gw:StyledLabel ID="_LblScanToMailboxCapable" runat="server" /></td></tr>
  <tr id="_ScanToHomeRow" runat="server"><td><gw:StyledLabel ID="_LblScanToHomeCapable" runat="server" /></td></tr>
  <tr id="_ScanSeperatorRow" runat="server"></tr>
  <tr id="_MemoryTotalRow" runat="server"><td><gw:StyledLabel ID="_LblMemoryTotal" runat="server" /></td></tr>
  <tr id="_DiskPresentRow" runat="server"><td><gw:StyledLabel ID="_LblHardDiskPresent" runat="server" /></td></tr>
  <tr id="_HardDiskSizeRow" runat="server"><td><gw:StyledLabel ID="_LblHardDiskSize" runat="server" /></td></tr>
  <tr id="_WebServerEnableRow" runat="server"><td><gw:StyledLabel ID="_LblWebServerEnabled" runat="server" /></td></tr>
  <tr id="_HttpPortRow" runat="server"><td><gw:StyledLabel ID="_LblHttpPort" runat="server" /></td></tr>
  <tr id="_HttpsPortRow" runat="server"><td><gw:StyledLabel ID="_LblHttpsPort" runat="server" /></td></tr>
  <tr id="_WebSeperatorRow" runat="server"></tr>
  <tr id="_FirmwareUpgradeRow" runat="server"><td><gw:StyledLabel ID="_LblFirmwareUpgradeEnabled" runat="server" /></td></tr>
  <tr id="_CloneFileRow" runat="server"><td><gw:StyledLabel ID="_LblCloneFileEnabled" runat="server" /></td></tr>
  <tr id="_EmailAlertsRow" runat="server"><td><gw:StyledLabel ID="_LblEmailAlertsEnabled" runat="server" /></td></tr>
</table>
</gw:BoundBox_Body>
<gw:BoundBox_Foot ID="BoundBox_Foot1" runat="server" />
</gw:BoundBox>
