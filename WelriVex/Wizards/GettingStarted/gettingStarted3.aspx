<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.gettingStarted3" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<%@ Register TagPrefix="cww" TagName="MasterPageGettingStarted" Src="~/MasterPageGettingStarted.ascx" %>
<!DOCTYPE html>
<html>
<cww:MasterPageGettingStarted ID="masterPage" runat="server">
<Content>
<gw:StyledLabel ID="OutgoingEmailSpecify" runat="server" />
</Content>
</cww:MasterPageGettingStarted>
</html>
