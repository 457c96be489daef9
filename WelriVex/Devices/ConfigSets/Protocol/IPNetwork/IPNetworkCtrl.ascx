<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Devices_ConfigSets_Protocol_IPNetworkCtrl" %>
<%@ Register TagPrefix="uc" TagName="TcpIpCtrl" Src="~/Devices/ConfigSets/Protocol/IPNetwork/TcpIpCtrl.ascx" %>
<%@ Register TagPrefix="uc" TagName="DNSCtrl" Src="~/Devices/ConfigSets/Protocol/IPNetwork/DNSCtrl.ascx" %>
<%@ Register TagPrefix="uc" TagName="ZeroConfCtrl" Src="~/Devices/ConfigSets/Protocol/IPNetwork/ZeroConfCtrl.ascx" %>
<%@ Register TagPrefix="uc" TagName="EthernetCtrl" Src="~/Devices/ConfigSets/Protocol/IPNetwork/EthernetCtrl.ascx" %>
<%@ Register TagPrefix="uc" TagName="IPv6Ctrl" Src="~/Devices/ConfigSets/Protocol/IPNetwork/IPv6Ctrl.ascx" %>
<%@ Register TagPrefix="uc" TagName="HttpCtrl" Src="~/Devices/ConfigSets/Protocol/IPNetwork/HttpCtrl.ascx" %>
<%@ Register TagPrefix="uc" TagName="SLPCtrl" Src="~/Devices/ConfigSets/Protocol/IPNetwork/SLPCtrl.ascx" %>
<%@ Register TagPrefix="uc" TagName="UPnPCtrl" Src="~/Devices/ConfigSets/Protocol/IPNetwork/UPnPCtrl.ascx" %>
<%@ Register TagPrefix="uc" TagName="WifiDirectCtrl" Src="~/Devices/ConfigSets/Protocol/IPNetwork/WifiDirectCtrl.ascx" %>
<%@ Register TagPrefix="uc" TagName="TelnetCtrl" Src="~/Devices/ConfigSets/Protocol/OtherNetwork/TelnetCtrl.ascx" %>
<%@ Register TagPrefix="uc" TagName="WirelessCtrl" Src="~/Devices/ConfigSets/Protocol/IPNetwork/WirelessCtrl.ascx" %>
<uc:TcpIpCtrl ID="TcpIpCtrl1" runat="server" />
<uc:DNSCtrl ID="DNSCtrl1" runat="server" />
<uc:ZeroConfCtrl ID="ZeroConfCtrl" runat="server" />
<uc:EthernetCtrl ID="EthernetCtrl" runat="server" />
<uc:IPv6Ctrl ID="IPv6Ctrl1" runat="server" />
<uc:HttpCtrl ID="HttpCtrl1" runat="server" />
<uc:SLPCtrl ID="SLPCtrl1" runat="server" />
<uc:UPnPCtrl ID="UPnPCtrl1" runat="server" />
<uc:WifiDirectCtrl ID="WiFiDirectCtrl1" runat="server" />
<uc:TelnetCtrl ID="TelnetCtrl1" runat="server" />
<uc:WirelessCtrl ID="WirelessCtrl1" runat="server" />
