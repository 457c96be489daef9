<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.discoveryEnableDisable" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<gw:BoundBox runat="server" ID="Boundbox1">
  <gw:BoundBox_Head ID="Boundbox_head1" runat="server" />
  <gw:BoundBox_Body runat="server" ID="Boundbox_body1">
    <input type="radio" id="radioOn" runat="server" name="grpOnOff" />
    <input type="radio" id="radioOff" runat="server" name="grpOnOff" />
  </gw:BoundBox_Body>
</gw:BoundBox>
