<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.reorderGroup" %>
<%@ Register TagPrefix="uc" TagName="MasterPageTitleMainFrame" Src="~/MasterPageTitleMainFrame.ascx" %>
<%@ Register TagPrefix="uc" TagName="twoListBoxJS" Src="~/twoListBoxJS.ascx" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<!DOCTYPE html>
<html>
<uc:MasterPageTitleMainFrame ID="MasterPage" runat="server">
<Content>
<uc:twoListBoxJS ID="groupsControl" runat="server" />
<gw:StyledButton ID="btnSave" runat="server" Action="Event" OnClick="btnSave_Click" />
<gw:StyledButton ID="btnCancel" runat="server" Action="Event" OnClick="btnCancel_Click" />
</Content>
</uc:MasterPageTitleMainFrame>
</html>
