<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.discoveryEasy" %>
<%@ Register TagPrefix="cww" TagName="MasterPageAdmin" Src="~/MasterPageAdmin.ascx" %>
<%@ Register TagPrefix="cww" TagName="discoveryNavPanel" Src="~/discoveryNavPanel.ascx" %>
<!DOCTYPE html>
<html>
<cww:MasterPageAdmin ID="MasterPage" runat="server">
<Content>
<cww:discoveryNavPanel ID="Discoverynavpanel1" runat="server" />
</Content>
</cww:MasterPageAdmin>
</html>
