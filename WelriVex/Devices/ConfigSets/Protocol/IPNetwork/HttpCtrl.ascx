<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Devices_ConfigSets_Protocol_IPNetwork_HttpCtrl" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<%@ Register TagPrefix="cc" Namespace="Obrefen.CWW.Controls" Assembly="WelriVex" %>
<gw:BoundBox ID="boxHTTP" runat="server">
<gw:BoundBox_Body ID="BoundBox_Body11" runat="server">
<cc:ConfigSetItemCtrl ID="_DdHttpEnabled" runat="server" ControlType="YesNoDropDownList" />
<cc:ConfigSetItemCtrl ID="_DdHttpPort" runat="server" ControlType="NumericTextBox" />
<cc:ConfigSetItemCtrl ID="_DdSSLEnabled" runat="server" ControlType="YesNoDropDownList" />
<cc:ConfigSetItemCtrl ID="_DdHttpsPort" runat="server" ControlType="NumericTextBox" />
<cc:ConfigSetItemCtrl ID="_DdSSLCipherStrength" runat="server" ControlType="DropDownList" />
<cc:ConfigSetItemCtrl ID="_DdKeepAliveTime" runat="server" ControlType="NumericTextBox" />
<cc:ConfigSetItemCtrl ID="_DdMandateHttps" runat="server" ControlType="DropDownList" />
<cc:ConfigSetItemCtrl ID="_DdHttpsEncryptionStrength" runat="server" ControlType="DropDownList" />
</gw:BoundBox_Body>
</gw:BoundBox>
