<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Devices_ConfigSets_Protocol_OtherNetwork_MSNetworkingCtrl" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<%@ Register TagPrefix="cc" Namespace="Obrefen.CWW.Controls" Assembly="WelriVex" %>
<gw:BoundBox ID="boxMSNetworking" runat="server">
<gw:BoundBox_Body ID="BoundBox_Body11" runat="server">
<cc:ConfigSetItemCtrl ID="_DdMSNEnabled" runat="server" ControlType="YesNoDropDownList" />
<cc:ConfigSetItemCtrl ID="_TxtWorkgroup" runat="server" />
<cc:ConfigSetItemCtrl ID="_TxtShareName" runat="server" />
<cc:ConfigSetItemCtrl ID="_TxtShareNameComment" runat="server" />
<cc:ConfigSetItemCtrl ID="_TxtHostName" runat="server" />
<cc:ConfigSetItemCtrl ID="_TxtHostNameComment" runat="server" />
<cc:ConfigSetItemCtrl ID="_TxtMaximumConnections" runat="server" ControlType="NumericTextBox" />
<cc:ConfigSetItemCtrl ID="_TxtConnectionTimeout" runat="server" ControlType="NumericTextBox" />
</gw:BoundBox_Body>
</gw:BoundBox>
