<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.StyledDescLink" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<asp:Table runat="server"><asp:TableRow runat="server"><asp:TableCell ID="cellbannerText" runat="server" /></asp:TableRow></asp:Table>
<asp:Label ID="lblbannerText" runat="server" />
<gw:StyledButton ID="btnLink" runat="server" Action="Event" />
<asp:Table runat="server"><asp:TableRow runat="server"><asp:TableCell ID="cellLinkContent" runat="server" /></asp:TableRow></asp:Table>
<asp:Table runat="server"><asp:TableRow runat="server"><asp:TableCell ID="cellDesc" runat="server" /></asp:TableRow></asp:Table>
<gw:StyledLabel ID="lblDesc" runat="server" />
<asp:Table runat="server"><asp:TableRow runat="server"><asp:TableCell ID="cellDescContent" runat="server" /></asp:TableRow></asp:Table>
