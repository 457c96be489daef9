<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Devices_ConfigSets_Protocol_ExternalServer_ProxyServerMultipleSetupCtrl" %>
<%@ Register TagPrefix="uc" TagName="ProxyServerCtrl" Src="~/Devices/ConfigSets/Protocol/ExternalServer/ProxyServerCtrl.ascx" %>
<uc:ProxyServerCtrl ID="_ProxyServerCtrl1" runat="server" ProxyServerIndex="0" />
<uc:ProxyServerCtrl ID="_ProxyServerCtrlWIFIInfra" runat="server" ProxyServerIndex="2" />
