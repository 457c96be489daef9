<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Devices_DisplayDevice_Device_UsageCounters_UsageCounterCtrl" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<gw:StyledButton ID="_BtnRefresh" runat="server" Action="Event" Text="SDE_REFRESH" />
<asp:GridView ID="_GridUsageCount" runat="server" />
