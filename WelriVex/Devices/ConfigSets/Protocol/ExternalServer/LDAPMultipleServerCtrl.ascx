<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Devices_ConfigSets_Protocol_ExternalServer_LDAPMultipleServerCtrl" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<%@ Register TagPrefix="cc" Namespace="Obrefen.CWW.Controls" Assembly="WelriVex" %>
<%@ Register TagPrefix="uc" TagName="LDAPCtrl" Src="~/Devices/ConfigSets/Protocol/ExternalServer/LDAPCtrl.ascx" %>
<gw:BoundBox ID="_boxLdap" runat="server">
<gw:BoundBox_Body runat="server">
<cc:ConfigSetItemCtrl ID="_DdEnableSASLBindstoLDAP" runat="server" ControlType="YesNoDropDownList" />
<cc:ConfigSetItemCtrl ID="_DdNumOfServer" runat="server" ControlType="DropDownList" />
</gw:BoundBox_Body>
</gw:BoundBox>
<gw:BoundBox ID="_boxPrimaryServer" runat="server">
<gw:BoundBox_Head ID="_boxPrimaryServerHeader" runat="server" />
<gw:BoundBox_Body runat="server"><uc:LDAPCtrl ID="_LdapPrimaryServer" runat="server" ServerIndex="0" /></gw:BoundBox_Body>
</gw:BoundBox>
<asp:Panel ID="_panAlternateServer1" runat="server">
<gw:BoundBox ID="_boxAlternateServer1" runat="server">
<gw:BoundBox_Head ID="_boxAlternateServer1Header" runat="server" />
<gw:BoundBox_Body runat="server"><uc:LDAPCtrl ID="_LdapAlternateServer1" runat="server" ServerIndex="1" /></gw:BoundBox_Body>
</gw:BoundBox>
</asp:Panel>
<asp:Panel ID="_panAlternateServer2" runat="server">
<gw:BoundBox ID="BoundBox1" runat="server">
<gw:BoundBox_Head ID="_boxAlternateServer2Header" runat="server" />
<gw:BoundBox_Body ID="BoundBox_Body1" runat="server"><uc:LDAPCtrl ID="_LdapAlternateServer2" runat="server" ServerIndex="2" /></gw:BoundBox_Body>
</gw:BoundBox>
</asp:Panel>
<asp:Panel ID="_panAlternateServer3" runat="server">
<gw:BoundBox ID="BoundBox2" runat="server">
<gw:BoundBox_Head ID="_boxAlternateServer3Header" runat="server" />
<gw:BoundBox_Body ID="BoundBox_Body2" runat="server"><uc:LDAPCtrl ID="_LdapAlternateServer3" runat="server" ServerIndex="3" /></gw:BoundBox_Body>
</gw:BoundBox>
</asp:Panel>
<asp:Panel ID="_panAlternateServer4" runat="server">
<gw:BoundBox ID="BoundBox3" runat="server">
<gw:BoundBox_Head ID="_boxAlternateServer4Header" runat="server" />
<gw:BoundBox_Body ID="BoundBox_Body3" runat="server"><uc:LDAPCtrl ID="_LdapAlternateServer4" runat="server" ServerIndex="4" /></gw:BoundBox_Body>
</gw:BoundBox>
</asp:Panel>
<asp:Panel ID="_panAlternateServer5" runat="server">
<gw:BoundBox ID="BoundBox4" runat="server">
<gw:BoundBox_Head ID="_boxAlternateServer5Header" runat="server" />
<gw:BoundBox_Body ID="BoundBox_Body4" runat="server"><uc:LDAPCtrl ID="_LdapAlternateServer5" runat="server" ServerIndex="5" /></gw:BoundBox_Body>
</gw:BoundBox>
</asp:Panel>
<asp:Panel ID="_panAlternateServer6" runat="server">
<gw:BoundBox ID="BoundBox5" runat="server">
<gw:BoundBox_Head ID="_boxAlternateServer6Header" runat="server" />
<gw:BoundBox_Body ID="BoundBox_Body5" runat="server"><uc:LDAPCtrl ID="_LdapAlternateServer6" runat="server" ServerIndex="6" /></gw:BoundBox_Body>
</gw:BoundBox>
</asp:Panel>
<asp:Panel ID="_panAlternateServer7" runat="server">
<gw:BoundBox ID="BoundBox6" runat="server">
<gw:BoundBox_Head ID="_boxAlternateServer7Header" runat="server" />
<gw:BoundBox_Body ID="BoundBox_Body6" runat="server"><uc:LDAPCtrl ID="_LdapAlternateServer7" runat="server" ServerIndex="7" /></gw:BoundBox_Body>
</gw:BoundBox>
</asp:Panel>
<asp:Panel ID="_panAlternateServer8" runat="server">
<gw:BoundBox ID="BoundBox7" runat="server">
<gw:BoundBox_Head ID="_boxAlternateServer8Header" runat="server" />
<gw:BoundBox_Body ID="BoundBox_Body7" runat="server"><uc:LDAPCtrl ID="_LdapAlternateServer8" runat="server" ServerIndex="8" /></gw:BoundBox_Body>
</gw:BoundBox>
</asp:Panel>
