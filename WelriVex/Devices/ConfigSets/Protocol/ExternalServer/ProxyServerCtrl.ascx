<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Devices_ConfigSets_Protocol_ExternalServer_ProxyServerCtrl" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<%@ Register TagPrefix="cc" Namespace="Obrefen.CWW.Controls" Assembly="WelriVex" %>
<cc:ConfigSetItemCtrl ID="_DdProxyConfigurationScript" runat="server" ControlType="YesNoDropDownList" />
<cc:ConfigSetItemCtrl ID="_TxtProxyConfigurationScript" runat="server" />
<cc:ConfigSetItemCtrl ID="_DdSameProxySettingsForBoth" runat="server" ControlType="YesNoDropDownList" />
<asp:Panel ID="_panHTTPSettings" runat="server">
<gw:BoundBox ID="_boxHTTPSettings" runat="server">
<gw:BoundBox_Body runat="server">
<cc:ConfigSetItemCtrl ID="_DdEnableHTTPSettings" runat="server" ControlType="YesNoDropDownList" />
<cc:ConfigSetItemCtrl ID="_TxtDNSName" runat="server" />
<cc:ConfigSetItemCtrl ID="_TxtProxyPort" runat="server" ControlType="NumericTextBox" />
</gw:BoundBox_Body>
</gw:BoundBox>
<gw:BoundBox ID="BoundBox2" runat="server">
<gw:BoundBox_Body ID="BoundBox_Body2" runat="server">
<cc:ConfigSetItemCtrl ID="_DdEnableOptionalSecurity" runat="server" ControlType="YesNoDropDownList" />
<cc:ConfigSetItemCtrl ID="_TxtLoginName" runat="server" />
<cc:ConfigSetItemCtrl ID="_TxtHTTPCodeword" runat="server" ControlType="Password" />
</gw:BoundBox_Body>
</gw:BoundBox>
</asp:Panel>
<asp:Panel ID="_panHTTPSSettings" runat="server">
<gw:BoundBox ID="_boxHTTPSSettings" runat="server">
<gw:BoundBox_Body runat="server">
<cc:ConfigSetItemCtrl ID="_TxtHTTPSDNSName" runat="server" />
<cc:ConfigSetItemCtrl ID="_TxtHTTPSProxyPort" runat="server" ControlType="NumericTextBox" />
</gw:BoundBox_Body>
</gw:BoundBox>
<gw:BoundBox ID="BoundBox3" runat="server">
<gw:BoundBox_Body ID="BoundBox_Body1" runat="server">
<cc:ConfigSetItemCtrl ID="_DdHTTPSOptionalSecurity" runat="server" ControlType="YesNoDropDownList" />
<cc:ConfigSetItemCtrl ID="_TxtHTTPSLoginName" runat="server" />
<cc:ConfigSetItemCtrl ID="_TxtHTTPSCodeword" runat="server" ControlType="Password" />
</gw:BoundBox_Body>
</gw:BoundBox>
</asp:Panel>
<table id="SecurityTable" runat="server">
<tr><td><cc:ConfigSetItemCtrl ID="_TxtExceptionsList" runat="server" /></td></tr>
</table>
