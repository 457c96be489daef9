<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Devices_ConfigSets_Security_AccessControl_AccessCtrl" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<%@ Register TagPrefix="cc" Namespace="Obrefen.CWW.Controls" Assembly="WelriVex" %>
<%@ Register TagPrefix="uc" TagName="NetAccessCtrl" Src="NetAccessCtrl.ascx" %>
<%@ Register TagPrefix="uc" TagName="RestrictionCtrl" Src="~/RestrictionCtrl.ascx" %>
<gw:BoundBox ID="boxAuthReq" runat="server" />
<cc:ConfigSetItemCtrl ID="_DdIPsecEnablement" runat="server" ControlType="YesNoDropDownList" />
<uc:NetAccessCtrl ID="NetAccessCtrl1" runat="server" />
<gw:BoundBox ID="boxUserDataEncrypt" runat="server" />
<cc:ConfigSetItemCtrl ID="_DdFIPS140" runat="server" ControlType="YesNoDropDownList" />
<cc:ConfigSetItemCtrl ID="_DdUserDataEncrypt" runat="server" ControlType="YesNoDropDownList" />
<cc:ConfigSetItemCtrl ID="_DdIncludeTLS" runat="server" ControlType="YesNoDropDownList" />
<gw:StyledImage ID="_ImgTLS13Tooltip" runat="server" />
<cc:ConfigSetItemCtrl ID="_TLSEncryptionLevelCustom" runat="server" ControlType="CustomControl" ChkEnabledClientScript="EnableDisableTLSEncryptionControls(this);" />
<asp:Panel ID="_TLSEncryptionSelectionControls" runat="server">
<asp:HiddenField ID="_TLSEncryptionSelected" runat="server" />
<asp:Button ID="_TLS0" runat="server" UseSubmitBehavior="false" OnClientClick="onTLSEncryptionSelect(this, 1); return false;" />
<asp:Button ID="_TLS1" runat="server" UseSubmitBehavior="false" OnClientClick="onTLSEncryptionSelect(this, 2); return false;" />
<asp:Button ID="_TLS2" runat="server" UseSubmitBehavior="false" OnClientClick="onTLSEncryptionSelect(this, 3); return false;" />
<asp:Button ID="_TLS3" runat="server" UseSubmitBehavior="false" OnClientClick="onTLSEncryptionSelect(this, 4); return false;" />
</asp:Panel>
<cc:ConfigSetItemCtrl ID="_TLSHashCustom" runat="server" ControlType="CustomControl" ChkEnabledClientScript="EnableDisableTLSHashControls(this);" />
<asp:Panel ID="_TLSHashSelectionControls" runat="server">
<asp:HiddenField ID="_TLSHashSelected" runat="server" />
<asp:Button ID="_SHA1" runat="server" UseSubmitBehavior="false" OnClientClick="onHashSelect(this, 1); return false;" />
<asp:Button ID="_SHA256" runat="server" UseSubmitBehavior="false" OnClientClick="onHashSelect(this, 2); return false;" />
</asp:Panel>
<gw:BoundBox ID="AccessBox" runat="server" />
<uc:RestrictionCtrl ID="_TcpRestrictionCtrl" runat="server" />
<uc:RestrictionCtrl ID="_SnmpRestrictionCtrl" runat="server" />
<uc:RestrictionCtrl ID="_HttpRestrictionCtrl" runat="server" />
<uc:RestrictionCtrl ID="_LprRestrictionCtrl" runat="server" />
<uc:RestrictionCtrl ID="_Port9100RestrictionCtrl" runat="server" />
