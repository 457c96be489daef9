<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Devices_ConfigSets_Asset_CustomPropsCtrl" %>
<%@ Register TagPrefix="cc" Namespace="Obrefen.CWW.Controls" Assembly="WelriVex" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<gw:BoundBox ID="BoundBox1" runat="server">
  <gw:BoundBox_Head ID="BoundBox_Head1" runat="server" />
  <gw:BoundBox_Body ID="BoundBox_Body1" runat="server">
    <gw:StyledLabel ID="_LblNoProps" runat="server" />
    <cc:ConfigSetItemCtrl ID="_TxtCustomProp1" runat="server" />
    <cc:ConfigSetItemCtrl ID="_TxtCustomProp2" runat="server" />
    <cc:ConfigSetItemCtrl ID="_TxtCustomProp3" runat="server" />
    <cc:ConfigSetItemCtrl ID="_TxtCustomProp4" runat="server" />
    <cc:ConfigSetItemCtrl ID="_TxtCustomProp5" runat="server" />
  </gw:BoundBox_Body>
  <gw:BoundBox_Foot ID="BoundBox_Foot1" runat="server" />
</gw:BoundBox>
