<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Devices_ConfigSets_Protocol_ExternalServer_ProxyServerMultipleSetupCtrl" %>
<%@ Register TagPrefix="uc" TagName="ProxyServerCtrl" Src="~/Devices/ConfigSets/Protocol/ExternalServer/ProxyServerCtrl.ascx" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<gw:BoundBox ID="boxMultipleProxies" runat="server">
<gw:BoundBox_Head ID="BoundBox_Head11" runat="server" />
<gw:BoundBox_Body ID="BoundBox_Body11" runat="server">
<uc:ProxyServerCtrl ID="_ProxyServerCtrl1" runat="server" ProxyServerIndex="0" />
<uc:ProxyServerCtrl ID="_ProxyServerCtrlWIFIInfra" runat="server" ProxyServerIndex="2" />
</gw:BoundBox_Body>
</gw:BoundBox>
