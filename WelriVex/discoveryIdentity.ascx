<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.discoveryIdentity" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<gw:BoundBox ID="boxIdentity" runat="server" />
<asp:TextBox ID="txtName" runat="server" />
<asp:CustomValidator ID="validName" runat="server" />
<asp:TextBox ID="txtComment" runat="server" />
<asp:CustomValidator ID="validComment" runat="server" />
<gw:StyledLabel ID="labelType" runat="server" />
