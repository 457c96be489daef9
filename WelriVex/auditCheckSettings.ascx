<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.auditCheckSettings" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<asp:CheckBox ID="passedDevicesCB" runat="server" />
<asp:CheckBox ID="passedDevices_ListSettingsCB" runat="server" />
<gw:StyledLabel ID="passedDevices_ListSettingsSL" runat="server" />
<asp:CheckBox ID="failedDevicesCB" runat="server" />
<asp:CheckBox ID="failedDevices_ListPassedCB" runat="server" />
<gw:StyledLabel ID="failedDevices_ListPassedSL" runat="server" />
<asp:CheckBox ID="failedDevices_ListFailedCB" runat="server" />
<gw:StyledLabel ID="failedDevices_ListFailedSL" runat="server" />
<asp:CheckBox ID="noCommDevicesCB" runat="server" />
<asp:CheckBox ID="noCommDevices_ListSettingsCB" runat="server" />
<gw:StyledLabel ID="noCommDevices_ListSettingsSL" runat="server" />
