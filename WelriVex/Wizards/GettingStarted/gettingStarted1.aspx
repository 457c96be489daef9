<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Migrated_gettingStarted1" %>
<%@ Register TagPrefix="cww" TagName="MasterPageGettingStarted" Src="~/MasterPageGettingStarted.ascx" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<!DOCTYPE html>
<html>
<cww:MasterPageGettingStarted ID="MasterPage" runat="server">
<Content>
<gw:StyledLabel ID="WelcomeNote" runat="server" />
</Content>
</cww:MasterPageGettingStarted>
</html>
