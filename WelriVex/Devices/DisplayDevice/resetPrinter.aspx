<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.VELVELIN.resetPrinter" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<%@ Register TagPrefix="cww" TagName="MasterPageTitleMainFrame" Src="~/MasterPageTitleMainFrame.ascx" %>
<!DOCTYPE html>
<html>
<cww:MasterPageTitleMainFrame ID="MasterPage" runat="server">
<Content>
<gw:StyledLabel ID="historyBackValue" runat="server" />
<gw:StyledButton ID="confirm_button" runat="server" Action="Event" Text="SDE_CONFIRM" OnClick="confirm_button_click" />
<gw:StyledButton ID="cancel_button" runat="server" Action="Event" Text="SDE_CANCEL" OnClick="cancel_button_click" />
<asp:CustomValidator ID="resetValidator" runat="server" />
</Content>
</cww:MasterPageTitleMainFrame>
</html>
