<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Devices_ConfigSets_Security_McAfeeEmbeddedDeviceCtrl2" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<table>
<tr id="mWarningRow" runat="server" visible="false"><td></td></tr>
</table>
<gw:StyledLabel ID="_lblEnabledEPO" runat="server" />
<gw:StyledLabel ID="_lblEnabled" runat="server" />
<gw:StyledLabel ID="_LblAuditLogOnMachine" runat="server" />
<gw:StyledLabel ID="_LblSecurityLevel" runat="server" />
<gw:StyledLabel ID="_lblServer" runat="server" />
