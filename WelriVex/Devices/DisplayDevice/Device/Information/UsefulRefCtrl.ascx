<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.VELVELIN.Devices_DisplayDevice_Device_Information_UsefulRefCtrl" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<table>
  <tr><td><gw:StyledLabel ID="lblRefOneName" runat="server" /></td><td><gw:StyledLabel ID="lblRefOneDetail" runat="server" /></td></tr>
  <tr><td><gw:StyledLabel ID="lblRefTwoName" runat="server" /></td><td><gw:StyledLabel ID="lblRefTwoDetail" runat="server" /></td></tr>
  <tr><td><gw:StyledLabel ID="lblRefThreeName" runat="server" /></td><td><gw:StyledLabel ID="lblRefThreeDetail" runat="server" /></td></tr>
  <tr><td><gw:StyledLabel ID="lblRefFourName" runat="server" /></td><td><gw:StyledLabel ID="lblRefFourDetail" runat="server" /></td></tr>
  <tr><td><gw:StyledLabel ID="lblRefFiveName" runat="server" /></td><td><gw:StyledLabel ID="lblRefFiveDetail" runat="server" /></td></tr>
</table>
