<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.editDriverError" %>
<%@ Register TagPrefix="cww" TagName="MasterPageTitleMainFrame" Src="~/MasterPageTitleMainFrame.ascx" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<!DOCTYPE html>
<html>
<cww:MasterPageTitleMainFrame ID="MasterPage" runat="server">
<Content>
<gw:StyledLabel ID="osName" runat="server" />
<gw:StyledLabel ID="driverName" runat="server" />
<gw:StyledLabel ID="errorText" runat="server" />
<gw:StyledButton ID="okButton" runat="server" Action="Event" Text="OK" OnClick="onClick_OK" />
</Content>
</cww:MasterPageTitleMainFrame>
</html>
