<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.discoveryManufacturer" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<gw:BoundBox runat="server">
  <gw:BoundBox_Body runat="server">
    <asp:RadioButton ID="radioAllManufs" runat="server" GroupName="grpManuf" />
    <asp:RadioButton ID="radioObrefen" runat="server" GroupName="grpManuf" />
  </gw:BoundBox_Body>
  <gw:BoundBox_Foot runat="server">
    <gw:BoundBox_Foot_Note ID="foot_Direct_Connect" runat="server" />
  </gw:BoundBox_Foot>
</gw:BoundBox>
