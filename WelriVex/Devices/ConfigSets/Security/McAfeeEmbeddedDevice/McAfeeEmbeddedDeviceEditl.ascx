<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Devices_ConfigSets_Security_McAfeeEmbeddedDevice_McAfeeEmbeddedDeviceEditl" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<%@ Register TagPrefix="cc" Namespace="Obrefen.CWW.Controls" Assembly="WelriVex" %>
<gw:BoundBox ID="mcafeeBox" runat="server">
<gw:BoundBox_Body runat="server">
<table>
<tr id="mWarningRow" runat="server" visible="false"><td></td></tr>
<tr><td>
<asp:CheckBox ID="mSecurityLevelCB" runat="server" />
<asp:DropDownList ID="mSecurityLevel" runat="server">
<asp:ListItem Value="0" />
<asp:ListItem Value="1" />
<asp:ListItem Value="2" />
</asp:DropDownList>
<gw:StyledLabel ID="_NoteLabel" runat="server" />
<cc:ConfigSetItemCtrl ID="_AuditLog" runat="server" ControlType="YesNoDropDownList" />
<gw:StyledLabel ID="_LbAuditLogNote" runat="server" />
<asp:CheckBox ID="mServerCB" runat="server" />
</td></tr>
<tr><td id="mThisServerDNSCell" runat="server"><asp:RadioButton ID="mThisServerDNS" runat="server" GroupName="McAfeeServer" /><gw:StyledLabel ID="mThisServerLableDNS" runat="server" /></td></tr>
<tr><td id="mThisServerIPCell" runat="server"><asp:RadioButton ID="mThisServerIP" runat="server" GroupName="McAfeeServer" /><gw:StyledLabel ID="mThisServerLableIP" runat="server" /></td></tr>
<tr id="mOtherServerRow" runat="server"><td><asp:RadioButton ID="mOtherServer" runat="server" GroupName="McAfeeServer" /><gw:StyledLabel ID="mOtherServerLabel" runat="server" /></td></tr>
<tr><td id="mNoServerCell" runat="server"><asp:RadioButton ID="mNoServer" runat="server" GroupName="McAfeeServer" /></td></tr>
</table>
</gw:BoundBox_Body>
<gw:BoundBox_Foot runat="server"><gw:BoundBox_Foot_Note ID="noteMain" runat="server" /></gw:BoundBox_Foot>
</gw:BoundBox>
<gw:BoundBox ID="BoundBox1" runat="server">
<gw:BoundBox_Body runat="server">
<cc:ConfigSetItemCtrl ID="_EnableAuditLog" runat="server" ControlType="YesNoDropDownList" />
<table id="_tableSFTPServer" runat="server">
<tr><td>
<gw:StyledLabel ID="lblAutoLogTransferSFTP" runat="server" />
<cc:ConfigSetItemCtrl ID="_ddlAddresType" runat="server" ControlType="DropDownList" />
<cc:ConfigSetItemCtrl ID="_ServerIPDNSPort" runat="server" ControlType="CustomControl" />
<table id="_tableServerIPDNSPort" runat="server">
<tr><td>
<cc:CWWTextBox ID="_txtServerIPDNS" runat="server" />
<gw:StyledLabel ID="_lblServerIPDNS" runat="server" />
<cc:CWWTextBox ID="_txtPortNumber" runat="server" />
<gw:StyledLabel ID="_lblPortNumber" runat="server" />
</td></tr>
</table>
<cc:ConfigSetItemCtrl ID="_txtPath" runat="server" />
<cc:ConfigSetItemCtrl ID="_txtLoginName" runat="server" />
<cc:ConfigSetItemCtrl ID="_txtCodeword" runat="server" ControlType="Password" />
</td></tr>
</table>
<cc:ConfigSetItemCtrl ID="_AuditLogTransferScheduleEnabled" runat="server" ControlType="YesNoDropDownList" />
<table id="_tableAuditLogScheduleTime" runat="server">
<tr><td>
<cc:ConfigSetItemCtrl ID="_SchediledTime" runat="server" ControlType="CustomControl" />
<table id="_tableScheduleTime" runat="server">
<tr><td>
<asp:DropDownList ID="_DdHour" runat="server" />
<gw:StyledLabel ID="_lblHour" runat="server" />
<asp:DropDownList ID="_DdMinute" runat="server" />
<gw:StyledLabel ID="_lblMinute" runat="server" />
</td></tr>
</table>
</td></tr>
</table>
</gw:BoundBox_Body>
</gw:BoundBox>
