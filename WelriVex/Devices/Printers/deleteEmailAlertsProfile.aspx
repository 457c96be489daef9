<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.deleteEmailAlertsProfile" %>
<%@ Register TagPrefix="uc" TagName="MasterPageTitleMainFrame" Src="~/MasterPageTitleMainFrame.ascx" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<!DOCTYPE html>
<html>
<uc:MasterPageTitleMainFrame ID="MasterPage" runat="server">
<Content>
<gw:StyledButton ID="Confirm" runat="server" Action="Event" OnClick="Confirm_Click" />
<gw:StyledButton ID="Cancel" runat="server" Action="Event" OnClick="Cancel_Click" />
</Content>
</uc:MasterPageTitleMainFrame>
</html>
