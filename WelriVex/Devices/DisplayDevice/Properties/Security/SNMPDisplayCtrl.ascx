<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Devices_DisplayDevice_Properties_Security_SNMPDisplayCtrl" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<gw:StyledLabel ID="_lblSnmpV1V2EnablementValue" runat="server" />
<gw:StyledLabel ID="_lblSnmpV3EnablementValue" runat="server" />
<gw:StyledLabel ID="_LblAccessMethod" runat="server" />
<asp:Table ID="_SNMPv3Table" runat="server">
<asp:TableRow runat="server"><asp:TableCell runat="server">
<gw:StyledLabel ID="_LblUserName" runat="server" />
<gw:StyledLabel ID="_LblContextLabel" runat="server" />
<gw:StyledLabel ID="_LblContextName" runat="server" />
<gw:StyledLabel ID="_LblAuthMode" runat="server" />
<gw:StyledLabel ID="_LblEncryptionMode" runat="server" />
</asp:TableCell></asp:TableRow>
</asp:Table>
