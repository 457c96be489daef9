<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Devices_DisplayDevice_Device_PowerUsage_PowerUsageCtrl" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<gw:BoundBox ID="boxPowerUsageSummary" runat="server">
<gw:BoundBox_Body ID="BoundBox_Body_PowerUsageSummary" runat="server">
<table>
  <tr><td><gw:StyledLabel ID="_LblCurrentMonthUsage" runat="server" /></td></tr>
  <tr><td><gw:StyledLabel ID="_LblPreviousMonthUsageTitle" runat="server" /></td><td><gw:StyledLabel ID="_LblPreviousMonthUsage" runat="server" /></td></tr>
  <tr><td><gw:StyledLabel ID="_LblLifetimeUsage" runat="server" /></td></tr>
</table>
</gw:BoundBox_Body>
</gw:BoundBox>
<gw:BoundBox ID="boxCumulativeTimeInSatate" runat="server">
<gw:BoundBox_Body ID="BoundBox_Body_CumulativeTimeInSatate" runat="server">
<table>
  <tr><td><gw:StyledLabel ID="_LblCurrentMonthMark" runat="server" /></td></tr>
  <tr><td><gw:StyledLabel ID="_LblCurrentMonthScanAndMark" runat="server" /></td></tr>
  <tr><td><gw:StyledLabel ID="_LblCurrentMonthScan" runat="server" /></td></tr>
  <tr><td><gw:StyledLabel ID="_LblCurrentMonthIdle" runat="server" /></td></tr>
  <tr><td><gw:StyledLabel ID="_LblCurrentMonthLowPower" runat="server" /></td></tr>
  <tr><td><gw:StyledLabel ID="_LblCurrentMonthSleep" runat="server" /></td></tr>
  <tr><td><gw:StyledLabel ID="_LblCurrentMonthHibernate" runat="server" /></td></tr>
</table>
<table>
  <tr><td><gw:StyledLabel ID="_LblPreviousMonthMark" runat="server" /></td></tr>
  <tr><td><gw:StyledLabel ID="_LblPreviousMonthScanAndMark" runat="server" /></td></tr>
  <tr><td><gw:StyledLabel ID="_LblPreviousMonthScan" runat="server" /></td></tr>
  <tr><td><gw:StyledLabel ID="_LblPreviousMonthIdle" runat="server" /></td></tr>
  <tr><td><gw:StyledLabel ID="_LblPreviousMonthLowPower" runat="server" /></td></tr>
  <tr><td><gw:StyledLabel ID="_LblPreviousMonthSleep" runat="server" /></td></tr>
  <tr><td><gw:StyledLabel ID="_LblPreviousMonthHibernate" runat="server" /></td></tr>
</table>
</gw:BoundBox_Body>
</gw:BoundBox>
<gw:BoundBox ID="boxTimeouts" runat="server">
<gw:BoundBox_Body ID="BoundBox_Body_Timeouts" runat="server">
<asp:GridView ID="_GridTimeouts" runat="server" />
</gw:BoundBox_Body>
</gw:BoundBox>
