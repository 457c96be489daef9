<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Devices_DisplayDevice_Properties_Security_SecurityDisplayCtrl" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<gw:TopNavPanel ID="NavMain" runat="server" SelectedItemId="_NavAdminAccess">
<gw:TopNavPanel_Item ID="_NavAdminAccess" runat="server" />
<gw:TopNavPanel_Item ID="_NavSNMP" runat="server" />
<gw:TopNavPanel_Item ID="_NavDisableServices" runat="server" />
<gw:TopNavPanel_Item ID="_NavAuthentication" runat="server" />
<gw:TopNavPanel_Item ID="_NavAccessControl" runat="server" />
<gw:TopNavPanel_Item ID="_NavDigitalCert" runat="server" />
<gw:TopNavPanel_Item ID="_NavDisk" runat="server" />
<gw:TopNavPanel_Item ID="_NavMcAfee" runat="server" />
<gw:TopNavPanel_Item ID="_NavSystemTimeOut" runat="server" />
<gw:TopNavPanel_Item ID="_NavUSBPort" runat="server" />
</gw:TopNavPanel>
<asp:PlaceHolder ID="_SecurityPlaceHolder" runat="server" />
