<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Devices_CustomerView_TroubleShootCtrl" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<gw:StyledLabel ID="slPrinterNameTitle" runat="server" />
<gw:StyledLabel ID="slPrinterModelTitle" runat="server" />
<asp:TextBox ID="startIDClient" runat="server" />
<asp:TextBox ID="devPingResult" runat="server" />
<asp:TextBox ID="srvPingResult" runat="server" />
<asp:TextBox ID="queueStatus" runat="server" />
<asp:Label ID="selectedPrinterList" runat="server" />
<gw:ProgressIndicator ID="barProgress" runat="server" />
<asp:Repeater ID="resultRepeater" runat="server"><ItemTemplate>
<gw:StyledButton ID="btnTest" runat="server" />
</ItemTemplate></asp:Repeater>
<gw:StyledButton ID="btnBack" runat="server" Action="Event" />
