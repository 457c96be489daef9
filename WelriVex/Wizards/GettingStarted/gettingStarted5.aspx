<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.gettingStarted5" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<%@ Register TagPrefix="cww" TagName="MasterPageGettingStarted" Src="~/MasterPageGettingStarted.ascx" %>
<!DOCTYPE html>
<html>
<cww:MasterPageGettingStarted ID="MasterPage" runat="server">
<Content>
<gw:StyledLabel ID="FinishedSetting" runat="server" />
<gw:StyledLabel ID="labelDisc" runat="server" />
<gw:StyledLabel ID="labelDataDisc" runat="server" />
<gw:StyledLabel ID="labelMail" runat="server" />
<table><tr><td id="tdMail" runat="server"></td></tr></table>
<gw:StyledLabel ID="labelDataMail" runat="server" />
<gw:StyledLabel ID="labelProxy" runat="server" />
<table><tr><td id="tdProxy" runat="server"></td></tr></table>
<gw:StyledLabel ID="labelDataProxy" runat="server" />
</Content>
</cww:MasterPageGettingStarted>
</html>
