<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.VELVELIN.DBTableControl" %>
<asp:DataGrid ID="fileList" runat="server" />
