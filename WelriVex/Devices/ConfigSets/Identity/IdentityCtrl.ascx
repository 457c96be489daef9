<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Devices_ConfigSets_Identity_IdentityCtrl" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<%@ Register TagPrefix="cc" Namespace="Obrefen.CWW.Controls" Assembly="WelriVex" %>
<gw:BoundBox ID="BoundBox1" runat="server">
<gw:BoundBox_Body ID="BoundBox_Body1" runat="server">
<cc:ConfigSetItemCtrl ID="_ConfigSetName" runat="server" />
<cc:ConfigSetItemCtrl ID="_Owner" runat="server" />
<cc:ConfigSetItemCtrl ID="_Url" runat="server" />
<cc:ConfigSetItemCtrl ID="_Email" runat="server" />
<cc:ConfigSetItemCtrl ID="_Phone" runat="server" />
<cc:ConfigSetItemCtrl ID="_Location" runat="server" />
<cc:ConfigSetItemCtrl ID="_Comment" runat="server" ControlTextBoxMode="MultiLine" />
</gw:BoundBox_Body>
</gw:BoundBox>
