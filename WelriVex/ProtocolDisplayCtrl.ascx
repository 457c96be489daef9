<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Devices_DisplayDevice_Properties_Protocol_ProtocolDisplayCtrl" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<gw:TopNavPanel ID="NavMain" runat="server">
<gw:TopNavPanel_Item ID="_NavInterfaces" runat="server" />
<gw:TopNavPanel_Item ID="_NavIpNetwork" runat="server" />
<gw:TopNavPanel_Item ID="_NavOtherNetwork" runat="server" />
<gw:TopNavPanel_Item ID="_NavPrint" runat="server" />
<gw:TopNavPanel_Item ID="_NavExternalServer" runat="server" />
<gw:TopNavPanel_Item ID="_NavTraps" runat="server" />
</gw:TopNavPanel>
<asp:PlaceHolder ID="_ProtocolPlaceHolder" runat="server" />
