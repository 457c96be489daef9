<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Devices_ConfigSets_ScanService_FileShareCtrl" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<%@ Register TagPrefix="cc" Namespace="Obrefen.CWW.Controls" Assembly="WelriVex" %>
<asp:Table ID="FileShareTable" runat="server">
</asp:Table>
<cc:TestConnectionCtrl ID="TestCtrl" runat="server" />
<cc:ConfigSetItemCtrl ID="_TxtFriendlyName" runat="server" />
<cc:ConfigSetItemCtrl ID="_DdProtocol" runat="server" ControlType="DropDownList" />
<gw:StyledImage ID="_ImgProtocolTip" runat="server" />
<gw:StyledLabel ID="_ProxyServerSettingsReminder" runat="server" />
<cc:ConfigSetItemCtrl ID="_TxtNetwareServerName" runat="server" />
<cc:ConfigSetItemCtrl ID="_TxtIPAddressOrDNSName" runat="server" />
<cc:ConfigSetItemCtrl ID="_TxtDomainName" runat="server" />
<cc:ConfigSetItemCtrl ID="_TxtPort" runat="server" ControlType="NumericTextBox" />
<cc:ConfigSetItemCtrl ID="_DdSSLCert" runat="server" ControlType="YesNoDropDownList" />
<cc:ConfigSetItemCtrl ID="_TxtSystemVolume" runat="server" />
<cc:ConfigSetItemCtrl ID="_TxtNDSTree" runat="server" />
<cc:ConfigSetItemCtrl ID="_TxtNDSContext" runat="server" />
<cc:ConfigSetItemCtrl ID="_DdLoginCredentials" runat="server" ControlType="DropDownList" />
<cc:ConfigSetItemCtrl ID="_DdLoginCredentialsSource" runat="server" ControlType="DropDownList" />
<cc:ConfigSetItemCtrl ID="_TxtLoginName" runat="server" />
<gw:StyledImage ID="_ImgLoginTip" runat="server" />
<cc:ConfigSetItemCtrl ID="_TxtCodeword" runat="server" ControlType="Password" />
<cc:ConfigSetItemCtrl ID="_TxtShareName" runat="server" />
<cc:ConfigSetItemCtrl ID="_TxtScriptPath" runat="server" />
<cc:ConfigSetItemCtrl ID="_TxtPath" runat="server" />
<cc:ConfigSetItemCtrl ID="_DdOverwritePolicy" runat="server" ControlType="DropDownList" />
<cc:ConfigSetItemCtrl ID="_TxtResponseTime" runat="server" ControlType="NumericTextBox" />
