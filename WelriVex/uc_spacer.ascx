<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.VELVELIN.uc_spacer" %>
<asp:Image ID="Image1" runat="server" />
