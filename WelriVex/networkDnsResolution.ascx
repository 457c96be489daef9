<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.networkDnsResolution" %>
<asp:CheckBox ID="use_dns_checkbox" runat="server" />
