<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.reportGraphPalette" %>
<asp:DropDownList ID="dllPalette" runat="server" />
