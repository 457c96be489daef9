<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.MasterPageLeftMenu" %>
<head runat="server"><title></title><link id="_CWWCSS" runat="server" rel="stylesheet" type="text/css" /></head>
<body>
<form id="Form1" runat="server">
<asp:PlaceHolder ID="phContent" runat="server" />
</form>
</body>
