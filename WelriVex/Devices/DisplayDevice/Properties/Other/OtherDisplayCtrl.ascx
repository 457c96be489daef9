<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Devices_DisplayDevice_Properties_Other_OtherDisplayCtrl" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<gw:TopNavPanel ID="NavMain" runat="server">
  <gw:TopNavPanel_Item ID="_NavHPDefaults" runat="server" />
</gw:TopNavPanel>
<asp:PlaceHolder ID="_OtherPlaceHolder" runat="server" />
