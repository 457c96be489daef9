<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.proxyServer" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<gw:BoundBox ID="boxMain" runat="server" />
<asp:CheckBox ID="chkEnabled" runat="server" />
<asp:TextBox ID="txtHttpServer" runat="server" />
<asp:CustomValidator ID="httpServerValidator" runat="server" />
<asp:TextBox ID="txtHttpPort" runat="server" />
<asp:CustomValidator ID="httpPortValidator" runat="server" />
<asp:TextBox ID="txtHttpsServer" runat="server" />
<asp:CustomValidator ID="httpsServerValidator" runat="server" />
<asp:TextBox ID="txtHttpsPort" runat="server" />
<asp:CustomValidator ID="httpsPortValidator" runat="server" />
<asp:CheckBox ID="chkSameProxy" runat="server" />
<asp:CheckBox ID="chkBypassProxy" runat="server" />
<asp:DropDownList ID="dropDownAuthType" runat="server" />
<asp:TextBox ID="txtUserName" runat="server" />
<asp:CustomValidator ID="validUserName" runat="server" />
<asp:TextBox ID="txtDomain" runat="server" />
<asp:TextBox ID="txtPassword1" runat="server" />
<asp:CustomValidator ID="validPassword1" runat="server" />
<asp:TextBox ID="txtPassword2" runat="server" />
<asp:CustomValidator ID="validPassword2" runat="server" />
<gw:StyledButton ID="btnTest" runat="server" Action="Event" OnClick="btnTest_Click" />
<asp:CustomValidator ID="messageValidator" runat="server" />
