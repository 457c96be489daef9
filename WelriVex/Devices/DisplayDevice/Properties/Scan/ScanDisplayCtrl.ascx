<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Devices_DisplayDevice_Properties_Scan_ScanDisplayCtrl" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<gw:TopNavPanel ID="NavMain" runat="server">
<gw:TopNavPanel_Item ID="_NavScanDefaults" runat="server" />
<gw:TopNavPanel_Item ID="_NavScanToFile" runat="server" />
<gw:TopNavPanel_Item ID="_NavScanToFax" runat="server" />
<gw:TopNavPanel_Item ID="_NavScanToEmail" runat="server" />
<gw:TopNavPanel_Item ID="_NavInternetFax" runat="server" />
<gw:TopNavPanel_Item ID="_NavScanToMailbox" runat="server" />
<gw:TopNavPanel_Item ID="_NavScanToHome" runat="server" />
<gw:TopNavPanel_Item ID="_NavScanToUSB" runat="server" />
<gw:TopNavPanel_Item ID="_NavEmbeddedFax" runat="server" />
</gw:TopNavPanel>
<asp:PlaceHolder ID="_ScanPlaceHolder" runat="server" />
