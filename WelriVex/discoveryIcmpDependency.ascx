<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.discoveryIcmpDependency" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<gw:BoundBox runat="server" ID="boxICMPDependency">
  <gw:BoundBox_Body runat="server">
    <asp:RadioButton ID="radioNoProbe" runat="server" GroupName="grpProbe" />
    <asp:RadioButton ID="radioProbe" runat="server" GroupName="grpProbe" />
  </gw:BoundBox_Body>
  <gw:BoundBox_Foot runat="server">
    <gw:BoundBox_Foot_Note ID="noteHours" runat="server" />
  </gw:BoundBox_Foot>
</gw:BoundBox>
<input type="hidden" id="hiddenEnabled" runat="server" />
