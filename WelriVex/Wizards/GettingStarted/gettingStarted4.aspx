<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.gettingStarted4" %>
<%@ Register TagPrefix="uc" TagName="MasterPageGettingStarted" Src="~/MasterPageGettingStarted.ascx" %>
<%@ Register TagPrefix="uc" TagName="proxyServer" Src="~/proxyServer.ascx" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<!DOCTYPE html>
<html>
<uc:MasterPageGettingStarted ID="masterPage" runat="server">
<Content>
<gw:StyledLabel ID="lblNeededBy" runat="server" />
<uc:proxyServer ID="proxyServer" runat="server" />
<asp:HiddenField ID="proxyTestConfigSkipped" runat="server" />
</Content>
</uc:MasterPageGettingStarted>
</html>
