<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.ipExcludeConfig" %>
<%@ Register TagPrefix="cww" TagName="MasterPageAdmin" Src="~/MasterPageAdmin.ascx" %>
<%@ Register TagPrefix="uc" TagName="IPAddresses" Src="~/IPAddresses.ascx" %>
<!DOCTYPE html>
<html>
<cww:MasterPageAdmin ID="MasterPage" runat="server">
<Content>
<asp:RadioButton ID="brdAllow_radio" runat="server" GroupName="grpBroadcast" />
<asp:RadioButton ID="brdPrevent_radio" runat="server" GroupName="grpBroadcast" />
<uc:IPAddresses ID="ipAddresses" runat="server" />
</Content>
</cww:MasterPageAdmin>
</html>
