<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Devices_DisplayDevice_Properties_JobAccounting_JobAccountOptsDisplay" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<table>
  <tr><td><gw:StyledLabel ID="_LblPrintAccountingMethod" runat="server" /></td></tr>
  <tr><td><gw:StyledLabel ID="_LblPrintJobAccounting" runat="server" /></td></tr>
  <tr><td><gw:StyledLabel ID="_LblWalkUpAccounting" runat="server" /></td></tr>
  <tr id="trDeviceBasedAccountingSettings" runat="server"><td></td></tr>
  <tr id="trProtocol" runat="server"><td><gw:StyledLabel ID="_LblProtocol" runat="server" /></td></tr>
  <tr><td><gw:StyledLabel ID="_LblAccountingState" runat="server" /></td></tr>
  <tr><td><asp:Image ID="_ImgLastAttempt" runat="server" Visible="false" /><gw:StyledLabel ID="_LblLastFetchAttempt" runat="server" /></td></tr>
  <tr><td><gw:StyledLabel ID="_LblNextFetchAttempt" runat="server" /></td></tr>
</table>
<table>
  <tr><td><gw:StyledLabel ID="mDisplayPrompt1" runat="server" /></td></tr>
  <tr><td><gw:StyledLabel ID="mLabel1" runat="server" /></td></tr>
  <tr><td><gw:StyledLabel ID="mDefaultValue1" runat="server" /></td></tr>
  <tr><td><gw:StyledLabel ID="mMaskEntries1" runat="server" /></td></tr>
  <tr><td><gw:StyledLabel ID="mDisplayPrompt2" runat="server" /></td></tr>
  <tr><td><gw:StyledLabel ID="mLabel2" runat="server" /></td></tr>
  <tr><td><gw:StyledLabel ID="mDefaultValue2" runat="server" /></td></tr>
  <tr><td><gw:StyledLabel ID="mMaskEntries2" runat="server" /></td></tr>
  <tr><td><gw:StyledLabel ID="_DdCopies" runat="server" /></td></tr>
  <tr><td><gw:StyledLabel ID="_DdPrints" runat="server" /></td></tr>
  <tr><td><gw:StyledLabel ID="_DdScans" runat="server" /></td></tr>
  <tr><td><gw:StyledLabel ID="_DdFax" runat="server" /></td></tr>
</table>
<table>
  <tr><td><gw:StyledLabel ID="_DdcopyJobs" runat="server" /></td></tr>
  <tr><td><gw:StyledLabel ID="_DdprintJobs" runat="server" /></td></tr>
  <tr><td><gw:StyledLabel ID="_DdscanJobs" runat="server" /></td></tr>
  <tr><td><gw:StyledLabel ID="_DdemailJobs" runat="server" /></td></tr>
  <tr><td><gw:StyledLabel ID="_DdserverFaxJobs" runat="server" /></td></tr>
</table>
