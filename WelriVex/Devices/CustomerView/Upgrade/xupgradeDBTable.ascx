<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.CustomerView.DBTableControl" %>
<asp:DataGrid ID="fileList" runat="server" />
