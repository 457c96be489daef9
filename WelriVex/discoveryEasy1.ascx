<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.discoveryEasy1" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<asp:CustomValidator ID="warningValidator" runat="server" />
<gw:SliderDiscreet ID="slider1" runat="server">
<gw:SliderDiscreet_Item ID="sliderItemNone" runat="server" />
<gw:SliderDiscreet_Item ID="sliderItemLeast" runat="server" />
<gw:SliderDiscreet_Item ID="sliderItemMore" runat="server" />
<gw:SliderDiscreet_Item ID="sliderItemMost" runat="server" />
</gw:SliderDiscreet>
