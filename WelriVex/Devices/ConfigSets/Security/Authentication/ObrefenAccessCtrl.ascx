<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.VELVELIN.Devices_ConfigSets_Security_Authentication_ObrefenAccessCtrl" %>
<%@ Register TagPrefix="cc" Namespace="Obrefen.CWW.Controls" Assembly="WelriVex" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<gw:BoundBox ID="_secureAccessBox" runat="server">
<gw:BoundBox_Head ID="_secureAccessBoxHead" runat="server" />
<gw:BoundBox_Body ID="_secureAccessBoxBody" runat="server">
<asp:HiddenField ID="_hdnServer" runat="server" />
<asp:HiddenField ID="_hdnPort" runat="server" />
<asp:HiddenField ID="_hdnPath" runat="server" />
<asp:HiddenField ID="_hdnSsl" runat="server" />
<cc:TestConnectionCtrl ID="_tstServerAddress" runat="server" />
<cc:ConfigSetItemCtrl ID="_serverAddress" runat="server" ControlType="CustomControl" />
<asp:Table ID="_tblServerAddressOptions" runat="server" />
<asp:RadioButton ID="_rdoViaDnsName" runat="server" GroupName="ServerAddress" />
<gw:StyledLabel ID="_lblViaDns" runat="server" />
<asp:RadioButton ID="_rdoViaIpAddress" runat="server" GroupName="ServerAddress" />
<gw:StyledLabel ID="_lblViaIpAddress" runat="server" />
<asp:RadioButton ID="_rdoDnsOrIPAddress" runat="server" GroupName="ServerAddress" />
<gw:StyledLabel ID="_LblServerName" runat="server" />
<asp:TextBox ID="_txtDnsOrIpAddress" runat="server" />
<cc:CWWTextBox ID="_txtPort" runat="server" />
<cc:ConfigSetItemCtrl ID="_accountingInformation" runat="server" ControlType="CustomControl" />
<asp:Table ID="_tblAccountingInformation" runat="server" />
<asp:RadioButton ID="_rdoAutomaticAccountingCodes" runat="server" GroupName="AccountingCodes" />
<asp:RadioButton ID="_rdoManualAccountingCodes" runat="server" GroupName="AccountingCodes" />
<cc:ConfigSetItemCtrl ID="_deviceLoginOption" runat="server" ControlType="CustomControl" />
<asp:Table ID="_tblDeviceLoginOption" runat="server" />
<asp:RadioButton ID="_rdoRestrictedAccess" runat="server" GroupName="LoginOption" />
<asp:RadioButton ID="_rdoAlternateAccess" runat="server" GroupName="LoginOption" />
<cc:ConfigSetItemCtrl ID="_txtLoginPromptTitle" runat="server" />
<cc:ConfigSetItemCtrl ID="_txtLoginPromptInstructions" runat="server" />
</gw:BoundBox_Body>
</gw:BoundBox>
