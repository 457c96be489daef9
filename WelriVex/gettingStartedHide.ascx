<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.gettingStartedHide" %>
<asp:CheckBox ID="checkHide" runat="server" />
