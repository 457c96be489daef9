<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.VELVELIN.UpradeAndroidSelectGroup" %>
<%@ Register TagPrefix="uc" TagName="MasterPageTitleMainFrame" Src="~/MasterPageTitleMainFrame.ascx" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<!DOCTYPE html>
<html>
<uc:MasterPageTitleMainFrame ID="MasterPage" runat="server">
<Content>
<asp:DropDownList ID="drp_Groups" runat="server" />
<gw:ButtonContainer runat="server">
<gw:StyledButton ID="btn_Continue" runat="server" Action="Event" Text="SDE_CONTINUE" OnClick="btnContinue_Click" />
<gw:StyledButton ID="btn_Cancel" runat="server" Action="Event" Text="SDE_CANCEL" CausesValidation="false" OnClick="btnCancel_Click" />
</gw:ButtonContainer>
</Content>
</uc:MasterPageTitleMainFrame>
</html>
