<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Devices_DisplayDevice_Device_Asset_AssetDisplayCtrl" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<gw:TopNavPanel ID="NavMain" runat="server">
  <gw:TopNavPanel_Item ID="_NavPrinterInfo" runat="server" />
  <gw:TopNavPanel_Item ID="_NavUsageCounters" runat="server" />
  <gw:TopNavPanel_Item ID="_NavPrintControls" runat="server" />
  <gw:TopNavPanel_Item ID="_NavEIP" runat="server" />
  <gw:TopNavPanel_Item ID="_NavCustomProperties" runat="server" />
</gw:TopNavPanel>
<asp:PlaceHolder ID="_AssetPlaceHolder" runat="server" />
