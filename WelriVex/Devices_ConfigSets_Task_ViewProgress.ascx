<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Devices_ConfigSets_Task_ViewProgress" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<gw:StyledLabel ID="_LblLastStartDate" runat="server" />
<gw:StyledLabel ID="_LblLastEndDate" runat="server" />
<gw:StyledLabel ID="_LblLastStatus" runat="server" />
<gw:ProgressIndicator ID="progressIndicator" runat="server" />
<gw:StyledLabel ID="_LblTaskName" runat="server" />
<gw:StyledLabel ID="_LblConfigSetName" runat="server" />
<gw:StyledLabel ID="_LblAction" runat="server" />
<gw:StyledImage ID="StyledImage1" runat="server" />
<gw:StyledLabel ID="_LblStatus" runat="server" />
<gw:StyledLabel ID="DevicesPassed" runat="server" />
<gw:StyledLabel ID="DevicesSettingsNot" runat="server" />
<gw:StyledLabel ID="DevicesFailtures" runat="server" />
<gw:StyledLabel ID="CurrentTotal" runat="server" />
<asp:Timer ID="PageTimer" runat="server" />
<gw:StyledLabel ID="StyledLabelNote" runat="server" />
