<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.uc_SystemUseNotification" %>
<table><tr><td id="tdSystemNotificationmessage" runat="server"></td></tr></table>
<asp:Label ID="lblOK" runat="server" />
<asp:Label ID="lblCancel" runat="server" />
