<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Devices_ConfigSets_Protocol_ExternalServer_ExternalServerCtrl" %>
<%@ Register TagPrefix="uc" TagName="SmtpCtrl" Src="~/Devices/ConfigSets/Protocol/ExternalServer/SmtpCtrl.ascx" %>
<%@ Register TagPrefix="uc" TagName="Pop3Ctrl" Src="~/Devices/ConfigSets/Protocol/ExternalServer/Pop3Ctrl.ascx" %>
<%@ Register TagPrefix="uc" TagName="ProxyServerMultipleSetupCtrl" Src="~/Devices/ConfigSets/Protocol/ExternalServer/ProxyServerMultipleSetupCtrl.ascx" %>
<%@ Register TagPrefix="uc" TagName="LDAPMultipleServerCtrl" Src="~/Devices/ConfigSets/Protocol/ExternalServer/LDAPMultipleServerCtrl.ascx" %>
<%@ Register TagPrefix="uc" TagName="CompressionCtrl" Src="~/Devices/ConfigSets/Protocol/ExternalServer/CompressionCtrl.ascx" %>
<%@ Register TagPrefix="uc" TagName="AddressBookCtrl" Src="~/Devices/ConfigSets/Protocol/ExternalServer/AddressBookCtrl.ascx" %>
<uc:SmtpCtrl ID="SmtpCtrl1" runat="server" />
<uc:Pop3Ctrl ID="Pop3Ctrl1" runat="server" />
<uc:ProxyServerMultipleSetupCtrl ID="ProxyServerMultipleSetupCtrl1" runat="server" />
<uc:LDAPMultipleServerCtrl ID="LdapCtrl" runat="server" />
<uc:CompressionCtrl ID="CompressionCtrl1" runat="server" />
<uc:AddressBookCtrl ID="AddressBookCtrl" runat="server" />
