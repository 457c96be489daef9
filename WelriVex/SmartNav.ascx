<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.VELVELIN.SmartNav" %>
<input type="hidden" id="hidSNDoIt" runat="server" />
